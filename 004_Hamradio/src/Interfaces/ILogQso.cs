/*
 * Log fields for a contact: QSL sent and received flags, name, QTH and a comment.
 */
namespace Hamradio.Interfaces
{
    public interface ILogQso
    {
        bool QslReceived { get; set; }
        bool QslSent { get; set; }
        string Name { get; set; }
        string Qth { get; set; }
        string Kommentar { get; set; }
    }
}
