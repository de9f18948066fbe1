/*
 * Imports a user-chosen cty.dat text file into the ILande and IRefPrefixes collections passed to
 * the constructor, then persists both through their Serialize methods. The Import handler clears
 * both collections. It turns each country header line into a Land plus a RefPrefix for its main
 * prefix, then reads continuation lines until one ends with ';', adding a RefPrefix for each
 * listed prefix. It then sorts the prefix table, strips the sort padding, and saves countries and
 * prefixes. Marker labels and the progress bar show each stage.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Felles;
using CTY.Interfaces;
using CTY.IO;

namespace CTY
{
    public class FormImporterCtyDat : Form
    {
        private OpenFileDialog openFileDialog1;
        private Button buttonImporter;
        private ProgressBar progressBar1;
        private Label label1;
        private Button buttonGennemse;
        private Label label2;
        private TextBox textBoxFilnavn;
        private Label labelCheckIndlæs;
        private Label labelCheckSortPrefix;
        private Label label4;
        private Label label5;
        private Label labelCheckGemRefPrefix;
        private Label labelCheckGemLande;
        private Button buttonLuk;
        private ILande m_lande = null;
        private IRefPrefixes m_refPrefixes = null;
        private IContainer components = null;

        /// <summary>
        /// Importer cty.dat fil.
        /// </summary>
        /// <param name="lande"></param>
        /// <param name="refprefixes"></param>
        public FormImporterCtyDat(ILande lande, IRefPrefixes refprefixes)
        {
            this.InitializeComponent();
            m_lande = lande;
            m_refPrefixes = refprefixes;
        }

        // Forms code 
        private void FormImporterCtyDat_Load(object sender, EventArgs e)
        {
            this.ValiderButtonImporter();
            // Import stays disabled until Browse runs ValiderButtonImporter with a non-empty file
            // name; the text box has no change handler, so typing a name alone does not enable it.
            this.buttonImporter.Enabled = false;
        }

        private void ValiderButtonImporter()
        {
            this.buttonImporter.Enabled = (this.textBoxFilnavn.Text.Length != 0);
        }

        private void buttonGennemse_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxFilnavn.Text = this.openFileDialog1.FileName;
            }
            this.ValiderButtonImporter();
        }

        private void buttonImporter_Click(object sender, EventArgs e)
        {
            this.buttonLuk.Enabled = false;
            this.buttonImporter.Enabled = false;

            WaitCursor waitCursor = new WaitCursor();

            this.labelCheckIndlæs.Text = string.Empty;
            this.labelCheckSortPrefix.Text = string.Empty;
            this.labelCheckGemRefPrefix.Text = string.Empty;
            this.labelCheckGemLande.Text = string.Empty;

            this.labelCheckIndlæs.Text = "Ö";
            // Forces a repaint now, since the rest of the import runs on the UI thread and blocks
            // painting until it finishes.
            this.Update();

            StreamReader streamReader = null;
            try
            {
                streamReader = File.OpenText(this.textBoxFilnavn.Text);
            }
            catch (FileNotFoundException exc)
            {
                MessageBox.Show(this, this.textBoxFilnavn.Text + " ikke fundet. Grund: " + exc.Message, "Importer cty.dat");
                return;
            }
            // The bar counts bytes: its maximum is the file length, and each read sets its value
            // to the stream position.
            this.progressBar1.Maximum = (int)streamReader.BaseStream.Length;
            string str = string.Empty;
            string itu = string.Empty;
            string cq = string.Empty;
            Land land = null;
            // Clearing first makes the import replace any earlier data rather than merge with it.
            m_refPrefixes.Clear();
            m_lande.Clear();

            bool dxccLand = true;
            while (!streamReader.EndOfStream)
            {
                // This line is a country header; each Import helper pulls one field from it, and
                // GetMainPrefix also yields the DXCC flag.
                str = streamReader.ReadLine();
                this.progressBar1.Value = (int)streamReader.BaseStream.Position;

                Debug.WriteLine(str);

                string landenavn;
                Import.GetLandenavn(str, out landenavn);

                string kontinent;
                Import.GetKontinent(str, out kontinent);

                string mainpfx;
                Import.GetMainPrefix(str, out mainpfx, out dxccLand);

                float lattitude;
                Import.GetLattitude(str, out lattitude);

                float longtitude;
                Import.GetLongtitude(str, out longtitude);

                float utcoffset;
                Import.GetUtcOffset(str, out utcoffset);

                land = new Land(mainpfx, landenavn, kontinent, lattitude, longtitude, utcoffset, dxccLand);
                land.DebugPrint();

                // Lande.Add uses Dictionary.Add keyed on MainPrefix, so a main prefix repeated in
                // the file throws here.
                m_lande.Add(land);

                Import.GetMainITU(str, out itu);
                Import.GetMainCQ(str, out cq);

                int C = 0;
                int D = 0;
                // Every sub prefix is right-padded with 'å' to 12 characters before sorting. 'å'
                // is above every ASCII code, so under RefPrefix's ordinal compare a longer prefix
                // sorts before a shorter one it extends. For example, 'K1' padded to
                // 'K1åååååååååå' precedes 'Kååååååååååå', because '1' is below 'å'.
                int sizeOfField = 12;

                string itu_mainpfx = string.Empty;
                string cq_mainpfx = string.Empty;

                RefPrefix refPrefix = null;
                string prefix = string.Empty;

                refPrefix = new RefPrefix(land.MainPrefix, land.MainPrefix.PadRight(sizeOfField, 'å'), itu, cq);
                refPrefix.DebugPrint();

                m_refPrefixes.Add(refPrefix);

                // Reads the continuation lines of the current country; a line ending with ';'
                // closes the record.
                do
                {
                    str = streamReader.ReadLine();
                    this.progressBar1.Value = (int)streamReader.BaseStream.Position;

                    Debug.WriteLine(str.Length.ToString() + ", " + str);

                    C = 4;
                    while (C < str.Length)
                    {
                        prefix = string.Empty;
                        // A comma ends each item; the closing line's last item has none, so the
                        // search falls back to ';'. For '    AA,AB(5);': C=4 and D=6 give 'AA';
                        // C=7 finds no comma, so D=12 gives 'AB(5)'; C becomes 13, the line
                        // length, ending the loop.
                        D = str.IndexOf(",", C);


                        if (D < 0)
                        {
                            D = str.IndexOf(";", C);
                        }

                        Debug.WriteLine("C: " + C.ToString() + ",D: " + D.ToString());

                        prefix = str.Substring(C, D - C);

                        cq_mainpfx = cq;
                        itu_mainpfx = itu;

                        int startAt = 0;
                        int endAt = 0;

                        // Tjek for paranteser i præfix
                        if (prefix.Contains("("))
                        {
                            startAt = prefix.IndexOf("(") + 1;
                            endAt = prefix.IndexOf(")") - startAt;

                            // A CQ zone in parentheses replaces the country's default, zero-padded
                            // to two digits, so '(5)' becomes '05'. An ITU zone in square brackets
                            // is handled the same way.
                            cq_mainpfx = prefix.Substring(startAt, endAt).PadLeft(2, '0');
                        }
                        if (prefix.Contains("["))
                        {
                            startAt = prefix.IndexOf("[") + 1;
                            endAt = prefix.IndexOf("]") - startAt;
                            itu_mainpfx = prefix.Substring(startAt, endAt).PadLeft(2, '0');
                        }

                        // Fjern paranteser og betegnelser i bunden af præfix
                        if (prefix.EndsWith(")"))
                        {
                            prefix = prefix.Substring(0, prefix.IndexOf("("));
                        }
                        if (prefix.EndsWith("]"))
                        {
                            prefix = prefix.Substring(0, prefix.IndexOf("["));
                        }
                        // Repeating both checks removes both suffixes whichever comes last:
                        // 'AB(5)[7]' loses '[7]' above and '(5)' here.
                        if (prefix.EndsWith(")"))
                        {
                            prefix = prefix.Substring(0, prefix.IndexOf("("));
                        }
                        if (prefix.EndsWith("]"))
                        {
                            prefix = prefix.Substring(0, prefix.IndexOf("["));
                        }

                        // Fjern '=' i starten af præfix (hvis præfix er udtrykt som exception i cty.dat)
                        if (prefix.StartsWith("="))
                        {
                            prefix = prefix.Substring(1);
                        }

                        C = D + 1;
                        Debug.WriteLine("C: " + C.ToString());

                        // An overlong prefix is only reported; PadRight does not shorten it, so it
                        // is stored at full length.
                        if (prefix.Length > sizeOfField)
                        {
                            MessageBox.Show(this, "præfix: " + prefix + " > " + sizeOfField + " tegn");
                        }

                        prefix = prefix.PadRight(sizeOfField, 'å');
                        refPrefix = new RefPrefix(land.MainPrefix, prefix, itu_mainpfx, cq_mainpfx);
                        refPrefix.DebugPrint();

                        m_refPrefixes.Add(refPrefix);
                    }
                }
                while (!str.EndsWith(";"));
            }
            streamReader.Close();


            // Order matters: the padding must still be present while sorting so the ordering above
            // holds, and it is trimmed before both files are written so they hold bare prefixes.
            this.BubleSortTblRefPfx();
            this.RemoveLilleAA();
            this.SkrivLandeFil();
            this.SkrivRefPrefixesFil();


            this.buttonLuk.Enabled = true;
            this.buttonImporter.Enabled = true;

            Thread.Sleep(500);
        }

        private void BubleSortTblRefPfx()
        {
            this.labelCheckSortPrefix.Text = "Ö";
            this.labelCheckSortPrefix.Update();

            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = m_refPrefixes.GetAntal();
            this.progressBar1.Value = 0;

            m_refPrefixes.RefPrefixList.Sort();
        }

        private void RemoveLilleAA()
        {
            this.progressBar1.Value = 0;
            string aa = "å";

            char[] charAA = aa.ToCharArray();
            foreach (RefPrefix prefix in m_refPrefixes.RefPrefixList)
            {
                this.progressBar1.Value++;
                // TrimEnd removes only trailing 'å', so the padding added during the import goes
                // away while any 'å' inside a prefix stays.
                prefix.SubPrefix = prefix.SubPrefix.TrimEnd(charAA);
            }
        }

        private void SkrivLandeFil()
        {
            this.labelCheckGemLande.Text = "Ö";
            this.labelCheckGemLande.Update();

            m_lande.Serialize();
        }

        private void SkrivRefPrefixesFil()
        {
            this.labelCheckGemRefPrefix.Text = "Ö";
            this.labelCheckGemRefPrefix.Update();

            m_refPrefixes.Serialize();
        }

        // Forms code
        private void buttonLuk_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the open dialog defaults to 'cty.dat' with a .dat filter, the four
        /// marker labels use the Symbol font, and buttonLuk is the form's CancelButton, so Escape
        /// closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImporterCtyDat));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonImporter = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonGennemse = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFilnavn = new System.Windows.Forms.TextBox();
            this.labelCheckIndlæs = new System.Windows.Forms.Label();
            this.labelCheckSortPrefix = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCheckGemRefPrefix = new System.Windows.Forms.Label();
            this.labelCheckGemLande = new System.Windows.Forms.Label();
            this.buttonLuk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "dat";
            this.openFileDialog1.FileName = "cty.dat";
            this.openFileDialog1.Filter = "Cty.dat|*.dat|Alle filer|*.*";
            // 
            // buttonImporter
            // 
            this.buttonImporter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImporter.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonImporter.Location = new System.Drawing.Point(181, 186);
            this.buttonImporter.Name = "buttonImporter";
            this.buttonImporter.Size = new System.Drawing.Size(75, 23);
            this.buttonImporter.TabIndex = 0;
            this.buttonImporter.Text = "&Importer";
            this.buttonImporter.UseVisualStyleBackColor = true;
            this.buttonImporter.Click += new System.EventHandler(this.buttonImporter_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(12, 157);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(325, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Indlæser fil";
            // 
            // buttonGennemse
            // 
            this.buttonGennemse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGennemse.Location = new System.Drawing.Point(262, 12);
            this.buttonGennemse.Name = "buttonGennemse";
            this.buttonGennemse.Size = new System.Drawing.Size(75, 23);
            this.buttonGennemse.TabIndex = 0;
            this.buttonGennemse.Text = "&Gennemse...";
            this.buttonGennemse.UseVisualStyleBackColor = true;
            this.buttonGennemse.Click += new System.EventHandler(this.buttonGennemse_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Sorterer præfixliste";
            // 
            // textBoxFilnavn
            // 
            this.textBoxFilnavn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilnavn.Location = new System.Drawing.Point(12, 12);
            this.textBoxFilnavn.Name = "textBoxFilnavn";
            this.textBoxFilnavn.Size = new System.Drawing.Size(244, 20);
            this.textBoxFilnavn.TabIndex = 3;
            // 
            // labelCheckIndlæs
            // 
            this.labelCheckIndlæs.AutoSize = true;
            this.labelCheckIndlæs.Font = new System.Drawing.Font("Symbol", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelCheckIndlæs.Location = new System.Drawing.Point(8, 34);
            this.labelCheckIndlæs.Name = "labelCheckIndlæs";
            this.labelCheckIndlæs.Size = new System.Drawing.Size(22, 23);
            this.labelCheckIndlæs.TabIndex = 2;
            this.labelCheckIndlæs.Text = "Ö";
            // 
            // labelCheckSortPrefix
            // 
            this.labelCheckSortPrefix.AutoSize = true;
            this.labelCheckSortPrefix.Font = new System.Drawing.Font("Symbol", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelCheckSortPrefix.Location = new System.Drawing.Point(8, 64);
            this.labelCheckSortPrefix.Name = "labelCheckSortPrefix";
            this.labelCheckSortPrefix.Size = new System.Drawing.Size(22, 23);
            this.labelCheckSortPrefix.TabIndex = 2;
            this.labelCheckSortPrefix.Text = "Ö";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Gemmer præfixliste";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Gemmer landeliste";
            // 
            // labelCheckGemRefPrefix
            // 
            this.labelCheckGemRefPrefix.AutoSize = true;
            this.labelCheckGemRefPrefix.Font = new System.Drawing.Font("Symbol", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelCheckGemRefPrefix.Location = new System.Drawing.Point(8, 94);
            this.labelCheckGemRefPrefix.Name = "labelCheckGemRefPrefix";
            this.labelCheckGemRefPrefix.Size = new System.Drawing.Size(22, 23);
            this.labelCheckGemRefPrefix.TabIndex = 2;
            this.labelCheckGemRefPrefix.Text = "Ö";
            // 
            // labelCheckGemLande
            // 
            this.labelCheckGemLande.AutoSize = true;
            this.labelCheckGemLande.Font = new System.Drawing.Font("Symbol", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelCheckGemLande.Location = new System.Drawing.Point(8, 124);
            this.labelCheckGemLande.Name = "labelCheckGemLande";
            this.labelCheckGemLande.Size = new System.Drawing.Size(22, 23);
            this.labelCheckGemLande.TabIndex = 2;
            this.labelCheckGemLande.Text = "Ö";
            // 
            // buttonLuk
            // 
            this.buttonLuk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLuk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonLuk.Location = new System.Drawing.Point(262, 186);
            this.buttonLuk.Name = "buttonLuk";
            this.buttonLuk.Size = new System.Drawing.Size(75, 23);
            this.buttonLuk.TabIndex = 0;
            this.buttonLuk.Text = "&Luk";
            this.buttonLuk.UseVisualStyleBackColor = true;
            this.buttonLuk.Click += new System.EventHandler(this.buttonLuk_Click);
            // 
            // FormImporterCtyDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonLuk;
            this.ClientSize = new System.Drawing.Size(349, 220);
            this.Controls.Add(this.textBoxFilnavn);
            this.Controls.Add(this.labelCheckGemLande);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelCheckGemRefPrefix);
            this.Controls.Add(this.labelCheckSortPrefix);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelCheckIndlæs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonGennemse);
            this.Controls.Add(this.buttonLuk);
            this.Controls.Add(this.buttonImporter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(357, 254);
            this.Name = "FormImporterCtyDat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Importer cty.dat";
            this.Load += new System.EventHandler(this.FormImporterCtyDat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
