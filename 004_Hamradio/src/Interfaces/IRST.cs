/*
 * Signal report text with a validity check, error text and a default value per mode.
 */
using Hamradio.Enums;

namespace Hamradio.Interfaces
{
    public interface IRST
    {
        string Fejl { get; }
        string Rst { get; set; }
        bool ErValid();
        string GetDefaultRst(ModeType mode);
        string ToString();
    }
}
