/*
 * Shows a callsign in bold Arial whose pixel height follows the window's client height, then sizes
 * the window width to fit the measured text. The constructor sets the text before sizing, and
 * every SizeChanged repeats the font and width calculation. A user close only hides the window,
 * while position saving comes from FormPosition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FellesForms
{
    public class FormContestCall : FormPosition
    {

        private System.Windows.Forms.Label labelText;

        private FontFamily fontFamily = new FontFamily("Arial");
        private Font font;

        private System.ComponentModel.IContainer components = null;

        public FormContestCall(string call)
        {
            InitializeComponent();
            SetLabelText(call);
            SetTextHeight();
        }

        protected virtual Label LabelText
        {
            get { return labelText; }
            set { labelText = value; }
        }

        protected virtual void SetTextHeight()
        {
            // The font height in pixels equals the client height, so the designer's 90-pixel
            // client area gives 90-pixel text. A window with no client height (minimized or
            // dragged to its least) keeps its text as it is.
            if (this.ClientSize.Height == 0) return;
            Font gammel = font;
            font = new Font(fontFamily, this.ClientSize.Height, FontStyle.Bold, GraphicsUnit.Pixel);
            labelText.Font = font;
            gammel?.Dispose();
            SetFormWidth();
        }

        protected virtual void SetFormWidth()
        {
            Graphics g = this.CreateGraphics();
            // measure text size
            this.Width = (int)g.MeasureString(labelText.Text, labelText.Font).Width;
            g.Dispose();
        }

        public virtual void SetLabelText(string s)
        {
            labelText.Text = s;
        }

        private void FormContestCall_SizeChanged(object sender, EventArgs e)
        {
            SetTextHeight();
        }

        private void FormContestCall_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormPosition's FormClosing handler was attached first and still saves the position
            // even though the close is cancelled here.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(-1, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(50, 13);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "labelText";
            // 
            // FormContestCall
            // 
            this.ClientSize = new System.Drawing.Size(568, 90);
            this.Controls.Add(this.labelText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormContestCall";
            this.Text = "Callsign";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormContestCall_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FormContestCall_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
