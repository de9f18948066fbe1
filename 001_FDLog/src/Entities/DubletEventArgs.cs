/*
 * Declares the handler signature for duplicate-contact notifications carrying DubletEventArgs.
 */
namespace FDLog.Entities
{
    public delegate void DupeHandler(object sender, DubletEventArgs e);
}
