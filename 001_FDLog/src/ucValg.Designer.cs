namespace FDLog
{
    partial class ucValg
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
            this.groupBoxValg = new System.Windows.Forms.GroupBox();
            this.checkBoxDIGI = new System.Windows.Forms.CheckBox();
            this.checkBoxSSB = new System.Windows.Forms.CheckBox();
            this.checkBoxModes = new System.Windows.Forms.CheckBox();
            this.checkBox10m = new System.Windows.Forms.CheckBox();
            this.checkBox15m = new System.Windows.Forms.CheckBox();
            this.checkBox20m = new System.Windows.Forms.CheckBox();
            this.checkBox40m = new System.Windows.Forms.CheckBox();
            this.checkBox80m = new System.Windows.Forms.CheckBox();
            this.checkBoxBands = new System.Windows.Forms.CheckBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.groupBoxValg.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxValg
            // 
            this.groupBoxValg.Controls.Add(this.checkBoxDIGI);
            this.groupBoxValg.Controls.Add(this.checkBoxSSB);
            this.groupBoxValg.Controls.Add(this.checkBoxModes);
            this.groupBoxValg.Controls.Add(this.checkBox10m);
            this.groupBoxValg.Controls.Add(this.checkBox15m);
            this.groupBoxValg.Controls.Add(this.checkBox20m);
            this.groupBoxValg.Controls.Add(this.checkBox40m);
            this.groupBoxValg.Controls.Add(this.checkBox80m);
            this.groupBoxValg.Controls.Add(this.checkBoxBands);
            this.groupBoxValg.Controls.Add(this.checkBoxAll);
            this.groupBoxValg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxValg.Location = new System.Drawing.Point(0, 0);
            this.groupBoxValg.Name = "groupBoxValg";
            this.groupBoxValg.Size = new System.Drawing.Size(92, 249);
            this.groupBoxValg.TabIndex = 0;
            this.groupBoxValg.TabStop = false;
            this.groupBoxValg.Text = "Vælg";
            // 
            // checkBoxDIGI
            // 
            this.checkBoxDIGI.AutoCheck = false;
            this.checkBoxDIGI.AutoSize = true;
            this.checkBoxDIGI.Location = new System.Drawing.Point(37, 226);
            this.checkBoxDIGI.Name = "checkBoxDIGI";
            this.checkBoxDIGI.Size = new System.Drawing.Size(48, 17);
            this.checkBoxDIGI.TabIndex = 0;
            this.checkBoxDIGI.Text = "DIGI";
            this.checkBoxDIGI.UseVisualStyleBackColor = true;
            this.checkBoxDIGI.Click += new System.EventHandler(this.checkBoxDIGI_Click);
            // 
            // checkBoxSSB
            // 
            this.checkBoxSSB.AutoCheck = false;
            this.checkBoxSSB.AutoSize = true;
            this.checkBoxSSB.Location = new System.Drawing.Point(37, 203);
            this.checkBoxSSB.Name = "checkBoxSSB";
            this.checkBoxSSB.Size = new System.Drawing.Size(47, 17);
            this.checkBoxSSB.TabIndex = 0;
            this.checkBoxSSB.Text = "SSB";
            this.checkBoxSSB.UseVisualStyleBackColor = true;
            this.checkBoxSSB.Click += new System.EventHandler(this.checkBoxSSB_Click);
            // 
            // checkBoxModes
            // 
            this.checkBoxModes.AutoCheck = false;
            this.checkBoxModes.AutoSize = true;
            this.checkBoxModes.Location = new System.Drawing.Point(24, 180);
            this.checkBoxModes.Name = "checkBoxModes";
            this.checkBoxModes.Size = new System.Drawing.Size(58, 17);
            this.checkBoxModes.TabIndex = 0;
            this.checkBoxModes.Text = "Modes";
            this.checkBoxModes.UseVisualStyleBackColor = true;
            this.checkBoxModes.Click += new System.EventHandler(this.checkBoxModes_Click);
            // 
            // checkBox10m
            // 
            this.checkBox10m.AutoCheck = false;
            this.checkBox10m.AutoSize = true;
            this.checkBox10m.Location = new System.Drawing.Point(37, 157);
            this.checkBox10m.Name = "checkBox10m";
            this.checkBox10m.Size = new System.Drawing.Size(46, 17);
            this.checkBox10m.TabIndex = 0;
            this.checkBox10m.Text = "10m";
            this.checkBox10m.UseVisualStyleBackColor = true;
            this.checkBox10m.Click += new System.EventHandler(this.checkBox10m_Click);
            // 
            // checkBox15m
            // 
            this.checkBox15m.AutoCheck = false;
            this.checkBox15m.AutoSize = true;
            this.checkBox15m.Location = new System.Drawing.Point(37, 134);
            this.checkBox15m.Name = "checkBox15m";
            this.checkBox15m.Size = new System.Drawing.Size(46, 17);
            this.checkBox15m.TabIndex = 0;
            this.checkBox15m.Text = "15m";
            this.checkBox15m.UseVisualStyleBackColor = true;
            this.checkBox15m.Click += new System.EventHandler(this.checkBox15m_Click);
            // 
            // checkBox20m
            // 
            this.checkBox20m.AutoCheck = false;
            this.checkBox20m.AutoSize = true;
            this.checkBox20m.Location = new System.Drawing.Point(37, 111);
            this.checkBox20m.Name = "checkBox20m";
            this.checkBox20m.Size = new System.Drawing.Size(46, 17);
            this.checkBox20m.TabIndex = 0;
            this.checkBox20m.Text = "20m";
            this.checkBox20m.UseVisualStyleBackColor = true;
            this.checkBox20m.Click += new System.EventHandler(this.checkBox20m_Click);
            // 
            // checkBox40m
            // 
            this.checkBox40m.AutoCheck = false;
            this.checkBox40m.AutoSize = true;
            this.checkBox40m.Location = new System.Drawing.Point(37, 88);
            this.checkBox40m.Name = "checkBox40m";
            this.checkBox40m.Size = new System.Drawing.Size(46, 17);
            this.checkBox40m.TabIndex = 0;
            this.checkBox40m.Text = "40m";
            this.checkBox40m.UseVisualStyleBackColor = true;
            this.checkBox40m.Click += new System.EventHandler(this.checkBox40m_Click);
            // 
            // checkBox80m
            // 
            this.checkBox80m.AutoCheck = false;
            this.checkBox80m.AutoSize = true;
            this.checkBox80m.Location = new System.Drawing.Point(37, 65);
            this.checkBox80m.Name = "checkBox80m";
            this.checkBox80m.Size = new System.Drawing.Size(46, 17);
            this.checkBox80m.TabIndex = 0;
            this.checkBox80m.Text = "80m";
            this.checkBox80m.UseVisualStyleBackColor = true;
            this.checkBox80m.Click += new System.EventHandler(this.checkBox80m_Click);
            // 
            // checkBoxBands
            // 
            this.checkBoxBands.AutoCheck = false;
            this.checkBoxBands.AutoSize = true;
            this.checkBoxBands.Location = new System.Drawing.Point(24, 42);
            this.checkBoxBands.Name = "checkBoxBands";
            this.checkBoxBands.Size = new System.Drawing.Size(51, 17);
            this.checkBoxBands.TabIndex = 0;
            this.checkBoxBands.Text = "Bånd";
            this.checkBoxBands.UseVisualStyleBackColor = true;
            this.checkBoxBands.Click += new System.EventHandler(this.checkBoxBands_Click);
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoCheck = false;
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Location = new System.Drawing.Point(6, 19);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(38, 17);
            this.checkBoxAll.TabIndex = 0;
            this.checkBoxAll.Text = "Alt";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.Click += new System.EventHandler(this.checkBoxAll_Click);
            // 
            // ucValg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxValg);
            this.Name = "ucValg";
            this.Size = new System.Drawing.Size(92, 249);
            this.groupBoxValg.ResumeLayout(false);
            this.groupBoxValg.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxValg;
        private System.Windows.Forms.CheckBox checkBoxDIGI;
        private System.Windows.Forms.CheckBox checkBoxSSB;
        private System.Windows.Forms.CheckBox checkBoxModes;
        private System.Windows.Forms.CheckBox checkBox10m;
        private System.Windows.Forms.CheckBox checkBox15m;
        private System.Windows.Forms.CheckBox checkBox20m;
        private System.Windows.Forms.CheckBox checkBox40m;
        private System.Windows.Forms.CheckBox checkBox80m;
        private System.Windows.Forms.CheckBox checkBoxBands;
        private System.Windows.Forms.CheckBox checkBoxAll;
    }
}
