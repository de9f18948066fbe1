/*
 * Amateur bands by wavelength, with UNKNOWN as the zero default.
 */
namespace Hamradio.Enums {
    public enum BandType { UNKNOWN, b4m, b6m, b10m, b12m, b15m, b17m, b20m, b30m, b40m, b60m, b80m, b160m }
}
