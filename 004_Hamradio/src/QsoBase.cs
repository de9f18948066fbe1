/*
 * Holds one contact: the other station's call sign, the mode, band and time, and the sent and
 * received reports. MHz and kHz are not stored; Common.Utils works them out from the band on every
 * read, so they follow any change to Band.
 */
using System;
using Hamradio.Interfaces;
using Hamradio.Enums;

namespace Hamradio
{
    public class QsoBase : IQsoBase
    {
        private DateTime m_tidspunkt;
        private ICallsign m_callsign;
        private BandType m_band;
        private ModeType m_mode;
        private IRST m_rcvdRST;
        private IRST m_sentRST;

        /// <summary>
        /// Leaves every field at its default: a null call sign and reports, DateTime.MinValue for
        /// the time, and the zero value of each enum.
        /// </summary>
        public QsoBase()
        {
        }
        /// <summary>
        /// Sent comes before received in the parameters, the opposite of the field order.
        /// </summary>
        public QsoBase(ICallsign callsign, ModeType mode, BandType band, DateTime tidspunkt, IRST sentRST, IRST rcvdRST)
        {
            m_callsign = callsign;
            m_mode = mode;
            m_band = band;
            m_tidspunkt = tidspunkt;
            m_sentRST = sentRST;
            m_rcvdRST = rcvdRST;
        }
        #region Properties

        public ICallsign Callsign
        {
            get { return m_callsign; }
            set { m_callsign = value; }
        }
        public ModeType Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }
        public BandType Band
        {
            get { return m_band; }
            set { m_band = value; }
        }
        /// <summary>
        /// Read-only; change Band to change it.
        /// </summary>
        public float MHz
        {
            get { return Common.Utils.GetMHz(m_band); }
        }
        public int kHz
        {
            get { return Common.Utils.GetkHz(m_band); }
        }
        public DateTime Tidspunkt
        {
            get { return m_tidspunkt; }
            set { m_tidspunkt = value; }
        }
        public IRST SentRST
        {
            get { return m_sentRST; }
            set { m_sentRST = value; }
        }
        public IRST RcvdRST
        {
            get { return m_rcvdRST; }
            set { m_rcvdRST = value; }
        }

        #endregion properties
    }
}
