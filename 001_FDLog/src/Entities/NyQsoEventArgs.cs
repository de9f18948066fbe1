/*
 * Declares the handler signature for new-contact notifications carrying NyQsoEventArgs.
 * NyQsoEventArgs carries the QSO just added to the log.
 */
using FDLog.Interfaces;

namespace FDLog.Entities
{
    public delegate void NyQsoHandler(object sender, NyQsoEventArgs e);

    public class NyQsoEventArgs : System.EventArgs
    {
        public NyQsoEventArgs(IQSO qso)
        {
            Qso = qso;
        }

        public IQSO Qso { get; }
    }
}
