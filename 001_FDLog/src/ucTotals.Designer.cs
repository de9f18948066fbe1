namespace FDLog
{
    partial class ucTotals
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "10m",
            "SSB",
            ""}, -1);
            this.listViewTotals = new System.Windows.Forms.ListView();
            this.columnHeaderBand = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMultiplier = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPoints = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewTotals
            // 
            this.listViewTotals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBand,
            this.columnHeaderMode,
            this.columnHeaderMultiplier,
            this.columnHeaderPoints,
            this.columnHeaderTotal});
            this.listViewTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewTotals.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewTotals.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listViewTotals.Location = new System.Drawing.Point(0, 0);
            this.listViewTotals.Name = "listViewTotals";
            this.listViewTotals.Size = new System.Drawing.Size(441, 270);
            this.listViewTotals.TabIndex = 17;
            this.listViewTotals.UseCompatibleStateImageBehavior = false;
            this.listViewTotals.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderBand
            // 
            this.columnHeaderBand.Text = "Band";
            // 
            // columnHeaderMode
            // 
            this.columnHeaderMode.Text = "Mode";
            // 
            // columnHeaderMultiplier
            // 
            this.columnHeaderMultiplier.Text = "Mult";
            // 
            // columnHeaderPoints
            // 
            this.columnHeaderPoints.Text = "Point";
            // 
            // columnHeaderTotal
            // 
            this.columnHeaderTotal.Text = "Total";
            // 
            // ucTotals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewTotals);
            this.Name = "ucTotals";
            this.Size = new System.Drawing.Size(441, 270);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listViewTotals;
        private System.Windows.Forms.ColumnHeader columnHeaderBand;
        private System.Windows.Forms.ColumnHeader columnHeaderMode;
        private System.Windows.Forms.ColumnHeader columnHeaderMultiplier;
        private System.Windows.Forms.ColumnHeader columnHeaderPoints;
        private System.Windows.Forms.ColumnHeader columnHeaderTotal;
    }
}
