/*
 * Declares the three parts of a contact key: band, mode group and stripped call.
 */
using Hamradio.Enums;

namespace FDLog.Interfaces
{
    public interface IQsoHeader
    {
        BandType band { get; set; }
        ModeGroup modeGroup { get; set; }
        string strippedCall { get; set; }
    }
}
