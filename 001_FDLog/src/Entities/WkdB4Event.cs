using FDLog.Entities;

namespace FDLog.Entities
{
    public delegate void WkdB4ChangedHandler(object sender, WkdB4EventArgs e);
}
