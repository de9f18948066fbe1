using System;

namespace FDLog.Entities
{
    public delegate void LogTotalEventHandler(EventArgs e);
}
