namespace FDLog
{
    partial class ucOperatør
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
            this.groupBoxOperatør = new System.Windows.Forms.GroupBox();
            this.comboBoxOperatør = new System.Windows.Forms.ComboBox();
            this.groupBoxOperatør.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOperatør
            // 
            this.groupBoxOperatør.Controls.Add(this.comboBoxOperatør);
            this.groupBoxOperatør.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOperatør.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOperatør.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxOperatør.Name = "groupBoxOperatør";
            this.groupBoxOperatør.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxOperatør.Size = new System.Drawing.Size(163, 66);
            this.groupBoxOperatør.TabIndex = 0;
            this.groupBoxOperatør.TabStop = false;
            this.groupBoxOperatør.Text = "Operatør";
            // 
            // comboBoxOperatør
            // 
            this.comboBoxOperatør.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxOperatør.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxOperatør.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxOperatør.DropDownHeight = 250;
            this.comboBoxOperatør.FormattingEnabled = true;
            this.comboBoxOperatør.IntegralHeight = false;
            this.comboBoxOperatør.Location = new System.Drawing.Point(9, 29);
            this.comboBoxOperatør.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxOperatør.MaxLength = 20;
            this.comboBoxOperatør.Name = "comboBoxOperatør";
            this.comboBoxOperatør.Size = new System.Drawing.Size(143, 28);
            this.comboBoxOperatør.Sorted = true;
            this.comboBoxOperatør.TabIndex = 0;
            this.comboBoxOperatør.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperatør_SelectedIndexChanged);
            this.comboBoxOperatør.Enter += new System.EventHandler(this.comboBoxOperatør_Enter);
            this.comboBoxOperatør.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxOperatør_KeyDown);
            this.comboBoxOperatør.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxOperatør_KeyPress);
            this.comboBoxOperatør.Leave += new System.EventHandler(this.comboBoxOperatør_Leave);
            this.comboBoxOperatør.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBoxOperatør_PreviewKeyDown);
            // 
            // ucOperatør
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOperatør);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "ucOperatør";
            this.Size = new System.Drawing.Size(163, 66);
            this.Load += new System.EventHandler(this.ucOperatør_Load);
            this.groupBoxOperatør.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxOperatør;
        private System.Windows.Forms.ComboBox comboBoxOperatør;
    }
}
