/*
 * Finds program folders and keeps data and help files in place. The directory getters return fixed
 * paths under the TestDir setting when the program runs from a debug build or the IDE, and
 * otherwise the real startup or common data folder. CopyMissingFiles takes its source folder from
 * the out-parameter GetFromDir. It copies each named file through EnsureFileExists, only when the
 * file is missing from the target. Other helpers build the log file name, pick the initial log
 * folder, and open folders or HTML files through the shell.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FDLog.Interfaces;

namespace FDLog.IO
{
    public class FileUtils
    {
        public static string GetFromDir()
        {
            // Outside a debug or IDE run, this overload returns an empty string.
            string fromDir = string.Empty;

            // Köre i debug
            if (Application.ExecutablePath.Contains("/FDLog/bin/Debug") ||
                Application.StartupPath.Contains(@"\IDE\COMMON") ||
                Application.StartupPath.Contains(@"\IDE\Extensions")
                )
            {
                // Debug or IDE runs read files from a fixed folder under the TestDir setting.
                fromDir = Properties.Settings.Default.TestDir + @"\MyProjects\GitRepos\C#\FDlog\FDLog\Files";
            }
            return fromDir;
        }

        public static string GetStartupDir()
        {
            // Outside a debug or IDE run, this is the executable's own folder.
            string fromDir = Application.StartupPath;

            // Köre i debug
            if (Application.ExecutablePath.Contains("/FDLog/bin/Debug") ||

    Application.StartupPath.Contains(@"\IDE\COMMON") ||
    Application.StartupPath.Contains(@"\IDE\Extensions")
                )
            {
                fromDir = Properties.Settings.Default.TestDir + @"\MyProjects\GitRepos\C#\FDlog\FDLog\bin\Debug" + @"\Files";
            }

            return fromDir;
        }

        public static string GetCommonAppDir()
        {
            // Outside a debug or IDE run, this is the folder from Application.CommonAppDataPath.
            string fromDir = Application.CommonAppDataPath;

            // Köre i debug
            if (Application.ExecutablePath.Contains("/FDLog/bin/Debug") ||

    Application.StartupPath.Contains(@"\IDE\COMMON") ||
    Application.StartupPath.Contains(@"\IDE\Extensions")
                )
            {
                fromDir = Properties.Settings.Default.TestDir + @"\ProgramData\FDLog\FDLog\1.0.0.0";
            }

            return fromDir;
        }

        /// <summary>
        /// Check om der er reserverede navne
        /// </summary>
        /// <param name="filnavn"></param>
        /// <returns>sand, hvis der er et reserveret navn</returns>
        public static bool FilnavnErReserveret(string filnavn)
        {
            // Exact, case-sensitive comparison, so only these five spellings count as reserved.
            if (filnavn == "config.lande.xml" ||
                filnavn == "config.refprefixes.xml" ||
                filnavn == "cty.dat" ||
                filnavn == "edr.txt" ||
                filnavn == "operator.txt" // navn på dannet operatør fil
                )
                return true;
            return false;
        }

        public static void CheckFolderExists(string directoryName)
        {
            // Errors do not propagate: any failure is shown in a message box, and the message
            // names the FilesDirectory setting.
            try
            {
                // Create a directory if it doesn't exist
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Check at " + Properties.Settings.Default.FilesDirectory + " findes fejlede: " + ex.Message);
            }
        }

        public static void CopyMissingFiles(string toDirectory)
        {
            // The three settings-named data files are copied from the folder that GetFromDir
            // resolves.
            GetFromDir(out string installationFolder, out string drive, out string fromDirectory);
            EnsureFileExists(fromDirectory, toDirectory, Properties.Settings.Default.FDLogSettings);
            EnsureFileExists(fromDirectory, toDirectory, Properties.Settings.Default.EdrFilename);
            EnsureFileExists(fromDirectory, toDirectory, Properties.Settings.Default.CTYDatFilename);

            // Under the repository layout, the HTML, text and image files come from the homepage
            // folder; otherwise they come from the same folder as the data files.
            if (installationFolder.Contains(@"MyProjects\GitRepos"))
            {
                fromDirectory = (@"C:\MyProjects\GitRepos\C#\FDLog\FDLog\homepage").Replace(@"C:\", drive);
            }
            EnsureFileExists(fromDirectory, toDirectory, "fdlog.htm");
            EnsureFileExists(fromDirectory, toDirectory, "usermanual.htm");
            EnsureFileExists(fromDirectory, toDirectory, "helpmini.htm");
            EnsureFileExists(fromDirectory, toDirectory, "revisionlog.htm");
            EnsureFileExists(fromDirectory, toDirectory, "startinfo.txt");

            // Homepage images main
            EnsureFileExists(fromDirectory, toDirectory, "main.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "callcheck.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "contestcall.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "cwsettins.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "cwtekster.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "fejlliste.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "importcty.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "indtastqso.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "nextqso.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "retqso.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "settings.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "stregp.jpg");
            EnsureFileExists(fromDirectory, toDirectory, "totaler.jpg");
        }

        public static void GetFromDir(out string installationFolder, out string drive, out string fromDirectory)
        {
            installationFolder = Application.StartupPath;
            // GetPathRoot gives the drive root of the startup folder, such as "D:\".
            drive = Path.GetPathRoot(installationFolder); // e.g C:\
            // Replacing "C:\" with the real root moves the fixed paths to the install drive. With
            // root "D:\", "C:\MyProjects\..." becomes "D:\MyProjects\..."; on C: nothing changes.
            fromDirectory = installationFolder.Replace(@"C:\", drive);
            if (installationFolder.Contains(@"MyProjects\GitRepos"))
            {
                fromDirectory = (@"C:\MyProjects\GitRepos\C#\FDLog\FDLog\Files").Replace(@"C:\", drive);
            }
        }

        /// <summary>
        /// Sikre Filen findes. Ellers kopieres den
        /// </summary>
        /// <param name="fromDirectoryFolder"></param>
        /// <param name="toDirectoryFolder"></param>
        /// <param name="filename"></param>
        private static void EnsureFileExists(string fromDirectoryFolder, string toDirectoryFolder, string filename)
        {
            try
            {
                // An existing target file is never overwritten, so only missing files are copied.
                // A missing source makes File.Copy throw, which is caught and shown.
                if (!File.Exists(Path.Combine(toDirectoryFolder, filename)))
                {
                    File.Copy(Path.Combine(fromDirectoryFolder, filename), Path.Combine(toDirectoryFolder, filename));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("fejl ved opret " + Path.Combine(toDirectoryFolder, filename) + " " + ex.Message);
            }
        }

        public static string OpbygFilnavn(Hamradio.Interfaces.ICallsignFactory callsignFactory, IFDLogSettings fdLogSettings)
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            sb.Append("FDLog");
            sb.Append(" ");
            // The name is built from the configured call's stripped form, the current UTC year and
            // the station number, e.g. "FDLog <stripped call> <year> Radio 2.txt" for station 2.
            Hamradio.Interfaces.ICallsign rootcall = callsignFactory.GetCallsign(fdLogSettings.Call);
            sb.Append(rootcall.StrippedCall);
            sb.Append(" ");
            sb.Append(DateTime.UtcNow.Year.ToString());
            sb.Append(" ");
            sb.Append("Radio " + fdLogSettings.StationsNr.ToString());
            sb.Append(".txt");
            return sb.ToString();
        }

        public static string GetInitialDirectory(IFDLogSettings fdLogSettings)
        {
            string initialDirectory = string.Empty;
            // Only an empty string falls back to FilesDirectory; a null LogBibliotek is not equal
            // to string.Empty and is returned as is.
            if (fdLogSettings.LogBibliotek == string.Empty)
            {
                initialDirectory = Properties.Settings.Default.FilesDirectory;
            }
            else
            {
                initialDirectory = fdLogSettings.LogBibliotek;
            }
            return initialDirectory;
        }

        public static void ShowFDLogFolder(string folder)
        {
            try
            {
                // A failure is only written to the console; the user sees no message.
                Process.Start("explorer.exe", folder);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static void ShowHtmlInBrowser(string pathToFile)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            try
            {
                // UseShellExecute makes Windows open the file with its associated program, such as
                // the default browser for .htm.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.FileName = pathToFile;
                process.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

		internal static void CopyMissingCTYFiles()
		{
			// Er disse to filer OK? hvis ikke kopier fra Common
            string fileName = string.Empty;
            string fullPath = string.Empty;
            // Both names carry a leading backslash. fullPath is reset before each call because it
            // is passed by ref.
            fileName = @"\config.lande.xml";
            fullPath = string.Empty;
            CTY.Common.PathFile.GetCommonPathFile(fileName, ref fullPath);
            fileName = @"\config.refprefixes.xml";
            fullPath = string.Empty;
            CTY.Common.PathFile.GetCommonPathFile(fileName, ref fullPath);
        }
	}
}
