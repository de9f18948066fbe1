/*
 * Contract for the country collection: adding, clearing, XML persistence, lookup by main prefix
 * and tracking which lands are worked.
 */
using CTY;
using CTY.Interfaces;

namespace CTY.Interfaces
{
    public interface ILande
    {
        void Add(Land land);

        void Clear();

        void Deserialize();

        int GetAntal();
        Land GetLand(string mainPrefix, bool dxcc);

        Land GetLand(string mainPrefix);

        void ResetKørteLande();

        void Serialize();

        void SetLandWorked(string mainPrefix);
    }
}
