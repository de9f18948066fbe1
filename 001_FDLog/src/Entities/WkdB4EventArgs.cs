/*
 * Declares the handler signature for worked-before change notifications with WkdB4EventArgs.
 * WkdB4EventArgs carries the QSOs worked before with the call on the band and mode group.
 */
using System.Collections.Generic;
using FDLog.Interfaces;

namespace FDLog.Entities
{
    public delegate void WkdB4ChangedHandler(object sender, WkdB4EventArgs e);

    public class WkdB4EventArgs : System.EventArgs
    {
        public WkdB4EventArgs(List<IQSO> qsoB4)
        {
            QsoB4 = qsoB4;
        }

        public List<IQSO> QsoB4 { get; }
    }
}
