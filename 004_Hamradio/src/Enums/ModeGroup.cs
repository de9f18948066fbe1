namespace Hamradio.Enums {
    public enum ModeGroup { SSB, CW, DIGI }
}
