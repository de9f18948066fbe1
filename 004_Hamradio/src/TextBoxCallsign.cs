/*
 * A WinForms TextBox for typing callsigns, shown in upper case. KeyPress lets through only
 * letters, digits, '/', backspace and, when allowed, '?'. Any of ",.-;:_" instead appends "/P"
 * once. On KeyDown, F9 appends "/QRP" once. TextChanged writes the text back and restores the
 * caret and selection. Both constructors call InitializeComponent, which hooks up these handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hamradio
{
    public class TextBoxCallsign : TextBox
    {
        /// <summary>
        /// Letters are checked after upper-casing the typed character, so lower-case input passes
        /// too.
        /// </summary>
        private string alfabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZÆØÅ";
        /// <summary>
        /// Backspace is listed here so that deleting passes the KeyPress filter.
        /// </summary>
        private string symbols = "/\b";
        private string figures = "0123456789";
        private bool questionAllowed = false;
        private bool showFormat = false;

        private System.ComponentModel.IContainer components = null;

        public TextBoxCallsign()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Adding the control to the container ties its disposal to the container.
        /// </summary>
        public TextBoxCallsign(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }


        #region Properties
        
        public bool ShowFormat
        {
            get { return showFormat; }
            set { showFormat = value; }
        }
        
        public bool QuestionAllowed
        {
            get { return questionAllowed; }
            set { questionAllowed = value; }
        }

        #endregion Properties
        
        #region Events
        
        private void TextBoxCallsign_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepted characters leave Handled false, so the TextBox inserts them. For example,
            // '.' typed into "OZ1ABC" yields "OZ1ABC/P" with the caret at the end. A second '.' is
            // only swallowed, because "/P" is already present.
            if (figures.IndexOf(e.KeyChar) > -1 || alfabet.IndexOf(e.KeyChar.ToString().ToUpper()) > -1 || symbols.IndexOf(e.KeyChar) > -1 || (questionAllowed && e.KeyChar == '?')) {
                // De er i orden
            }
            else {
                // Til portabelt kald
                if (",.-;:_".IndexOf(e.KeyChar) > -1 && this.Text.IndexOf("/P") == -1) {
                    // The suffix is always appended at the end, wherever the caret was.
                    this.Text += "/P";
                    this.SelectionStart = this.Text.Length;
                    this.SelectionLength = 0;
                    e.Handled = true;
                }
                // Every character outside the allowed sets is swallowed, whether or not "/P" was
                // added.
                e.Handled = true;
            }
        }

        private void TextBoxCallsign_TextChanged(object sender, EventArgs e)
        {
            // Selection is saved first because assigning Text resets it.
            var selPos = this.SelectionStart;
            var selLength = this.SelectionLength;
            var call = this.Text;

            if (ShowFormat) {
                var s = call.Length;
                while (s > 0) {
                    s--;
                }
            }

            this.Text = call;
            
            // Start and length are put back only when they are non-negative.
            if (! (selPos < 0))
            {
                this.SelectionStart = selPos;
            }

            if (! (selLength < 0))
            {
                this.SelectionLength = selLength;
            }

        }
        
        private void TextBoxCallsign_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys and Delete leave Handled false, so the TextBox processes them as
            // usual.
            if (e.KeyData == Keys.Left || e.KeyData == Keys.Right || e.KeyData == Keys.Home || e.KeyData == Keys.End || e.KeyData == Keys.Delete) {
                // Behandles i TextChanged
            }
            else {
                // KeyData must equal F9 exactly, so a modified F9 such as Shift+F9 does not match.
                // "OZ1ABC/P" then becomes "OZ1ABC/P/QRP", with the caret at the end.
                if (e.KeyData == Keys.F9 && this.Text.IndexOf("/QRP") == -1) {
                    this.Text = this.Text + "/QRP";
                    this.SelectionStart = this.Text.Length;
                    this.SelectionLength = 0;
                    e.Handled = true;
                }
            }
        }



        #endregion Events
        
        #region Overrides
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextBoxCallsign
            // 
            this.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextChanged += new System.EventHandler(this.TextBoxCallsign_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxCallsign_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxCallsign_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
