namespace FDLog
{
    partial class ucQSO
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelCall = new System.Windows.Forms.Label();
            this.textBoxCall = new Hamradio.TextBoxCallsign();
            this.labelSendtRST = new System.Windows.Forms.Label();
            this.textBoxSendtRST = new System.Windows.Forms.TextBox();
            this.labelSendtNr = new System.Windows.Forms.Label();
            this.textBoxSendtNr = new System.Windows.Forms.TextBox();
            this.labelModtRST = new System.Windows.Forms.Label();
            this.textBoxModtRST = new System.Windows.Forms.TextBox();
            this.labelModtNr = new System.Windows.Forms.Label();
            this.textBoxModtNr = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelCall
            // 
            this.labelCall.AutoSize = true;
            this.labelCall.Location = new System.Drawing.Point(12, 23);
            this.labelCall.Name = "labelCall";
            this.labelCall.TabIndex = 0;
            this.labelCall.Text = "Kald";
            // 
            // textBoxCall
            // 
            this.textBoxCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCall.Location = new System.Drawing.Point(12, 58);
            this.textBoxCall.Name = "textBoxCall";
            this.textBoxCall.Size = new System.Drawing.Size(170, 38);
            this.textBoxCall.TabIndex = 1;
            this.textBoxCall.TextChanged += new System.EventHandler(this.textBoxCall_TextChanged);
            this.textBoxCall.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelSendtRST
            // 
            this.labelSendtRST.AutoSize = true;
            this.labelSendtRST.Location = new System.Drawing.Point(192, 23);
            this.labelSendtRST.Name = "labelSendtRST";
            this.labelSendtRST.TabIndex = 2;
            this.labelSendtRST.Text = "Sendt";
            // 
            // textBoxSendtRST
            // 
            this.textBoxSendtRST.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSendtRST.Location = new System.Drawing.Point(192, 58);
            this.textBoxSendtRST.Name = "textBoxSendtRST";
            this.textBoxSendtRST.Size = new System.Drawing.Size(80, 38);
            this.textBoxSendtRST.TabIndex = 3;
            this.textBoxSendtRST.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelSendtNr
            // 
            this.labelSendtNr.AutoSize = true;
            this.labelSendtNr.Location = new System.Drawing.Point(282, 23);
            this.labelSendtNr.Name = "labelSendtNr";
            this.labelSendtNr.TabIndex = 4;
            this.labelSendtNr.Text = "Nr";
            // 
            // textBoxSendtNr
            // 
            this.textBoxSendtNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSendtNr.Location = new System.Drawing.Point(282, 58);
            this.textBoxSendtNr.Name = "textBoxSendtNr";
            this.textBoxSendtNr.Size = new System.Drawing.Size(90, 38);
            this.textBoxSendtNr.TabIndex = 5;
            this.textBoxSendtNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelModtRST
            // 
            this.labelModtRST.AutoSize = true;
            this.labelModtRST.Location = new System.Drawing.Point(382, 23);
            this.labelModtRST.Name = "labelModtRST";
            this.labelModtRST.TabIndex = 6;
            this.labelModtRST.Text = "Modt";
            // 
            // textBoxModtRST
            // 
            this.textBoxModtRST.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxModtRST.Location = new System.Drawing.Point(382, 58);
            this.textBoxModtRST.Name = "textBoxModtRST";
            this.textBoxModtRST.Size = new System.Drawing.Size(80, 38);
            this.textBoxModtRST.TabIndex = 7;
            this.textBoxModtRST.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // labelModtNr
            // 
            this.labelModtNr.AutoSize = true;
            this.labelModtNr.Location = new System.Drawing.Point(472, 23);
            this.labelModtNr.Name = "labelModtNr";
            this.labelModtNr.TabIndex = 8;
            this.labelModtNr.Text = "Nr";
            // 
            // textBoxModtNr
            // 
            this.textBoxModtNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxModtNr.Location = new System.Drawing.Point(472, 58);
            this.textBoxModtNr.Name = "textBoxModtNr";
            this.textBoxModtNr.Size = new System.Drawing.Size(90, 38);
            this.textBoxModtNr.TabIndex = 9;
            this.textBoxModtNr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // ucQSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCall);
            this.Controls.Add(this.textBoxCall);
            this.Controls.Add(this.labelSendtRST);
            this.Controls.Add(this.textBoxSendtRST);
            this.Controls.Add(this.labelSendtNr);
            this.Controls.Add(this.textBoxSendtNr);
            this.Controls.Add(this.labelModtRST);
            this.Controls.Add(this.textBoxModtRST);
            this.Controls.Add(this.labelModtNr);
            this.Controls.Add(this.textBoxModtNr);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucQSO";
            this.Size = new System.Drawing.Size(680, 113);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelCall;
        private Hamradio.TextBoxCallsign textBoxCall;
        private System.Windows.Forms.Label labelSendtRST;
        private System.Windows.Forms.TextBox textBoxSendtRST;
        private System.Windows.Forms.Label labelSendtNr;
        private System.Windows.Forms.TextBox textBoxSendtNr;
        private System.Windows.Forms.Label labelModtRST;
        private System.Windows.Forms.TextBox textBoxModtRST;
        private System.Windows.Forms.Label labelModtNr;
        private System.Windows.Forms.TextBox textBoxModtNr;
    }
}
