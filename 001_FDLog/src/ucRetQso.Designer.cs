namespace FDLog
{
    partial class ucRetQso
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
            this.labelBand = new System.Windows.Forms.Label();
            this.comboBoxBand = new System.Windows.Forms.ComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.ucOperatør1 = new FDLog.ucOperatør();
            this.ucQSO1 = new FDLog.ucQSO();
            this.SuspendLayout();
            // 
            // labelBand
            // 
            this.labelBand.AutoSize = true;
            this.labelBand.Location = new System.Drawing.Point(682, 23);
            this.labelBand.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelBand.Name = "labelBand";
            this.labelBand.Size = new System.Drawing.Size(54, 24);
            this.labelBand.TabIndex = 10;
            this.labelBand.Text = "Bånd";
            // 
            // comboBoxBand
            // 
            this.comboBoxBand.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxBand.FormattingEnabled = true;
            this.comboBoxBand.Location = new System.Drawing.Point(682, 58);
            this.comboBoxBand.Name = "comboBoxBand";
            this.comboBoxBand.Size = new System.Drawing.Size(83, 39);
            this.comboBoxBand.TabIndex = 11;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(776, 24);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(59, 24);
            this.labelMode.TabIndex = 13;
            this.labelMode.Text = "Mode";
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(771, 58);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(121, 39);
            this.comboBoxMode.TabIndex = 12;
            // 
            // ucOperatør1
            // 
            this.ucOperatør1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucOperatør1.Location = new System.Drawing.Point(900, 23);
            this.ucOperatør1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.ucOperatør1.Name = "ucOperatør1";
            this.ucOperatør1.Size = new System.Drawing.Size(199, 78);
            this.ucOperatør1.TabIndex = 14;
            // 
            // ucQSO1
            // 
            this.ucQSO1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucQSO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucQSO1.Location = new System.Drawing.Point(0, 0);
            this.ucQSO1.Log = null;
            this.ucQSO1.Margin = new System.Windows.Forms.Padding(0);
            this.ucQSO1.Name = "ucQSO1";
            this.ucQSO1.Qso = null;
            this.ucQSO1.RetQso = true;
            this.ucQSO1.Size = new System.Drawing.Size(1114, 113);
            this.ucQSO1.TabIndex = 0;
            // 
            // ucRetQso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucOperatør1);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.comboBoxBand);
            this.Controls.Add(this.labelBand);
            this.Controls.Add(this.ucQSO1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucRetQso";
            this.Size = new System.Drawing.Size(1114, 113);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ucQSO ucQSO1;
        private System.Windows.Forms.Label labelBand;
        private System.Windows.Forms.ComboBox comboBoxBand;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.ComboBox comboBoxMode;
        private ucOperatør ucOperatør1;
    }
}
