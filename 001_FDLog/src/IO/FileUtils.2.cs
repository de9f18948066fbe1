using FDLog.Properties;
using Hamradio;
using Hamradio.Enums;
using Hamradio.Events;
using Hamradio.Interfaces;
using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using FDLog.Interfaces;
using System.Linq;

namespace FDLog.IO
{
    public class FileUtils
    {
        /// <summary>
        /// Funktion til at returnere Files-mappen, når der køres fra kildemappen
        /// </summary>
        /// <returns>Files-mappen eller en tom streng</returns>
        public static string GetFromDir()
        {
            string fromDir = String.Empty;

            if (Application.ExecutablePath.Contains("/FDLog/bin/Debug")
                    || Application.StartupPath.Contains(@"\IDE\COMMON")
                    || Application.StartupPath.Contains(@"\IDE\Extensions"))
            {
                fromDir = Settings.Default.TestDir + @"\MyProjects\GitRepos\C#\FDlog\FDLog\Files";
            }

            return fromDir;
        }

        /// <summary>
        /// Funktion til at returnere den aktuelle folder/directory, som den er placeret
        /// </summary>
        /// <returns>Den aktuelle folder/directory</returns>
        public static string GetStartupDir()
        {
            string directory = Application.StartupPath;

            string commonAppFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            if (Application.ExecutablePath.Contains("/FDLog/bin/Debug")
                    || Application.StartupPath.Contains(@"\IDE\COMMON")
                    || Application.StartupPath.Contains(@"\IDE\Extensions"))
            {
                directory = Settings.Default.TestDir + @"\MyProjects\GitRepos\C#\FDlog\FDLog\bin\Debug\Files";
            }
            return directory;
        }

        public static string GetCommonAppDir()
        {
            string commonAppDir = Application.CommonAppDataPath;
            if (Application.ExecutablePath.Contains("/FDLog/bin/Debug")
                    || Application.StartupPath.Contains(@"\IDE\COMMON")
                    || Application.StartupPath.Contains(@"\IDE\Extensions"))
            {
                commonAppDir = Settings.Default.TestDir + @"\ProgramData\FDLog\FDLog\1.0.0.0";
            }
            return commonAppDir;
        }

