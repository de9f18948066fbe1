/*
 * Declares the handler signature for new-contact notifications carrying NyQsoEventArgs.
 */
namespace FDLog.Entities
{
    public delegate void NyQsoHandler(object sender, NyQsoEventArgs e);
}
