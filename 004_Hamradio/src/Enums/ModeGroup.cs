/*
 * Coarse grouping of operating modes into CW, SSB and digital.
 */
namespace Hamradio.Enums {
    public enum ModeGroup { CW, SSB, DIGI }
}
