/*
 * Declares the handler signature for notifications that the shown country changed.
 */
namespace FDLog.Entities
{
    public delegate void LandChangedHandler(object sender, LandEventArgs e);
}
