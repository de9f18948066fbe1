namespace FDLog
{
    partial class ucBandMode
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
            this.groupBoxBand = new System.Windows.Forms.GroupBox();
            this.radioButton80m = new System.Windows.Forms.RadioButton();
            this.radioButton40m = new System.Windows.Forms.RadioButton();
            this.radioButton20m = new System.Windows.Forms.RadioButton();
            this.radioButton15m = new System.Windows.Forms.RadioButton();
            this.radioButton10m = new System.Windows.Forms.RadioButton();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioButtonRTTY = new System.Windows.Forms.RadioButton();
            this.radioButtonHELL = new System.Windows.Forms.RadioButton();
            this.radioButtonPSK = new System.Windows.Forms.RadioButton();
            this.radioButtonSSB = new System.Windows.Forms.RadioButton();
            this.radioButtonCW = new System.Windows.Forms.RadioButton();
            this.groupBoxBand.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBand
            // 
            this.groupBoxBand.Controls.Add(this.radioButton80m);
            this.groupBoxBand.Controls.Add(this.radioButton40m);
            this.groupBoxBand.Controls.Add(this.radioButton20m);
            this.groupBoxBand.Controls.Add(this.radioButton15m);
            this.groupBoxBand.Controls.Add(this.radioButton10m);
            this.groupBoxBand.Location = new System.Drawing.Point(3, 3);
            this.groupBoxBand.Name = "groupBoxBand";
            this.groupBoxBand.Size = new System.Drawing.Size(221, 48);
            this.groupBoxBand.TabIndex = 0;
            this.groupBoxBand.TabStop = false;
            this.groupBoxBand.Text = "Bånd";
            // 
            // radioButton80m
            // 
            this.radioButton80m.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton80m.AutoSize = true;
            this.radioButton80m.Location = new System.Drawing.Point(178, 19);
            this.radioButton80m.Name = "radioButton80m";
            this.radioButton80m.Size = new System.Drawing.Size(37, 23);
            this.radioButton80m.TabIndex = 4;
            this.radioButton80m.TabStop = true;
            this.radioButton80m.Text = "80m";
            this.radioButton80m.UseVisualStyleBackColor = true;
            this.radioButton80m.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton40m
            // 
            this.radioButton40m.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton40m.AutoSize = true;
            this.radioButton40m.Location = new System.Drawing.Point(135, 19);
            this.radioButton40m.Name = "radioButton40m";
            this.radioButton40m.Size = new System.Drawing.Size(37, 23);
            this.radioButton40m.TabIndex = 3;
            this.radioButton40m.TabStop = true;
            this.radioButton40m.Text = "40m";
            this.radioButton40m.UseVisualStyleBackColor = true;
            this.radioButton40m.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton20m
            // 
            this.radioButton20m.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton20m.AutoSize = true;
            this.radioButton20m.Location = new System.Drawing.Point(92, 19);
            this.radioButton20m.Name = "radioButton20m";
            this.radioButton20m.Size = new System.Drawing.Size(37, 23);
            this.radioButton20m.TabIndex = 2;
            this.radioButton20m.TabStop = true;
            this.radioButton20m.Text = "20m";
            this.radioButton20m.UseVisualStyleBackColor = true;
            this.radioButton20m.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton15m
            // 
            this.radioButton15m.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton15m.AutoSize = true;
            this.radioButton15m.Location = new System.Drawing.Point(49, 19);
            this.radioButton15m.Name = "radioButton15m";
            this.radioButton15m.Size = new System.Drawing.Size(37, 23);
            this.radioButton15m.TabIndex = 1;
            this.radioButton15m.TabStop = true;
            this.radioButton15m.Text = "15m";
            this.radioButton15m.UseVisualStyleBackColor = true;
            this.radioButton15m.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton10m
            // 
            this.radioButton10m.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton10m.AutoSize = true;
            this.radioButton10m.Location = new System.Drawing.Point(6, 19);
            this.radioButton10m.Name = "radioButton10m";
            this.radioButton10m.Size = new System.Drawing.Size(37, 23);
            this.radioButton10m.TabIndex = 0;
            this.radioButton10m.Text = "10m";
            this.radioButton10m.UseVisualStyleBackColor = true;
            this.radioButton10m.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.radioButtonRTTY);
            this.groupBoxMode.Controls.Add(this.radioButtonHELL);
            this.groupBoxMode.Controls.Add(this.radioButtonPSK);
            this.groupBoxMode.Controls.Add(this.radioButtonSSB);
            this.groupBoxMode.Controls.Add(this.radioButtonCW);
            this.groupBoxMode.Location = new System.Drawing.Point(230, 3);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(239, 48);
            this.groupBoxMode.TabIndex = 1;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Mode";
            // 
            // radioButtonRTTY
            // 
            this.radioButtonRTTY.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonRTTY.AutoSize = true;
            this.radioButtonRTTY.Location = new System.Drawing.Point(135, 19);
            this.radioButtonRTTY.Name = "radioButtonRTTY";
            this.radioButtonRTTY.Size = new System.Drawing.Size(46, 23);
            this.radioButtonRTTY.TabIndex = 3;
            this.radioButtonRTTY.TabStop = true;
            this.radioButtonRTTY.Text = "RTTY";
            this.radioButtonRTTY.UseVisualStyleBackColor = true;
            this.radioButtonRTTY.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButtonHELL
            // 
            this.radioButtonHELL.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonHELL.AutoSize = true;
            this.radioButtonHELL.Location = new System.Drawing.Point(187, 19);
            this.radioButtonHELL.Name = "radioButtonHELL";
            this.radioButtonHELL.Size = new System.Drawing.Size(44, 23);
            this.radioButtonHELL.TabIndex = 4;
            this.radioButtonHELL.TabStop = true;
            this.radioButtonHELL.Text = "HELL";
            this.radioButtonHELL.UseVisualStyleBackColor = true;
            this.radioButtonHELL.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButtonPSK
            // 
            this.radioButtonPSK.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonPSK.AutoSize = true;
            this.radioButtonPSK.Location = new System.Drawing.Point(91, 19);
            this.radioButtonPSK.Name = "radioButtonPSK";
            this.radioButtonPSK.Size = new System.Drawing.Size(38, 23);
            this.radioButtonPSK.TabIndex = 2;
            this.radioButtonPSK.TabStop = true;
            this.radioButtonPSK.Text = "PSK";
            this.radioButtonPSK.UseVisualStyleBackColor = true;
            this.radioButtonPSK.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButtonSSB
            // 
            this.radioButtonSSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonSSB.AutoSize = true;
            this.radioButtonSSB.Location = new System.Drawing.Point(6, 19);
            this.radioButtonSSB.Name = "radioButtonSSB";
            this.radioButtonSSB.Size = new System.Drawing.Size(38, 23);
            this.radioButtonSSB.TabIndex = 0;
            this.radioButtonSSB.TabStop = true;
            this.radioButtonSSB.Text = "SSB";
            this.radioButtonSSB.UseVisualStyleBackColor = true;
            this.radioButtonSSB.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButtonCW
            // 
            this.radioButtonCW.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonCW.AutoSize = true;
            this.radioButtonCW.Location = new System.Drawing.Point(50, 19);
            this.radioButtonCW.Name = "radioButtonCW";
            this.radioButtonCW.Size = new System.Drawing.Size(35, 23);
            this.radioButtonCW.TabIndex = 1;
            this.radioButtonCW.TabStop = true;
            this.radioButtonCW.Text = "CW";
            this.radioButtonCW.UseVisualStyleBackColor = true;
            this.radioButtonCW.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // ucBandMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.groupBoxBand);
            this.Name = "ucBandMode";
            this.Size = new System.Drawing.Size(469, 51);
            this.Load += new System.EventHandler(this.ucBandMode_Load);
            this.groupBoxBand.ResumeLayout(false);
            this.groupBoxBand.PerformLayout();
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxBand;
        private System.Windows.Forms.RadioButton radioButton80m;
        private System.Windows.Forms.RadioButton radioButton40m;
        private System.Windows.Forms.RadioButton radioButton20m;
        private System.Windows.Forms.RadioButton radioButton15m;
        private System.Windows.Forms.RadioButton radioButton10m;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioButtonRTTY;
        private System.Windows.Forms.RadioButton radioButtonHELL;
        private System.Windows.Forms.RadioButton radioButtonPSK;
        private System.Windows.Forms.RadioButton radioButtonSSB;
        private System.Windows.Forms.RadioButton radioButtonCW;
    }
}
