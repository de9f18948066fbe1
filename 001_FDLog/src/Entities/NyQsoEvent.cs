namespace FDLog.Entities
{
    public delegate void NyQsoHandler(object sender, NyQsoEventArgs e);
}
