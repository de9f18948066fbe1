/*
 * Contract for a prefix entry tied to a continent and a Land.
 */
using CTY;
using CTY.Interfaces;

namespace CTY.Interfaces
{
    public interface IPrefix
    {

        string Continent { get; set; }
        Land Land { get; set; }
    }
}
