/*
 * Extends RefPrefix with a resolved Land and a continent string, adding only plain read-write
 * properties and no logic.
 */
using CTY.Interfaces;

namespace CTY
{
    public class Prefix : RefPrefix, IPrefix
    {
        private Land land;
        private string continent;

        public Prefix()
        {

        }

        public Land Land
        {
            get { return land; }
            set { land = value; }
        }

        public string Continent
        {
            get { return continent; }
            set { continent = value; }
        }
    }
}
