/*
 * Declares the handler signature for duplicate-contact notifications carrying DubletEventArgs.
 * DubletEventArgs tells whether the call is a dupe on the band and mode group.
 */
namespace FDLog.Entities
{
    public delegate void DupeHandler(object sender, DubletEventArgs e);

    public class DubletEventArgs : System.EventArgs
    {
        public DubletEventArgs(bool erDublet)
        {
            ErDublet = erDublet;
        }

        public bool ErDublet { get; set; }
    }
}
