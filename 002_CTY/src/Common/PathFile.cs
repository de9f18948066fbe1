/*
 * Finds a machine-wide data folder under the common application data directory and creates it when
 * missing. It then makes sure the named file exists there, copying it from the startup folder on
 * first use, or shows a message and returns false when the startup path contains \IDE\COMMON.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CTY.Common
{
    public class PathFile
    {
        public PathFile()
        {

        }  

        public static bool GetCommonPathFile(string filnavn, ref string sti)
        {
            sti = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\OZ1IVAs Hamradio Programs\Hamradio";
            if (!Directory.Exists(sti))
            {
                Directory.CreateDirectory(sti);
            }
            // sti holds only the folder, with no trailing separator, so filnavn must begin with a
            // backslash.
            string commonPathFile = sti + filnavn;

            System.Diagnostics.Debug.WriteLine("commonPathFile: " + commonPathFile);
            if (!File.Exists(commonPathFile))
            {
                string startupPathFile = System.Windows.Forms.Application.StartupPath + filnavn;
                if (System.Windows.Forms.Application.StartupPath.Contains(@"\IDE\COMMON"))
                {
                    MessageBox.Show("Filen " + startupPathFile + " findes ikke. Kopier fra Documents");
                    return false;
                }
                File.Copy(startupPathFile, commonPathFile);
            }

            return true;
        }
    }
}
