/*
 * Declares the handler signature for band or mode changes carrying BandModeEventArgs.
 */
namespace FDLog.Events
{
    public delegate void BandModeChangedHandler(object sender, BandModeEventArgs e);

}
