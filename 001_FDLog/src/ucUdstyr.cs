/*
 * Holds free-text radio/PA and antenna descriptions for the 10, 15, 20, 40 and 80 m bands and
 * copies them to and from a settings object. Set fills the ten boxes from settings, Get writes
 * them back, and Clear empties them.
 */
using System.Windows.Forms;

namespace FDLog
{
    public partial class ucUdstyr : UserControl
    {
        public ucUdstyr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties only the text boxes; the settings stay untouched until Get is called.
        /// </summary>
        public void Clear()
        {
            textBoxRadio10m.Clear();
            textBoxRadio15m.Clear();
            textBoxRadio20m.Clear();
            textBoxRadio40m.Clear();
            textBoxRadio80m.Clear();

            textBoxAntenne10m.Clear();
            textBoxAntenne15m.Clear();
            textBoxAntenne20m.Clear();
            textBoxAntenne40m.Clear();
            textBoxAntenne80m.Clear();

        }

        /// <summary>
        /// Overwrites any text typed in the boxes, and the settings argument must not be null.
        /// </summary>
        public void Set(Interfaces.IFDLogSettings m_FDLogSettings)
        {
            textBoxRadio10m.Text = m_FDLogSettings.RadioPA10m;
            textBoxRadio15m.Text = m_FDLogSettings.RadioPA15m;
            textBoxRadio20m.Text = m_FDLogSettings.RadioPA20m;
            textBoxRadio40m.Text = m_FDLogSettings.RadioPA40m;
            textBoxRadio80m.Text = m_FDLogSettings.RadioPA80m;

            textBoxAntenne10m.Text = m_FDLogSettings.Antenne10m;
            textBoxAntenne15m.Text = m_FDLogSettings.Antenne15m;
            textBoxAntenne20m.Text = m_FDLogSettings.Antenne20m;
            textBoxAntenne40m.Text = m_FDLogSettings.Antenne40m;
            textBoxAntenne80m.Text = m_FDLogSettings.Antenne80m;
        }

        /// <summary>
        /// Changes the passed object in place; the ref parameter is never reassigned, so the caller
        /// still holds the same object.
        /// </summary>
        public void Get(ref Interfaces.IFDLogSettings m_FDLogSettings)
        {
            m_FDLogSettings.RadioPA10m = textBoxRadio10m.Text;
            m_FDLogSettings.RadioPA15m = textBoxRadio15m.Text;
            m_FDLogSettings.RadioPA20m = textBoxRadio20m.Text;
            m_FDLogSettings.RadioPA40m = textBoxRadio40m.Text;
            m_FDLogSettings.RadioPA80m = textBoxRadio80m.Text;

            m_FDLogSettings.Antenne10m = textBoxAntenne10m.Text;
            m_FDLogSettings.Antenne15m= textBoxAntenne15m.Text;
            m_FDLogSettings.Antenne20m = textBoxAntenne20m.Text;
            m_FDLogSettings.Antenne40m = textBoxAntenne40m.Text;
            m_FDLogSettings.Antenne80m = textBoxAntenne80m.Text;
        }
    }
}
