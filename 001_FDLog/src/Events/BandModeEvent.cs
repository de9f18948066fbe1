using FDLog.Entities;

namespace FDLog.Events
{
    public delegate void BandModeChangedHandler(object sender, BandModeEventArgs e);
}
