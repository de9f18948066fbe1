using FDLog.Entities;

namespace FDLog.Entities
{
    public delegate void ShowEDRKlubChangedHandler(object sender, EDRKlubEventArgs e);
}
