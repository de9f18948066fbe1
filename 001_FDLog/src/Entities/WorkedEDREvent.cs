using FDLog.Entities;

namespace FDLog.Entities
{
    public delegate void WorkedEDRKlubChangedHandler(object sender, EDRKlubEventArgs e);
}
