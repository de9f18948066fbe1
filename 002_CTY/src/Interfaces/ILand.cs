/*
 * Contract for one country entry: name, continent, position, UTC offset, main prefix, DXCC status
 * and a worked flag, plus text and debug output.
 */
namespace CTY.Interfaces
{
    public interface ILand
    {

        bool DxccLand { get; set; }
        string Kontinent { get; set; }
        string Landenavn { get; set; }
        float Lattitude { get; set; }
        float Longtidtude { get; set; }
        string MainPrefix { get; set; }
        float UtcOffset { get; set; }
        bool Worked { get; set; }

        void DebugPrint();
        bool Equals(object obj);
        int GetHashCode();
        string ToString();
        string ToShortString();
    }
}
