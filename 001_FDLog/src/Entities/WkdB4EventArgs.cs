/*
 * Declares the handler signature for worked-before change notifications with WkdB4EventArgs.
 */
namespace FDLog.Entities
{
    public delegate void WkdB4ChangedHandler(object sender, WkdB4EventArgs e);
}
