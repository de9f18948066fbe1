/*
 * Saves and restores a form's location and size as XML, in one file per window title under a
 * shared directory. The Load event builds the file path from the title and reads the file.
 * FormClosing writes the current bounds back. Both steps take a static lock and swallow every
 * error. Placering is the serialized record and holds only a Point and a Size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace FellesForms
{
    public class FormPosition : Form
    {
        private string filename = string.Empty;
        /// <summary>
        /// The default directory is a Windows subfolder of the application's common data path.
        /// SetDirectory must be called before Load to take effect.
        /// </summary>
        private string directory = Application.CommonAppDataPath + "\\Windows";
        private IContainer components = null;

        public FormPosition()
        {
            InitializeComponent();
        }

        public string GetFileName()
        {
            return filename;
        }

        public string GetDirectory()
        {
            return directory;
        }

        public void SetDirectory(string directory)
        {
            this.directory = directory;
        }

        /// <summary>
        /// The lock is static, so every FormPosition in the process shares it and file reads and
        /// writes never overlap.
        /// </summary>
        private static readonly object lockobject = new Object();

        public virtual void FormPos_Load(object sender, EventArgs e)
        {
            // The title at load time picks the file. A form titled Callsign uses
            // directory\Callsign.xml, and forms with the same title share one file.
            filename = this.directory + "\\" + ((Form)sender).Text + ".xml";
            LoadPosition();
        }

        public virtual void FormPos_FormClosing(object sender, FormClosingEventArgs e)
        {
            SavePosition();
        }

        private void LoadPosition()
        {
            // A missing or unreadable file is ignored, so the form keeps its designer bounds.
            try
            {
                lock (lockobject)
                {
                    FileStream fs = new FileStream(filename, FileMode.Open);
                    XmlSerializer xmlS = new XmlSerializer(typeof(Placering));
                    Placering r = (Placering)xmlS.Deserialize(fs);
                    fs.Close();
                    this.Location = r.Location;
                    this.Size = r.Size;
                }
            }
            catch
            {
            }
        }

        private void SavePosition()
        {
            try
            {
                // Minimized or maximized bounds are never stored, so the last normal-state bounds
                // stay in the file.
                if (this.WindowState != FormWindowState.Normal)
                    return;

                lock (lockobject)
                {
                    if (!Directory.Exists(this.directory))
                        Directory.CreateDirectory(this.directory);
                    FileStream fs = new FileStream(filename, FileMode.OpenOrCreate);
                    XmlSerializer xmlS = new XmlSerializer(typeof(Placering));
                    Placering r = new Placering();

                    r.Location = Location;
                    r.Size = Size;
                    xmlS.Serialize(fs, r);
                    fs.Flush();
                    // OpenOrCreate keeps an existing file's length, so this truncates leftover
                    // bytes from a longer earlier write.
                    fs.SetLength(fs.Position);
                    fs.Close();
                }
            }
            catch
            {
            }
        }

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
            this.SuspendLayout();
            // 
            // FormPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FormPos";
            this.Text = "FormPos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPos_FormClosing);
            this.Load += new System.EventHandler(this.FormPos_Load);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Public parameterless constructor and public read-write properties let XmlSerializer
    /// round-trip this type.
    /// </summary>
    public class Placering
    {
        public Placering()
        {
        }

        public Point Location
        {
            get;
            set;
        }

        public Size Size
        {
            get;
            set;
        }

        public override string ToString()
        {
            return String.Format("{0}, {1}", Location, Size);
        }
    }
}