        /// <summary>
        /// Funktion til check af, om et indtastet filnavn er reserveret systemfilnavn
        /// </summary>
        /// <param name="filnavn">Filnavn</param>
        /// <returns>Returnerer true, hvis filnavn er reserveret</returns>
        public static bool FilnavnErReserveret(string filnavn)
        {
            if (filnavn == "config.lande.xml"
                    || filnavn == "config.refprefixes.xml"
                    || filnavn == "cty.dat"
                    || filnavn == "edr.txt"
                    || filnavn == "operator.txt")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check om directory findes og i modsat fald oprettes det
        /// </summary>
        /// <param name="directoryName">Filvej</param>
        public static void CheckFolderExists(string directoryName)
        {
            // Check if directory exits and create it, if it does not exist
            try
            {
                if (!Directory.Exists(directoryName))     // Check if directory exists
                {
                    Directory.CreateDirectory(directoryName);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Check at " + Settings.Default.FilesDirectory + " findes fejlede: " + exp.Message);
            }
        }

        /// <summary>
        /// Funktion til at kopiere nødvendige filer fra programmets mappe til den angivne mappe
        /// </summary>
        /// <param name="toDirectory">Til directory</param>
        public static void CopyMissingFiles(string toDirectory)
        {
            string fromDir = Application.StartupPath;
            string drive = Path.GetPathRoot(fromDir);

            // Use different fromDir if running from source folder
            string fromDirectoryFolder = fromDir.Replace("C:\\", drive);
            if ( fromDir.Contains(@"MyProjects\GitRepos") )
            {
                fromDirectoryFolder = "C:\\MyProjects\\GitRepos\\C#\\FDLog\\FDLog\\Files".Replace("C:\\", drive);
            }
            EnsureFileExists(fromDirectoryFolder, toDirectory, Settings.Default.FDLogSettings);
            EnsureFileExists(fromDirectoryFolder, toDirectory, Settings.Default.EdrFilename);
            EnsureFileExists(fromDirectoryFolder, toDirectory, Settings.Default.CTYDatFilename);
            if (fromDir.Contains(@"MyProjects\GitRepos"))
            {
                fromDirectoryFolder = @"C:\MyProjects\GitRepos\C#\FDLog\FDLog\homepage".Replace(@"C:\", drive);
            }
            EnsureFileExists(fromDirectoryFolder, toDirectory, @"fdlog.htm");
            EnsureFileExists(fromDirectoryFolder, toDirectory, @"help.htm");
            EnsureFileExists(fromDirectoryFolder, toDirectory, @"helpmini.htm");
            EnsureFileExists(fromDirectoryFolder, toDirectory, @"revisionlog.htm");
            EnsureFileExists(fromDirectoryFolder, toDirectory, @"startinfo.txt");
        }

        /// <summary>
        /// Funktion til at sikre at en fil eksisterer i den aktuelle folder/directory, som den er placeret
        /// </summary>
        /// <param name="fromDirectoryFolder">Fra folder/directory</param>
        /// <param name="toDirectoryFolder">Til folder/directory</param>
        /// <param name="filename">Filnavn</param>
        private static void EnsureFileExists(string fromDirectoryFolder, string toDirectoryFolder, string filename)
        {
            try
            {
                if (!File.Exists(Path.Combine(toDirectoryFolder, filename)))
                {
                    File.Copy(Path.Combine(fromDirectoryFolder, filename), Path.Combine(toDirectoryFolder, filename));
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(@"fejl ved opret " + Path.Combine(toDirectoryFolder, filename) + " " + exp.Message);
            }
        }

        public static string OpbygFilnavn(ICallsignFactory callsignFactory, IFDLogSettings fdLogSettings)
        {
            StringBuilder name = new StringBuilder();
            name.Length = 0;

            name.Append("FDLog");
            name.Append(" ");

            // Fjern SP, LH og andre skråtegn
            ICallsign callsign = callsignFactory.GetCallsign(fdLogSettings.Call);
            name.Append(callsign.StrippedCall);
            name.Append(" ");

            name.Append(DateTime.UtcNow.Year.ToString());
            name.Append(" ");

            name.Append("Radio " + fdLogSettings.StationsNr.ToString());
            name.Append(".txt");

            return name.ToString();
        }

        /// <summary>
        /// Funktion til at returnere den sidst benyttede folder til en dialogbox, der skal åbnes f.eks. en loggemappe
        /// </summary>
        /// <param name="fdLogSettings">Indstillinger med logbibliotek</param>
        /// <returns>Den aktuelle folder</returns>
        public static string GetInitialDirectory(IFDLogSettings fdLogSettings)
        {
            string initialDirectory = string.Empty;
            if (fdLogSettings.LogBibliotek == String.Empty)
            {
                initialDirectory = Settings.Default.FilesDirectory;
            }
            else
            {
                initialDirectory = fdLogSettings.LogBibliotek;
            }
            return initialDirectory;
        }

        public static void ShowHtmlInBrowser(string pathToHtmlFile)
        {
            Process p = new Process();
            try
            {
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = pathToHtmlFile;
                p.Start();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        internal static void CopyMissingCTYFiles()
        {
            string file = string.Empty;
            string outfolder = string.Empty;
            file = @"\" + Hamradio.Extensions.DefaultFilenames.ConfigLangeFilename;
            outfolder = string.Empty;
            bool b = Hamradio.Extensions.PathFile.GetExePathFile(file, ref outfolder);
            file = @"\" + Hamradio.Extensions.DefaultFilenames.ConfigRefprefixesFilename;
            outfolder = string.Empty;
            b = Hamradio.Extensions.PathFile.GetExePathFile(file, ref outfolder);
        }
    }
}
