/*
 * Lists the print choices: everything, the log only, the summary, or multipliers.
 */
namespace FDLog.Enums
{
    public enum ePrintValg
    {
        All,
        Log,
        Summary,
        MultiplierList
    }
}
