/*
 * Declares an empty Multiplier class with only a parameterless constructor.
 */
namespace FDLog.Entities
{
    public class Multiplier
    {
        public Multiplier()
        {

        }
    }
}
