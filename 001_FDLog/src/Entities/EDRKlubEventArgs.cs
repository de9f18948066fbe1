/*
 * Declares handler signatures for EDR club display and worked-club change notifications.
 */
namespace FDLog.Entities
{
    public delegate void ShowEDRKlubChangedHandler(object sender, EDRKlubEventArgs e);
    public delegate void WorkedEDRKlubChangedHandler(object sender, EDRKlubEventArgs e);
}
