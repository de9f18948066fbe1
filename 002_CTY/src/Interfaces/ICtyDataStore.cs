/*
 * Contract for a store that exposes countries and reference prefixes and resolves a call to its
 * Land.
 */
namespace CTY.Interfaces
{
    public interface ICtyDataStore
    {
        string ErrorMessage { get; set; }
        Lande Lande { get; }
        RefPrefixes RefPrefixes { get; }

        Land GetLand(string strippedCall, bool dxcc = true);
        Land GetLand(string strippedCall);
    }
}
