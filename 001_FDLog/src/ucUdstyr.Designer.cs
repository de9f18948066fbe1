namespace FDLog
{
    partial class ucUdstyr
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
            this.groupBoxUdstyr = new System.Windows.Forms.GroupBox();
            this.groupBoxAntenner = new System.Windows.Forms.GroupBox();
            this.textBoxAntenne80m = new System.Windows.Forms.TextBox();
            this.textBoxAntenne40m = new System.Windows.Forms.TextBox();
            this.textBoxAntenne20m = new System.Windows.Forms.TextBox();
            this.textBoxAntenne15m = new System.Windows.Forms.TextBox();
            this.textBoxAntenne10m = new System.Windows.Forms.TextBox();
            this.groupBoxRadioPA = new System.Windows.Forms.GroupBox();
            this.textBoxRadio80m = new System.Windows.Forms.TextBox();
            this.textBoxRadio40m = new System.Windows.Forms.TextBox();
            this.textBoxRadio20m = new System.Windows.Forms.TextBox();
            this.textBoxRadio15m = new System.Windows.Forms.TextBox();
            this.textBoxRadio10m = new System.Windows.Forms.TextBox();
            this.groupBoxBand = new System.Windows.Forms.GroupBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label40m = new System.Windows.Forms.Label();
            this.label20m = new System.Windows.Forms.Label();
            this.label15m = new System.Windows.Forms.Label();
            this.labelBånd = new System.Windows.Forms.Label();
            this.groupBoxUdstyr.SuspendLayout();
            this.groupBoxAntenner.SuspendLayout();
            this.groupBoxRadioPA.SuspendLayout();
            this.groupBoxBand.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxUdstyr
            // 
            this.groupBoxUdstyr.Controls.Add(this.groupBoxAntenner);
            this.groupBoxUdstyr.Controls.Add(this.groupBoxRadioPA);
            this.groupBoxUdstyr.Controls.Add(this.groupBoxBand);
            this.groupBoxUdstyr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxUdstyr.Location = new System.Drawing.Point(0, 0);
            this.groupBoxUdstyr.Name = "groupBoxUdstyr";
            this.groupBoxUdstyr.Size = new System.Drawing.Size(489, 186);
            this.groupBoxUdstyr.TabIndex = 2;
            this.groupBoxUdstyr.TabStop = false;
            this.groupBoxUdstyr.Text = "Udstyr";
            // 
            // groupBoxAntenner
            // 
            this.groupBoxAntenner.Controls.Add(this.textBoxAntenne80m);
            this.groupBoxAntenner.Controls.Add(this.textBoxAntenne40m);
            this.groupBoxAntenner.Controls.Add(this.textBoxAntenne20m);
            this.groupBoxAntenner.Controls.Add(this.textBoxAntenne15m);
            this.groupBoxAntenner.Controls.Add(this.textBoxAntenne10m);
            this.groupBoxAntenner.Location = new System.Drawing.Point(256, 19);
            this.groupBoxAntenner.Name = "groupBoxAntenner";
            this.groupBoxAntenner.Size = new System.Drawing.Size(221, 158);
            this.groupBoxAntenner.TabIndex = 2;
            this.groupBoxAntenner.TabStop = false;
            this.groupBoxAntenner.Text = "Antenner";
            // 
            // textBoxAntenne80m
            // 
            this.textBoxAntenne80m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAntenne80m.Location = new System.Drawing.Point(6, 130);
            this.textBoxAntenne80m.Name = "textBoxAntenne80m";
            this.textBoxAntenne80m.Size = new System.Drawing.Size(208, 20);
            this.textBoxAntenne80m.TabIndex = 4;
            // 
            // textBoxAntenne40m
            // 
            this.textBoxAntenne40m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAntenne40m.Location = new System.Drawing.Point(6, 103);
            this.textBoxAntenne40m.Name = "textBoxAntenne40m";
            this.textBoxAntenne40m.Size = new System.Drawing.Size(208, 20);
            this.textBoxAntenne40m.TabIndex = 3;
            // 
            // textBoxAntenne20m
            // 
            this.textBoxAntenne20m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAntenne20m.Location = new System.Drawing.Point(6, 76);
            this.textBoxAntenne20m.Name = "textBoxAntenne20m";
            this.textBoxAntenne20m.Size = new System.Drawing.Size(208, 20);
            this.textBoxAntenne20m.TabIndex = 2;
            // 
            // textBoxAntenne15m
            // 
            this.textBoxAntenne15m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAntenne15m.Location = new System.Drawing.Point(6, 49);
            this.textBoxAntenne15m.Name = "textBoxAntenne15m";
            this.textBoxAntenne15m.Size = new System.Drawing.Size(208, 20);
            this.textBoxAntenne15m.TabIndex = 1;
            // 
            // textBoxAntenne10m
            // 
            this.textBoxAntenne10m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAntenne10m.Location = new System.Drawing.Point(6, 22);
            this.textBoxAntenne10m.Name = "textBoxAntenne10m";
            this.textBoxAntenne10m.Size = new System.Drawing.Size(208, 20);
            this.textBoxAntenne10m.TabIndex = 0;
            // 
            // groupBoxRadioPA
            // 
            this.groupBoxRadioPA.Controls.Add(this.textBoxRadio80m);
            this.groupBoxRadioPA.Controls.Add(this.textBoxRadio40m);
            this.groupBoxRadioPA.Controls.Add(this.textBoxRadio20m);
            this.groupBoxRadioPA.Controls.Add(this.textBoxRadio15m);
            this.groupBoxRadioPA.Controls.Add(this.textBoxRadio10m);
            this.groupBoxRadioPA.Location = new System.Drawing.Point(50, 19);
            this.groupBoxRadioPA.Name = "groupBoxRadioPA";
            this.groupBoxRadioPA.Size = new System.Drawing.Size(200, 158);
            this.groupBoxRadioPA.TabIndex = 1;
            this.groupBoxRadioPA.TabStop = false;
            this.groupBoxRadioPA.Text = "Radio + PA";
            // 
            // textBoxRadio80m
            // 
            this.textBoxRadio80m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRadio80m.Location = new System.Drawing.Point(7, 130);
            this.textBoxRadio80m.Name = "textBoxRadio80m";
            this.textBoxRadio80m.Size = new System.Drawing.Size(187, 20);
            this.textBoxRadio80m.TabIndex = 4;
            // 
            // textBoxRadio40m
            // 
            this.textBoxRadio40m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRadio40m.Location = new System.Drawing.Point(7, 103);
            this.textBoxRadio40m.Name = "textBoxRadio40m";
            this.textBoxRadio40m.Size = new System.Drawing.Size(187, 20);
            this.textBoxRadio40m.TabIndex = 3;
            // 
            // textBoxRadio20m
            // 
            this.textBoxRadio20m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRadio20m.Location = new System.Drawing.Point(7, 76);
            this.textBoxRadio20m.Name = "textBoxRadio20m";
            this.textBoxRadio20m.Size = new System.Drawing.Size(187, 20);
            this.textBoxRadio20m.TabIndex = 2;
            // 
            // textBoxRadio15m
            // 
            this.textBoxRadio15m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRadio15m.Location = new System.Drawing.Point(7, 49);
            this.textBoxRadio15m.Name = "textBoxRadio15m";
            this.textBoxRadio15m.Size = new System.Drawing.Size(187, 20);
            this.textBoxRadio15m.TabIndex = 1;
            // 
            // textBoxRadio10m
            // 
            this.textBoxRadio10m.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRadio10m.Location = new System.Drawing.Point(7, 22);
            this.textBoxRadio10m.Name = "textBoxRadio10m";
            this.textBoxRadio10m.Size = new System.Drawing.Size(187, 20);
            this.textBoxRadio10m.TabIndex = 0;
            // 
            // groupBoxBand
            // 
            this.groupBoxBand.Controls.Add(this.label80);
            this.groupBoxBand.Controls.Add(this.label40m);
            this.groupBoxBand.Controls.Add(this.label20m);
            this.groupBoxBand.Controls.Add(this.label15m);
            this.groupBoxBand.Controls.Add(this.labelBånd);
            this.groupBoxBand.Location = new System.Drawing.Point(3, 19);
            this.groupBoxBand.Name = "groupBoxBand";
            this.groupBoxBand.Size = new System.Drawing.Size(41, 158);
            this.groupBoxBand.TabIndex = 0;
            this.groupBoxBand.TabStop = false;
            this.groupBoxBand.Text = "m";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(6, 133);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(19, 13);
            this.label80.TabIndex = 4;
            this.label80.Text = "80";
            // 
            // label40m
            // 
            this.label40m.AutoSize = true;
            this.label40m.Location = new System.Drawing.Point(6, 106);
            this.label40m.Name = "label40m";
            this.label40m.Size = new System.Drawing.Size(19, 13);
            this.label40m.TabIndex = 3;
            this.label40m.Text = "40";
            // 
            // label20m
            // 
            this.label20m.AutoSize = true;
            this.label20m.Location = new System.Drawing.Point(6, 76);
            this.label20m.Name = "label20m";
            this.label20m.Size = new System.Drawing.Size(19, 13);
            this.label20m.TabIndex = 2;
            this.label20m.Text = "20";
            // 
            // label15m
            // 
            this.label15m.AutoSize = true;
            this.label15m.Location = new System.Drawing.Point(6, 52);
            this.label15m.Name = "label15m";
            this.label15m.Size = new System.Drawing.Size(19, 13);
            this.label15m.TabIndex = 1;
            this.label15m.Text = "15";
            // 
            // labelBånd
            // 
            this.labelBånd.AutoSize = true;
            this.labelBånd.Location = new System.Drawing.Point(6, 25);
            this.labelBånd.Name = "labelBånd";
            this.labelBånd.Size = new System.Drawing.Size(19, 13);
            this.labelBånd.TabIndex = 0;
            this.labelBånd.Text = "10";
            // 
            // ucUdstyr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxUdstyr);
            this.Name = "ucUdstyr";
            this.Size = new System.Drawing.Size(489, 186);
            this.groupBoxUdstyr.ResumeLayout(false);
            this.groupBoxAntenner.ResumeLayout(false);
            this.groupBoxAntenner.PerformLayout();
            this.groupBoxRadioPA.ResumeLayout(false);
            this.groupBoxRadioPA.PerformLayout();
            this.groupBoxBand.ResumeLayout(false);
            this.groupBoxBand.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxUdstyr;
        private System.Windows.Forms.GroupBox groupBoxAntenner;
        private System.Windows.Forms.TextBox textBoxAntenne80m;
        private System.Windows.Forms.TextBox textBoxAntenne40m;
        private System.Windows.Forms.TextBox textBoxAntenne20m;
        private System.Windows.Forms.TextBox textBoxAntenne15m;
        private System.Windows.Forms.TextBox textBoxAntenne10m;
        private System.Windows.Forms.GroupBox groupBoxRadioPA;
        private System.Windows.Forms.TextBox textBoxRadio80m;
        private System.Windows.Forms.TextBox textBoxRadio40m;
        private System.Windows.Forms.TextBox textBoxRadio20m;
        private System.Windows.Forms.TextBox textBoxRadio15m;
        private System.Windows.Forms.TextBox textBoxRadio10m;
        private System.Windows.Forms.GroupBox groupBoxBand;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label40m;
        private System.Windows.Forms.Label label20m;
        private System.Windows.Forms.Label label15m;
        private System.Windows.Forms.Label labelBånd;
    }
}
