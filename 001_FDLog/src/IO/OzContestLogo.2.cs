using System.Drawing;

namespace FDLog.IO
{
    public class OzContestLogo
    {
        private Font fontLogoOZ;
        private Font fontLogoContest;
        private FontFamily fontFamliyLogo = new FontFamily("Arial");

        public OzContestLogo()
        {
            fontLogoOZ = new Font(fontFamliyLogo,18,FontStyle.Bold,GraphicsUnit.Point);
            fontLogoContest = new Font(fontFamliyLogo,14,FontStyle.Italic,GraphicsUnit.Point);
        }
    }
}
