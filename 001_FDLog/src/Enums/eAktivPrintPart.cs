/*
 * Lists the print sections, with Ukendt as the zero default for an unset value.
 */
namespace FDLog.Enums
{
    public enum eAktivPrintPart
    {
        Ukendt = 0,
        Log = 1,
        Summary = 2,
        MultiplierList = 3
    }
}
