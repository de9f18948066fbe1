/*
 * Holds the Arial family and builds an 18-point bold font and a 14-point italic font when it is
 * constructed.
 */
using System.Drawing;

namespace FDLog.IO
{
    public class OzContestLogo
    {
        private FontFamily fontFamilyLogo = new FontFamily("Arial");
        private Font fontLogoOZ;
        private Font fontLogoContest;

        public OzContestLogo()
        {
            fontLogoOZ = new Font(fontFamilyLogo, 18f, FontStyle.Bold, GraphicsUnit.Point);
            fontLogoContest = new Font(fontFamilyLogo, 14f, FontStyle.Italic, GraphicsUnit.Point);
        }
    }
}
