/*
 * Lists the classes A, B and C that IFDLogSettings.Klasse can hold.
 */
namespace FDLog.Enums
{
    public enum eKlasse
    {
        A,
        B,
        C
    }
}
