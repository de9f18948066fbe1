/*
 * Operating modes parsed by exact name; UNKNOWN is the zero default.
 */
namespace Hamradio.Enums {
    public enum ModeType { UNKNOWN, CW, SSB, FM, PSK31, RTTY, HELL, AM, DIGI, FT8, FT4, qrs, tor, M2CW, FSK441 }
}
