namespace FDLog
{
	partial class FormFDLog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.filerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nyLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.åbnLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.importerAdifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eksporterAdifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importerCabrilloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eksporterCabrilloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importerGammelLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.afslutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.retQsoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fejllisteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkStregPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rapporterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.htmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logTekstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.summaryTekstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.multiplierTekstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.udskrivAltToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.udskrivLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.udskrivSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.udskrivMultipliersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indstillingerMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indstillingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contestCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importerCtyDatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ucBandMode1 = new FDLog.ucBandMode();
			this.ucOperatør1 = new FDLog.ucOperatør();
			this.ucQSO1 = new FDLog.ucQSO();
			this.ucTotals1 = new FDLog.ucTotals();
			this.labelLand = new System.Windows.Forms.Label();
			this.labelEDRKlub = new System.Windows.Forms.Label();
			this.labelDublet = new System.Windows.Forms.Label();
			this.labelMultiplier = new System.Windows.Forms.Label();
			this.labelNæsteQso = new System.Windows.Forms.Label();
			this.listBoxWkdB4 = new System.Windows.Forms.ListBox();
			this.listBoxLog = new System.Windows.Forms.ListBox();
			this.openFileDialogLog = new System.Windows.Forms.OpenFileDialog();
			this.openFileDialogImport = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogEksport = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.filerToolStripMenuItem,
			this.logMenuToolStripMenuItem,
			this.rapporterToolStripMenuItem,
			this.indstillingerMenuToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size( 1165, 24 );
			this.menuStrip1.TabIndex = 0;
			// 
			// filerToolStripMenuItem
			// 
			this.filerToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.nyLogToolStripMenuItem,
			this.åbnLogToolStripMenuItem,
			this.toolStripSeparator1,
			this.importerAdifToolStripMenuItem,
			this.eksporterAdifToolStripMenuItem,
			this.importerCabrilloToolStripMenuItem,
			this.eksporterCabrilloToolStripMenuItem,
			this.importerGammelLogToolStripMenuItem,
			this.toolStripSeparator2,
			this.afslutToolStripMenuItem} );
			this.filerToolStripMenuItem.Name = "filerToolStripMenuItem";
			this.filerToolStripMenuItem.Text = "&Filer";
			// 
			// nyLogToolStripMenuItem
			// 
			this.nyLogToolStripMenuItem.Name = "nyLogToolStripMenuItem";
			this.nyLogToolStripMenuItem.Text = "&Ny log";
			this.nyLogToolStripMenuItem.Click += new System.EventHandler( this.nyLogToolStripMenuItem_Click );
			// 
			// åbnLogToolStripMenuItem
			// 
			this.åbnLogToolStripMenuItem.Name = "åbnLogToolStripMenuItem";
			this.åbnLogToolStripMenuItem.Text = "Å&bn log...";
			this.åbnLogToolStripMenuItem.Click += new System.EventHandler( this.åbnLogToolStripMenuItem_Click );
			// 
			// importerAdifToolStripMenuItem
			// 
			this.importerAdifToolStripMenuItem.Name = "importerAdifToolStripMenuItem";
			this.importerAdifToolStripMenuItem.Text = "Importer &ADIF...";
			this.importerAdifToolStripMenuItem.Click += new System.EventHandler( this.importerAdifToolStripMenuItem_Click );
			// 
			// eksporterAdifToolStripMenuItem
			// 
			this.eksporterAdifToolStripMenuItem.Name = "eksporterAdifToolStripMenuItem";
			this.eksporterAdifToolStripMenuItem.Text = "Eksporter A&DIF...";
			this.eksporterAdifToolStripMenuItem.Click += new System.EventHandler( this.eksporterAdifToolStripMenuItem_Click );
			// 
			// importerCabrilloToolStripMenuItem
			// 
			this.importerCabrilloToolStripMenuItem.Name = "importerCabrilloToolStripMenuItem";
			this.importerCabrilloToolStripMenuItem.Text = "Importer &Cabrillo...";
			this.importerCabrilloToolStripMenuItem.Click += new System.EventHandler( this.importerCabrilloToolStripMenuItem_Click );
			// 
			// eksporterCabrilloToolStripMenuItem
			// 
			this.eksporterCabrilloToolStripMenuItem.Name = "eksporterCabrilloToolStripMenuItem";
			this.eksporterCabrilloToolStripMenuItem.Text = "Eksporter Cab&rillo...";
			this.eksporterCabrilloToolStripMenuItem.Click += new System.EventHandler( this.eksporterCabrilloToolStripMenuItem_Click );
			// 
			// importerGammelLogToolStripMenuItem
			// 
			this.importerGammelLogToolStripMenuItem.Name = "importerGammelLogToolStripMenuItem";
			this.importerGammelLogToolStripMenuItem.Text = "Importer &gammel FDLog rapport...";
			this.importerGammelLogToolStripMenuItem.Click += new System.EventHandler( this.importerGammelLogToolStripMenuItem_Click );
			// 
			// afslutToolStripMenuItem
			// 
			this.afslutToolStripMenuItem.Name = "afslutToolStripMenuItem";
			this.afslutToolStripMenuItem.Text = "&Afslut";
			this.afslutToolStripMenuItem.Click += new System.EventHandler( this.afslutToolStripMenuItem_Click );
			// 
			// logMenuToolStripMenuItem
			// 
			this.logMenuToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.retQsoToolStripMenuItem,
			this.fejllisteToolStripMenuItem,
			this.checkStregPToolStripMenuItem} );
			this.logMenuToolStripMenuItem.Name = "logMenuToolStripMenuItem";
			this.logMenuToolStripMenuItem.Text = "&Log";
			// 
			// retQsoToolStripMenuItem
			// 
			this.retQsoToolStripMenuItem.Name = "retQsoToolStripMenuItem";
			this.retQsoToolStripMenuItem.Text = "&Ret QSO...";
			this.retQsoToolStripMenuItem.Click += new System.EventHandler( this.retQsoToolStripMenuItem_Click );
			// 
			// fejllisteToolStripMenuItem
			// 
			this.fejllisteToolStripMenuItem.Name = "fejllisteToolStripMenuItem";
			this.fejllisteToolStripMenuItem.Text = "&Fejlliste";
			this.fejllisteToolStripMenuItem.Click += new System.EventHandler( this.fejllisteToolStripMenuItem_Click );
			// 
			// checkStregPToolStripMenuItem
			// 
			this.checkStregPToolStripMenuItem.Name = "checkStregPToolStripMenuItem";
			this.checkStregPToolStripMenuItem.Text = "Check &/P";
			this.checkStregPToolStripMenuItem.Click += new System.EventHandler( this.checkStregPToolStripMenuItem_Click );
			// 
			// rapporterToolStripMenuItem
			// 
			this.rapporterToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.htmlToolStripMenuItem,
			this.logTekstToolStripMenuItem,
			this.summaryTekstToolStripMenuItem,
			this.multiplierTekstToolStripMenuItem,
			this.toolStripSeparator3,
			this.udskrivAltToolStripMenuItem,
			this.udskrivLogToolStripMenuItem,
			this.udskrivSummaryToolStripMenuItem,
			this.udskrivMultipliersToolStripMenuItem} );
			this.rapporterToolStripMenuItem.Name = "rapporterToolStripMenuItem";
			this.rapporterToolStripMenuItem.Text = "&Rapporter";
			// 
			// htmlToolStripMenuItem
			// 
			this.htmlToolStripMenuItem.Name = "htmlToolStripMenuItem";
			this.htmlToolStripMenuItem.Text = "&HTML";
			this.htmlToolStripMenuItem.Click += new System.EventHandler( this.htmlToolStripMenuItem_Click );
			// 
			// logTekstToolStripMenuItem
			// 
			this.logTekstToolStripMenuItem.Name = "logTekstToolStripMenuItem";
			this.logTekstToolStripMenuItem.Text = "&Log som tekst";
			this.logTekstToolStripMenuItem.Click += new System.EventHandler( this.logTekstToolStripMenuItem_Click );
			// 
			// summaryTekstToolStripMenuItem
			// 
			this.summaryTekstToolStripMenuItem.Name = "summaryTekstToolStripMenuItem";
			this.summaryTekstToolStripMenuItem.Text = "&Summary som tekst";
			this.summaryTekstToolStripMenuItem.Click += new System.EventHandler( this.summaryTekstToolStripMenuItem_Click );
			// 
			// multiplierTekstToolStripMenuItem
			// 
			this.multiplierTekstToolStripMenuItem.Name = "multiplierTekstToolStripMenuItem";
			this.multiplierTekstToolStripMenuItem.Text = "&Multipliers som tekst";
			this.multiplierTekstToolStripMenuItem.Click += new System.EventHandler( this.multiplierTekstToolStripMenuItem_Click );
			// 
			// udskrivAltToolStripMenuItem
			// 
			this.udskrivAltToolStripMenuItem.Name = "udskrivAltToolStripMenuItem";
			this.udskrivAltToolStripMenuItem.Text = "Udskriv &alt...";
			this.udskrivAltToolStripMenuItem.Click += new System.EventHandler( this.udskrivAltToolStripMenuItem_Click );
			// 
			// udskrivLogToolStripMenuItem
			// 
			this.udskrivLogToolStripMenuItem.Name = "udskrivLogToolStripMenuItem";
			this.udskrivLogToolStripMenuItem.Text = "Udskriv l&og...";
			this.udskrivLogToolStripMenuItem.Click += new System.EventHandler( this.udskrivLogToolStripMenuItem_Click );
			// 
			// udskrivSummaryToolStripMenuItem
			// 
			this.udskrivSummaryToolStripMenuItem.Name = "udskrivSummaryToolStripMenuItem";
			this.udskrivSummaryToolStripMenuItem.Text = "Udskriv s&ummary...";
			this.udskrivSummaryToolStripMenuItem.Click += new System.EventHandler( this.udskrivSummaryToolStripMenuItem_Click );
			// 
			// udskrivMultipliersToolStripMenuItem
			// 
			this.udskrivMultipliersToolStripMenuItem.Name = "udskrivMultipliersToolStripMenuItem";
			this.udskrivMultipliersToolStripMenuItem.Text = "Udskriv m&ultipliers...";
			this.udskrivMultipliersToolStripMenuItem.Click += new System.EventHandler( this.udskrivMultipliersToolStripMenuItem_Click );
			// 
			// indstillingerMenuToolStripMenuItem
			// 
			this.indstillingerMenuToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.indstillingerToolStripMenuItem,
			this.contestCallToolStripMenuItem,
			this.importerCtyDatToolStripMenuItem} );
			this.indstillingerMenuToolStripMenuItem.Name = "indstillingerMenuToolStripMenuItem";
			this.indstillingerMenuToolStripMenuItem.Text = "&Indstillinger";
			// 
			// indstillingerToolStripMenuItem
			// 
			this.indstillingerToolStripMenuItem.Name = "indstillingerToolStripMenuItem";
			this.indstillingerToolStripMenuItem.Text = "&Indstillinger...";
			this.indstillingerToolStripMenuItem.Click += new System.EventHandler( this.indstillingerToolStripMenuItem_Click );
			// 
			// contestCallToolStripMenuItem
			// 
			this.contestCallToolStripMenuItem.Name = "contestCallToolStripMenuItem";
			this.contestCallToolStripMenuItem.Text = "&Contest call";
			this.contestCallToolStripMenuItem.Click += new System.EventHandler( this.contestCallToolStripMenuItem_Click );
			// 
			// importerCtyDatToolStripMenuItem
			// 
			this.importerCtyDatToolStripMenuItem.Name = "importerCtyDatToolStripMenuItem";
			this.importerCtyDatToolStripMenuItem.Text = "Importer &cty.dat...";
			this.importerCtyDatToolStripMenuItem.Click += new System.EventHandler( this.importerCtyDatToolStripMenuItem_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// ucBandMode1
			// 
			this.ucBandMode1.AutoSize = true;
			this.ucBandMode1.Location = new System.Drawing.Point( 12, 30 );
			this.ucBandMode1.Name = "ucBandMode1";
			this.ucBandMode1.Size = new System.Drawing.Size( 469, 51 );
			this.ucBandMode1.TabIndex = 1;
			// 
			// ucOperatør1
			// 
			this.ucOperatør1.Location = new System.Drawing.Point( 490, 27 );
			this.ucOperatør1.Name = "ucOperatør1";
			this.ucOperatør1.Size = new System.Drawing.Size( 163, 66 );
			this.ucOperatør1.TabIndex = 2;
			// 
			// ucQSO1
			// 
			this.ucQSO1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.ucQSO1.Location = new System.Drawing.Point( 12, 100 );
			this.ucQSO1.Name = "ucQSO1";
			this.ucQSO1.Size = new System.Drawing.Size( 680, 113 );
			this.ucQSO1.TabIndex = 3;
			// 
			// labelLand
			// 
			this.labelLand.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.labelLand.ForeColor = System.Drawing.Color.Black;
			this.labelLand.Location = new System.Drawing.Point( 12, 220 );
			this.labelLand.Name = "labelLand";
			this.labelLand.Size = new System.Drawing.Size( 330, 22 );
			this.labelLand.TabIndex = 4;
			// 
			// labelEDRKlub
			// 
			this.labelEDRKlub.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.labelEDRKlub.ForeColor = System.Drawing.Color.Black;
			this.labelEDRKlub.Location = new System.Drawing.Point( 12, 245 );
			this.labelEDRKlub.Name = "labelEDRKlub";
			this.labelEDRKlub.Size = new System.Drawing.Size( 330, 22 );
			this.labelEDRKlub.TabIndex = 5;
			// 
			// labelDublet
			// 
			this.labelDublet.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.labelDublet.ForeColor = System.Drawing.Color.Red;
			this.labelDublet.Location = new System.Drawing.Point( 350, 220 );
			this.labelDublet.Name = "labelDublet";
			this.labelDublet.Size = new System.Drawing.Size( 330, 22 );
			this.labelDublet.TabIndex = 6;
			// 
			// labelMultiplier
			// 
			this.labelMultiplier.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.labelMultiplier.ForeColor = System.Drawing.Color.Black;
			this.labelMultiplier.Location = new System.Drawing.Point( 350, 245 );
			this.labelMultiplier.Name = "labelMultiplier";
			this.labelMultiplier.Size = new System.Drawing.Size( 330, 22 );
			this.labelMultiplier.TabIndex = 7;
			// 
			// labelNæsteQso
			// 
			this.labelNæsteQso.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.labelNæsteQso.ForeColor = System.Drawing.Color.Black;
			this.labelNæsteQso.Location = new System.Drawing.Point( 12, 275 );
			this.labelNæsteQso.Name = "labelNæsteQso";
			this.labelNæsteQso.Size = new System.Drawing.Size( 330, 22 );
			this.labelNæsteQso.TabIndex = 8;
			// 
			// listBoxWkdB4
			// 
			this.listBoxWkdB4.Font = new System.Drawing.Font( "Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.listBoxWkdB4.IntegralHeight = false;
			this.listBoxWkdB4.Location = new System.Drawing.Point( 12, 305 );
			this.listBoxWkdB4.Name = "listBoxWkdB4";
			this.listBoxWkdB4.Size = new System.Drawing.Size( 680, 100 );
			this.listBoxWkdB4.TabIndex = 9;
			// 
			// listBoxLog
			// 
			this.listBoxLog.Font = new System.Drawing.Font( "Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.listBoxLog.IntegralHeight = false;
			this.listBoxLog.Location = new System.Drawing.Point( 12, 415 );
			this.listBoxLog.Name = "listBoxLog";
			this.listBoxLog.Size = new System.Drawing.Size( 680, 225 );
			this.listBoxLog.TabIndex = 10;
			// 
			// ucTotals1
			// 
			this.ucTotals1.Location = new System.Drawing.Point( 712, 30 );
			this.ucTotals1.Name = "ucTotals1";
			this.ucTotals1.Size = new System.Drawing.Size( 441, 610 );
			this.ucTotals1.TabIndex = 11;
			// 
			// openFileDialogLog
			// 
			this.openFileDialogLog.DefaultExt = "txt";
			this.openFileDialogLog.Filter = "Log (*.txt)|*.txt|Alle filer (*.*)|*.*";
			// 
			// FormFDLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1165, 652 );
			this.Controls.Add( this.ucTotals1 );
			this.Controls.Add( this.listBoxLog );
			this.Controls.Add( this.listBoxWkdB4 );
			this.Controls.Add( this.labelNæsteQso );
			this.Controls.Add( this.labelMultiplier );
			this.Controls.Add( this.labelDublet );
			this.Controls.Add( this.labelEDRKlub );
			this.Controls.Add( this.labelLand );
			this.Controls.Add( this.ucQSO1 );
			this.Controls.Add( this.ucOperatør1 );
			this.Controls.Add( this.ucBandMode1 );
			this.Controls.Add( this.menuStrip1 );
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormFDLog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FDLog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormFDLog_FormClosing );
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem filerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nyLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem åbnLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importerAdifToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eksporterAdifToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importerCabrilloToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eksporterCabrilloToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importerGammelLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem afslutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem logMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem retQsoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fejllisteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkStregPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rapporterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem htmlToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem logTekstToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem summaryTekstToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem multiplierTekstToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem udskrivAltToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem udskrivLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem udskrivSummaryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem udskrivMultipliersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indstillingerMenuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indstillingerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contestCallToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importerCtyDatToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private ucBandMode ucBandMode1;
		private ucOperatør ucOperatør1;
		private ucQSO ucQSO1;
		private ucTotals ucTotals1;
		private System.Windows.Forms.Label labelLand;
		private System.Windows.Forms.Label labelEDRKlub;
		private System.Windows.Forms.Label labelDublet;
		private System.Windows.Forms.Label labelMultiplier;
		private System.Windows.Forms.Label labelNæsteQso;
		private System.Windows.Forms.ListBox listBoxWkdB4;
		private System.Windows.Forms.ListBox listBoxLog;
		private System.Windows.Forms.OpenFileDialog openFileDialogLog;
		private System.Windows.Forms.OpenFileDialog openFileDialogImport;
		private System.Windows.Forms.SaveFileDialog saveFileDialogEksport;
	}
}
