namespace FDLog
{
	partial class FormIndstillinger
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormIndstillinger ) );
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelCall = new System.Windows.Forms.Label();
			this.labelTlf = new System.Windows.Forms.Label();
			this.textBoxKontaktTlf = new System.Windows.Forms.TextBox();
			this.groupBoxKlasse = new System.Windows.Forms.GroupBox();
			this.radioButtonKlasseC = new System.Windows.Forms.RadioButton();
			this.radioButtonKlasseB = new System.Windows.Forms.RadioButton();
			this.radioButtonKlasseA = new System.Windows.Forms.RadioButton();
			this.checkBoxIndtastUnderTest = new System.Windows.Forms.CheckBox();
			this.groupBoxContest = new System.Windows.Forms.GroupBox();
			this.checkBoxStopUr = new System.Windows.Forms.CheckBox();
			this.labelStationsnr = new System.Windows.Forms.Label();
			this.numericUpDownStationsnr = new System.Windows.Forms.NumericUpDown();
			this.textBoxContestCall = new System.Windows.Forms.TextBox();
			this.ucUdstyr1 = new FDLog.ucUdstyr();
			this.groupBoxUDP = new System.Windows.Forms.GroupBox();
			this.buttonReset = new System.Windows.Forms.Button();
			this.checkBoxUDPActive = new System.Windows.Forms.CheckBox();
			this.textBoxUDPPort = new System.Windows.Forms.TextBox();
			this.labelUDPPort = new System.Windows.Forms.Label();
			this.groupBoxKlasse.SuspendLayout();
			this.groupBoxContest.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownStationsnr ) ).BeginInit();
			this.groupBoxUDP.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 704, 570 );
			this.buttonCancel.Margin = new System.Windows.Forms.Padding( 4 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 95, 33 );
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "&Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.Location = new System.Drawing.Point( 807, 570 );
			this.buttonOK.Margin = new System.Windows.Forms.Padding( 4 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 95, 33 );
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
			// 
			// labelCall
			// 
			this.labelCall.AutoSize = true;
			this.labelCall.Location = new System.Drawing.Point( 9, 31 );
			this.labelCall.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.labelCall.Name = "labelCall";
			this.labelCall.Size = new System.Drawing.Size( 41, 24 );
			this.labelCall.TabIndex = 0;
			this.labelCall.Text = "Call";
			// 
			// labelTlf
			// 
			this.labelTlf.AutoSize = true;
			this.labelTlf.Location = new System.Drawing.Point( 9, 72 );
			this.labelTlf.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.labelTlf.Name = "labelTlf";
			this.labelTlf.Size = new System.Drawing.Size( 93, 24 );
			this.labelTlf.TabIndex = 2;
			this.labelTlf.Text = "Kontakt tlf.";
			// 
			// textBoxKontaktTlf
			// 
			this.textBoxKontaktTlf.Location = new System.Drawing.Point( 116, 68 );
			this.textBoxKontaktTlf.Margin = new System.Windows.Forms.Padding( 6 );
			this.textBoxKontaktTlf.Name = "textBoxKontaktTlf";
			this.textBoxKontaktTlf.Size = new System.Drawing.Size( 142, 29 );
			this.textBoxKontaktTlf.TabIndex = 3;
			this.textBoxKontaktTlf.Text = "12345678";
			// 
			// groupBoxKlasse
			// 
			this.groupBoxKlasse.Controls.Add( this.radioButtonKlasseC );
			this.groupBoxKlasse.Controls.Add( this.radioButtonKlasseB );
			this.groupBoxKlasse.Controls.Add( this.radioButtonKlasseA );
			this.groupBoxKlasse.Location = new System.Drawing.Point( 268, 28 );
			this.groupBoxKlasse.Margin = new System.Windows.Forms.Padding( 4 );
			this.groupBoxKlasse.Name = "groupBoxKlasse";
			this.groupBoxKlasse.Padding = new System.Windows.Forms.Padding( 4 );
			this.groupBoxKlasse.Size = new System.Drawing.Size( 143, 63 );
			this.groupBoxKlasse.TabIndex = 6;
			this.groupBoxKlasse.TabStop = false;
			this.groupBoxKlasse.Text = "Klasse";
			// 
			// radioButtonKlasseC
			// 
			this.radioButtonKlasseC.AutoSize = true;
			this.radioButtonKlasseC.Location = new System.Drawing.Point( 99, 28 );
			this.radioButtonKlasseC.Margin = new System.Windows.Forms.Padding( 4 );
			this.radioButtonKlasseC.Name = "radioButtonKlasseC";
			this.radioButtonKlasseC.Size = new System.Drawing.Size( 41, 28 );
			this.radioButtonKlasseC.TabIndex = 1;
			this.radioButtonKlasseC.Text = "C";
			this.radioButtonKlasseC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButtonKlasseC.UseVisualStyleBackColor = true;
			// 
			// radioButtonKlasseB
			// 
			this.radioButtonKlasseB.AutoSize = true;
			this.radioButtonKlasseB.Location = new System.Drawing.Point( 53, 28 );
			this.radioButtonKlasseB.Margin = new System.Windows.Forms.Padding( 4 );
			this.radioButtonKlasseB.Name = "radioButtonKlasseB";
			this.radioButtonKlasseB.Size = new System.Drawing.Size( 40, 28 );
			this.radioButtonKlasseB.TabIndex = 1;
			this.radioButtonKlasseB.Text = "B";
			this.radioButtonKlasseB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButtonKlasseB.UseVisualStyleBackColor = true;
			// 
			// radioButtonKlasseA
			// 
			this.radioButtonKlasseA.AutoSize = true;
			this.radioButtonKlasseA.Checked = true;
			this.radioButtonKlasseA.Location = new System.Drawing.Point( 6, 28 );
			this.radioButtonKlasseA.Margin = new System.Windows.Forms.Padding( 4 );
			this.radioButtonKlasseA.Name = "radioButtonKlasseA";
			this.radioButtonKlasseA.Size = new System.Drawing.Size( 41, 28 );
			this.radioButtonKlasseA.TabIndex = 0;
			this.radioButtonKlasseA.TabStop = true;
			this.radioButtonKlasseA.Text = "A";
			this.radioButtonKlasseA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButtonKlasseA.UseVisualStyleBackColor = true;
			// 
			// checkBoxIndtastUnderTest
			// 
			this.checkBoxIndtastUnderTest.AutoSize = true;
			this.checkBoxIndtastUnderTest.Checked = true;
			this.checkBoxIndtastUnderTest.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIndtastUnderTest.Location = new System.Drawing.Point( 268, 99 );
			this.checkBoxIndtastUnderTest.Margin = new System.Windows.Forms.Padding( 4 );
			this.checkBoxIndtastUnderTest.Name = "checkBoxIndtastUnderTest";
			this.checkBoxIndtastUnderTest.Size = new System.Drawing.Size( 170, 28 );
			this.checkBoxIndtastUnderTest.TabIndex = 7;
			this.checkBoxIndtastUnderTest.Text = "&Indtast under test";
			this.checkBoxIndtastUnderTest.UseVisualStyleBackColor = true;
			// 
			// groupBoxContest
			// 
			this.groupBoxContest.Controls.Add( this.checkBoxStopUr );
			this.groupBoxContest.Controls.Add( this.labelStationsnr );
			this.groupBoxContest.Controls.Add( this.numericUpDownStationsnr );
			this.groupBoxContest.Controls.Add( this.checkBoxIndtastUnderTest );
			this.groupBoxContest.Controls.Add( this.labelTlf );
			this.groupBoxContest.Controls.Add( this.groupBoxKlasse );
			this.groupBoxContest.Controls.Add( this.labelCall );
			this.groupBoxContest.Controls.Add( this.textBoxContestCall );
			this.groupBoxContest.Controls.Add( this.textBoxKontaktTlf );
			this.groupBoxContest.Location = new System.Drawing.Point( 11, 11 );
			this.groupBoxContest.Margin = new System.Windows.Forms.Padding( 4 );
			this.groupBoxContest.Name = "groupBoxContest";
			this.groupBoxContest.Padding = new System.Windows.Forms.Padding( 4 );
			this.groupBoxContest.Size = new System.Drawing.Size( 540, 191 );
			this.groupBoxContest.TabIndex = 0;
			this.groupBoxContest.TabStop = false;
			this.groupBoxContest.Text = "Contest";
			// 
			// checkBoxStopUr
			// 
			this.checkBoxStopUr.Checked = true;
			this.checkBoxStopUr.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxStopUr.Location = new System.Drawing.Point( 267, 135 );
			this.checkBoxStopUr.Margin = new System.Windows.Forms.Padding( 4 );
			this.checkBoxStopUr.Name = "checkBoxStopUr";
			this.checkBoxStopUr.Size = new System.Drawing.Size( 292, 31 );
			this.checkBoxStopUr.TabIndex = 10;
			this.checkBoxStopUr.Text = "&Stop ur ved første indtastning";
			this.checkBoxStopUr.UseVisualStyleBackColor = true;
			// 
			// labelStationsnr
			// 
			this.labelStationsnr.AutoSize = true;
			this.labelStationsnr.Location = new System.Drawing.Point( 8, 109 );
			this.labelStationsnr.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelStationsnr.Name = "labelStationsnr";
			this.labelStationsnr.Size = new System.Drawing.Size( 92, 24 );
			this.labelStationsnr.TabIndex = 8;
			this.labelStationsnr.Text = "Stationsnr";
			this.labelStationsnr.Visible = false;
			// 
			// numericUpDownStationsnr
			// 
			this.numericUpDownStationsnr.Location = new System.Drawing.Point( 116, 107 );
			this.numericUpDownStationsnr.Margin = new System.Windows.Forms.Padding( 4 );
			this.numericUpDownStationsnr.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericUpDownStationsnr.Name = "numericUpDownStationsnr";
			this.numericUpDownStationsnr.Size = new System.Drawing.Size( 55, 29 );
			this.numericUpDownStationsnr.TabIndex = 9;
			this.numericUpDownStationsnr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownStationsnr.Value = new decimal( new int[] { 1, 0, 0, 0 } );
			this.numericUpDownStationsnr.Visible = false;
			// 
			// textBoxContestCall
			// 
			this.textBoxContestCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxContestCall.Location = new System.Drawing.Point( 116, 28 );
			this.textBoxContestCall.Margin = new System.Windows.Forms.Padding( 6 );
			this.textBoxContestCall.MaxLength = 20;
			this.textBoxContestCall.Name = "textBoxContestCall";
			this.textBoxContestCall.Size = new System.Drawing.Size( 142, 29 );
			this.textBoxContestCall.TabIndex = 1;
			// 
			// ucUdstyr1
			// 
			this.ucUdstyr1.Location = new System.Drawing.Point( 11, 217 );
			this.ucUdstyr1.Margin = new System.Windows.Forms.Padding( 11 );
			this.ucUdstyr1.Name = "ucUdstyr1";
			this.ucUdstyr1.Size = new System.Drawing.Size( 884, 339 );
			this.ucUdstyr1.TabIndex = 4;
			// 
			// groupBoxUDP
			// 
			this.groupBoxUDP.Controls.Add( this.buttonReset );
			this.groupBoxUDP.Controls.Add( this.checkBoxUDPActive );
			this.groupBoxUDP.Controls.Add( this.textBoxUDPPort );
			this.groupBoxUDP.Controls.Add( this.labelUDPPort );
			this.groupBoxUDP.Location = new System.Drawing.Point( 558, 12 );
			this.groupBoxUDP.Name = "groupBoxUDP";
			this.groupBoxUDP.Size = new System.Drawing.Size( 337, 190 );
			this.groupBoxUDP.TabIndex = 5;
			this.groupBoxUDP.TabStop = false;
			this.groupBoxUDP.Text = "UDP Client";
			// 
			// buttonReset
			// 
			this.buttonReset.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonReset.Location = new System.Drawing.Point( 13, 100 );
			this.buttonReset.Margin = new System.Windows.Forms.Padding( 4 );
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size( 95, 33 );
			this.buttonReset.TabIndex = 5;
			this.buttonReset.Text = "&Reset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler( this.buttonReset_Click );
			// 
			// checkBoxUDPActive
			// 
			this.checkBoxUDPActive.AutoSize = true;
			this.checkBoxUDPActive.Location = new System.Drawing.Point( 16, 65 );
			this.checkBoxUDPActive.Name = "checkBoxUDPActive";
			this.checkBoxUDPActive.Size = new System.Drawing.Size( 293, 28 );
			this.checkBoxUDPActive.TabIndex = 4;
			this.checkBoxUDPActive.Text = "Modtag ADIF fra JTDX/WSJT-X";
			this.checkBoxUDPActive.UseVisualStyleBackColor = true;
			// 
			// textBoxUDPPort
			// 
			this.textBoxUDPPort.Location = new System.Drawing.Point( 64, 27 );
			this.textBoxUDPPort.Margin = new System.Windows.Forms.Padding( 6 );
			this.textBoxUDPPort.Name = "textBoxUDPPort";
			this.textBoxUDPPort.Size = new System.Drawing.Size( 142, 29 );
			this.textBoxUDPPort.TabIndex = 3;
			this.textBoxUDPPort.Text = "2237";
			// 
			// labelUDPPort
			// 
			this.labelUDPPort.AutoSize = true;
			this.labelUDPPort.Location = new System.Drawing.Point( 9, 30 );
			this.labelUDPPort.Margin = new System.Windows.Forms.Padding( 6, 0, 6, 0 );
			this.labelUDPPort.Name = "labelUDPPort";
			this.labelUDPPort.Size = new System.Drawing.Size( 43, 24 );
			this.labelUDPPort.TabIndex = 2;
			this.labelUDPPort.Text = "Port";
			// 
			// FormIndstillinger
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 11F, 24F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 915, 616 );
			this.Controls.Add( this.groupBoxUDP );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.ucUdstyr1 );
			this.Controls.Add( this.groupBoxContest );
			this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Margin = new System.Windows.Forms.Padding( 6 );
			this.Name = "FormIndstillinger";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Indstillinger";
			this.Load += new System.EventHandler( this.FormIndstillinger_Load );
			this.groupBoxKlasse.ResumeLayout( false );
			this.groupBoxKlasse.PerformLayout();
			this.groupBoxContest.ResumeLayout( false );
			this.groupBoxContest.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownStationsnr ) ).EndInit();
			this.groupBoxUDP.ResumeLayout( false );
			this.groupBoxUDP.PerformLayout();
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelCall;
		private System.Windows.Forms.Label labelTlf;
		private System.Windows.Forms.TextBox textBoxKontaktTlf;
		private System.Windows.Forms.GroupBox groupBoxKlasse;
		private System.Windows.Forms.RadioButton radioButtonKlasseB;
		private System.Windows.Forms.RadioButton radioButtonKlasseA;
		private System.Windows.Forms.CheckBox checkBoxIndtastUnderTest;
		private System.Windows.Forms.GroupBox groupBoxContest;
		private System.Windows.Forms.TextBox textBoxContestCall;
		private System.Windows.Forms.Label labelStationsnr;
		private System.Windows.Forms.NumericUpDown numericUpDownStationsnr;
		private System.Windows.Forms.RadioButton radioButtonKlasseC;
		private System.Windows.Forms.CheckBox checkBoxStopUr;
		private ucUdstyr ucUdstyr1;
		private System.Windows.Forms.GroupBox groupBoxUDP;
		private System.Windows.Forms.TextBox textBoxUDPPort;
		private System.Windows.Forms.Label labelUDPPort;
		private System.Windows.Forms.CheckBox checkBoxUDPActive;
		private System.Windows.Forms.Button buttonReset;
	}
}
