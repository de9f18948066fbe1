using FDLog.Entities;

namespace FDLog.Entities
{
    public delegate void MultiplierHandler(object sender, MultiplierEventArgs e);
}
