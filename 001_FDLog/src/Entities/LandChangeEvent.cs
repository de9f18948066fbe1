using FDLog.Entities;

namespace FDLog.Entities
{
    public delegate void LandChangedHandler(object sender, LandEventArgs e);
}
