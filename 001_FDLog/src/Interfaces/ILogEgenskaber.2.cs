using Hamradio.Interfaces;
using System.IO;

namespace FDLog.Interfaces
{
    public interface ILogEgenskaber
    {
        ICallsign Callsign { get; set; }
        string Revision { get; set; }

        bool ReadLogHeader(StreamReader sr);
        void WriteLogHeader(StreamWriter sw);
    }
}
