/*
 * Keeps the print-choice check boxes in step: an all box sits over a bands box and a modes box,
 * and each of those sits over its own items. Every box has AutoCheck off, so each click handler
 * flips its own box and then either pushes the new state down to the boxes below or recomputes the
 * boxes above from their items. Setting Checked in code does not raise Click, so these cascades
 * never call back into the handlers. GetPrintValg reads the current state of all ten boxes.
 */
using System;
using System.Windows.Forms;
using FDLog.Entities;

namespace FDLog
{
    public partial class ucValg : UserControl
    {
        public ucValg()
        {
            InitializeComponent();
        }

        private void checkBoxAll_Click(object sender, EventArgs e)
        {
            // AutoCheck is off, so the box is flipped here by hand; the new value then fills both
            // group boxes and every band and mode item.
            checkBoxAll.Checked = !checkBoxAll.Checked;
            checkBoxBands.Checked = checkBoxAll.Checked;
            SetBoxBands(checkBoxAll.Checked);
            checkBoxModes.Checked = checkBoxAll.Checked;
            SetBoxModes(checkBoxAll.Checked);
        }

        private void TestBoxAll()
        {
            // All is checked only while both group boxes are, and it reads just those two, so they
            // must be up to date before this runs.
            checkBoxAll.Checked = checkBoxBands.Checked && checkBoxModes.Checked;
        }

        private void checkBoxBands_Click(object sender, EventArgs e)
        {
            checkBoxBands.Checked = !checkBoxBands.Checked;
            // Only the group box feeds TestBoxAll, so calling it before SetBoxBands gives the same
            // result as calling it after.
            TestBoxAll();
            SetBoxBands(checkBoxBands.Checked);
        }

        private void SetBoxBands(bool check)
        {
            checkBox80m.Checked = check;
            checkBox40m.Checked = check;
            checkBox20m.Checked = check;
            checkBox15m.Checked = check;
            checkBox10m.Checked = check;
        }

        private void TestBoxBands()
        {
            // Example: unticking 40m clears Bands, and TestBoxAll then clears All; ticking 40m
            // again restores both only if the other four bands are still ticked.
            checkBoxBands.Checked = checkBox80m.Checked &&
                checkBox40m.Checked && checkBox20m.Checked &&
                checkBox15m.Checked && checkBox10m.Checked;
            TestBoxAll();
        }

        private void checkBox80m_Click(object sender, EventArgs e)
        {
            checkBox80m.Checked = !checkBox80m.Checked;
            TestBoxBands();
        }

        private void checkBox40m_Click(object sender, EventArgs e)
        {
            checkBox40m.Checked = !checkBox40m.Checked;
            TestBoxBands();
        }

        private void checkBox20m_Click(object sender, EventArgs e)
        {
            checkBox20m.Checked = !checkBox20m.Checked;
            TestBoxBands();
        }

        private void checkBox15m_Click(object sender, EventArgs e)
        {
            checkBox15m.Checked = !checkBox15m.Checked;
            TestBoxBands();
        }

        private void checkBox10m_Click(object sender, EventArgs e)
        {
            checkBox10m.Checked = !checkBox10m.Checked;
            TestBoxBands();
        }

        private void checkBoxModes_Click(object sender, EventArgs e)
        {
            checkBoxModes.Checked = !checkBoxModes.Checked;
            TestBoxAll();
            SetBoxModes(checkBoxModes.Checked);
        }

        private void SetBoxModes(bool check)
        {
            checkBoxSSB.Checked = check;
            checkBoxDIGI.Checked = check;
        }

        private void TestBoxModes()
        {
            // Same rule as for bands: Modes is checked only when SSB and DIGI both are, and All is
            // then recomputed.
            checkBoxModes.Checked = checkBoxDIGI.Checked && checkBoxSSB.Checked;
            TestBoxAll();
        }

        private void checkBoxSSB_Click(object sender, EventArgs e)
        {
            checkBoxSSB.Checked = !checkBoxSSB.Checked;
            TestBoxModes();
        }

        private void checkBoxDIGI_Click(object sender, EventArgs e)
        {
            checkBoxDIGI.Checked = !checkBoxDIGI.Checked;
            TestBoxModes();
        }

        public PrintValg GetPrintValg()
        {
            // The ten flags are passed by position: all, bands, the five bands from 80m to 10m,
            // modes, SSB, then DIGI, so reordering them here would swap their meanings.
            PrintValg p = new PrintValg(
                checkBoxAll.Checked,
                checkBoxBands.Checked,
                checkBox80m.Checked,
                checkBox40m.Checked,
                checkBox20m.Checked,
                checkBox15m.Checked,
                checkBox10m.Checked,
                checkBoxModes.Checked,
                checkBoxSSB.Checked,
                checkBoxDIGI.Checked);
            return p;
        }
    }
}
