/*
 * Extends the shared contact record from QsoBase with QSL sent and received flags, the other
 * operator's name and QTH, and a free-text comment; the properties just store and return these
 * values.
 */
using Hamradio.Enums;
using Hamradio.Interfaces;

namespace Hamradio
{
    public class LogQso: QsoBase, ILogQso
    {
        private bool qslSent=false;
        private bool qslReceived = false;
        /// <summary>
        /// These three strings have no initializer, so they are null, not empty, until set.
        /// </summary>
        private string name;
        private string qth;
        private string kommentar;


        public LogQso()
        {
        }
        public bool QslSent
        {
            get { return qslSent; }
            set { qslSent = value; }
        }

        public bool QslReceived
        {
            get { return qslReceived; }
            set { qslReceived = value; }
        }
        public string Kommentar
        {
            get { return kommentar; }
            set { kommentar = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Qth
        {
            get { return qth; }
            set { qth = value; }
        }
    }
}
