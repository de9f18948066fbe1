using FDLog.Entities;

namespace FDLog.Entities
{
    public delegate void DupeHandler(object sender, DubletEventArgs e);
}
