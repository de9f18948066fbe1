/*
 * Declares a total-changed handler that, unlike the others, receives no sender.
 */
using System;

namespace FDLog.Entities
{
    public delegate void LogTotalEventHandler(EventArgs e);
}
