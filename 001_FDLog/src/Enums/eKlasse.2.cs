namespace FDLog.Enums
{
    public enum eKlasse
    {
        A,
        B,
        C,
    }
}
