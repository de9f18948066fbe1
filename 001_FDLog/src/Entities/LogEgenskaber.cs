/*
 * Holds a log's header data, a revision string and the operator's callsign, and writes or reads it
 * as the first two lines of a log text file. WriteLogHeader writes a "REV.: " line and then a
 * "CALL: " line. ReadLogHeader expects a reader positioned at the start of the file. When it
 * succeeds, it has consumed those two lines. It reports any failure in a message box and returns
 * false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Hamradio.Enums;
using Hamradio.Interfaces;
using FDLog.Interfaces;

namespace FDLog.Entities
{
    public class LogEgenskaber : ILogEgenskaber
    {
        public string Revision { get; set;} = "2";

        private ICallsign m_callsign = null;
        private ICallsignFactory m_callsignFactory = null;

        public LogEgenskaber(ICallsignFactory callsignFactory)
        {
            m_callsignFactory = callsignFactory;
        }

        /// <summary>
		/// The call sign of the operator
		/// </summary>
		public ICallsign Callsign
		{
			get { return m_callsign; }
			set { m_callsign = value; }
		}

		/// <summary>
		/// Skriver log headeren til *.txt filen
		/// </summary>
		/// <param name="sw"></param>
		public void WriteLogHeader(StreamWriter sw)
		{
			sw.WriteLine("REV.: " + Revision);
			sw.WriteLine(string.Format("CALL: {0}",Callsign));
        }

        public bool ReadLogHeader(StreamReader sr)
        {
            try
            {
                // Første headerlinie for log
                string s = sr.ReadLine();

                // Læs konsol revision
                Revision = s.Substring(6).Trim();

                // Substring(6) drops the six-character "REV.: " prefix, so "REV.: 2" yields "2";
                // any other value stops loading.
                if (Revision != "2")
                {
                    MessageBox.Show("Log revision (1.linie) skal være 2 for denne version af programmet. Indlæsning afbrydes.");
                    return false;
                }

                // Læs Log's call
                s = sr.ReadLine();
                // "CALL: " is also six characters long. The callsign is stored before it is
                // validated, so an invalid call remains set after a false return.
                this.Callsign = m_callsignFactory.GetCallsign(s.Substring(6).Trim());
                if(m_callsign.ErValid == false)
                {
                    MessageBox.Show("Indlæst call (2. linie) er ikke validt! Indlæsning afbrydes.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A missing header line (null) or one shorter than six characters makes Substring
                // throw, and that ends up here.
                MessageBox.Show("Kan ikke læse log header:" + ex.Message, "Indlæs log");
                return false;
            }

            return true;
        }
	}
}
