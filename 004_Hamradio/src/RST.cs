/*
 * Holds a signal report as text for a mode. It can fill in the usual report for that mode and can
 * check a report against the length and digit ranges the mode needs. ErValid clears Fejl at the
 * start of every check and leaves the reason for a failure there.
 */
using System;
using Hamradio.Interfaces;
using Hamradio.Enums;

namespace Hamradio
{
    public class RST : IRST
    {
        private string rst;
        private ModeType mode;
        private string fejl;

        /// <summary>
        /// Allowed first digits; st holds the allowed second and third digits.
        /// </summary>
        private string r="12345";
        private string st = "123456789";

        /// <summary>
        /// Leaves the report null and the mode at its zero value.
        /// </summary>
        public RST()
        {
        }
        public RST(ModeType mode)
            : this(string.Empty, mode)
        {
        }
        public RST(string rst, ModeType mode)
        {
            // An empty report is filled through GetDefaultRst, which itself sets the stored
            // report; the assignment to the parameter changes nothing else.
            if (rst.Length == 0)
                rst = GetDefaultRst(mode);
            else
                this.rst = rst;

            this.mode = mode;
        }
        public string Fejl
        {
            get { return fejl; }
        }
        public string Rst
        {
            get { return rst; }
            set { rst = value; }
        }

        /// <summary>
        /// Also overwrites the stored report. Modes not named here, such as AM or FT8, get an empty
        /// report.
        /// </summary>
        public string GetDefaultRst(ModeType mode)
        {
            rst = string.Empty;
            switch (mode)
            {
                case ModeType.CW:
                    rst = "599";
                    break;

                case ModeType.SSB:
                case ModeType.FM:
                case ModeType.HELL:
                    rst = "59";
                    break;

                case ModeType.PSK31:
                case ModeType.RTTY:
                    rst = "559";
                    break;

                default:
                    rst = string.Empty;
                    break;
            }
            return rst;
        }

        public bool ErValid()
        {
            bool retval = true;
            fejl = string.Empty;

            switch (mode)
            {
                case ModeType.CW:
                case ModeType.PSK31:
                case ModeType.RTTY:
                case ModeType.DIGI:
                case ModeType.FT8:
                case ModeType.FT4:
                    if (rst.Length != 3)
                    {
                        retval = false;
                        fejl = "RST skal være på 3 cifre";
                    }
                    break;

                case ModeType.SSB:
                case ModeType.FM:
                case ModeType.HELL:
                case ModeType.AM:
                    if (rst.Length != 2)
                    {
                        retval = false;
                        fejl = "RST skal være på 2 cifre";
                    }
                    break;

                default:
                    retval = false;
                    fejl="Systemfejl. mode kan ikke valideres i RST.cs. Kontakt udvikler";
                    break;
            }

            // A wrong length or an unknown mode ends the check here, so the digit tests below
            // always have at least two characters to read.
            if (fejl != string.Empty) return false;

            // Each failing test replaces the message, so Fejl keeps only the last problem. For CW,
            // 579 passes because 5 is in 1 to 5 and 7 and 9 are in 1 to 9; for SSB, 69 fails on
            // its first digit.
            if (r.IndexOf(rst.Substring(0,1)) <0)
            {
                retval = false;
                fejl = "Første ciffer i RST skal være mellem 1 og 5.";
            }
            if (st.IndexOf(rst.Substring(1, 1)) < 0)
            {
                retval = false;
                fejl = "Andet ciffer i RST skal være mellem 1 og 9.";
            }
            if (rst.Length == 3 && st.IndexOf(rst.Substring(2, 1)) < 0)
            {
                retval = false;
                fejl = "Sidste ciffer i RST skal være mellem 1 og 9.";
            }
            return retval;
        }
        public override int GetHashCode()
        {
            return (rst ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return Rst;
        }

        /// <summary>
        /// Two reports are equal when their texts match; the mode is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            RST rst = obj as RST;
            if (rst == null) return false;

            return Rst.Equals(rst.Rst);

        }
    }
}
