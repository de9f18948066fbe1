using Hamradio;
using Hamradio.Enums;
using FDLog.Interfaces;
using System;
using System.Windows.Forms;

namespace FDLog
{
    /// <summary>
    /// Utils contains methods used in the FDLog process.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Short time string specialized for the FDLog process.
        /// </summary>
        /// <returns>Time string as HH:mm</returns>
        public static string GetTimeString()
        {
            return GetTime().ToShortTimeString();
        }

        /// <summary>
        /// Gives the system time used for the logging.
        /// </summary>
        /// <returns>The current system time in UTC.</returns>
        public static DateTime GetTime()
        {
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Displays an error message to the user.
        /// </summary>
        /// <param name="message"></param>
        public static void ShowErrorMessage(string message)
        {
            MessageBox.Show(message);
        }

        /// <summary>
        /// True when a log is made or opened; otherwise the user is told to make or open one.
        /// </summary>
        public static bool LogErÅben(IFDLogSettings settings)
        {
            if (settings.LogFil != string.Empty) return true;
            MessageBox.Show("Opret eller åbn en log først.", "FDLog");
            return false;
        }

        /// <summary>
        /// Converts the ModeType to ModeGroup.
        /// </summary>
        /// <param name="mode">Should be a ModeType.</param>
        /// <returns>SSB, PHONE or CW. Default is SSB.</returns>
        public static ModeGroup GetModeGroup(ModeType mode)
        {
            if(mode == ModeType.CW)
            {
                return ModeGroup.CW;
            } else if (mode == ModeType.SSB)
            {
                return ModeGroup.SSB;
            }
            else
            {
                return ModeGroup.SSB;
            }
        }

        // -14 = 539
        // -9 = 549
        // -3 = 559
        // 3 = 569
        // 8 = 579
        // 14 = 589
        // 19 = 599
        public static string Ft8ToRst(string db)
        {
            string rst = string.Empty;
            bool ok = int.TryParse(db, out int I);
            if (ok)
            {
                if (I <= -19)
                {
                    rst = "529";
                } else if (I >= -18 && I <= -13)
                {
                    rst = "539";
                } else if (I >= -12 && I <= -7)
                {
                    rst = "549";
                } else if (I >= -6 && I <= -1)
                {
                    rst = "559";
                } else if (I >= 0 && I <= 5)
                {
                    rst = "569";
                } else if (I >= 6 && I <= 11)
                {
                    rst = "579";
                } else if (I >= 12 && I <= 17)
                {
                    rst = "589";
                } else if (I >= 18)
                {
                    rst = "599";
                }
                
                return rst;
            } else
            {
                return rst;
            }
        }
    }
}
