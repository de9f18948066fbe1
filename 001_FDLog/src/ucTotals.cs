/*
 * Shows the log's score table, with one row for each band and mode group followed by a summary row
 * for all bands.
 */
using System.Windows.Forms;
using Hamradio.Enums;
using FDLog.Entities;
using FDLog.Interfaces;

namespace FDLog
{
    public partial class ucTotals : UserControl
    {
        public ucTotals()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Viser totalerne bånd for bånd og modegruppe for modegruppe, til sidst alle bånd
        /// </summary>
        public void VisTotaler(ILogTotaler logTotaler)
        {
            // BeginUpdate and EndUpdate stop repainting while rows are rebuilt, and Clear also
            // removes the designer's sample row.
            listViewTotals.BeginUpdate();
            listViewTotals.Items.Clear();
            foreach (BandType band in BandList.bandTypeList)
            {
                foreach (ModeGroup modeGroup in System.Enum.GetValues(typeof(ModeGroup)))
                {
                    int multipliers = logTotaler.GetBandModeMultipliers(band, modeGroup);
                    int points = logTotaler.GetBandModePoints(band, modeGroup);
                    // The row total is points times multipliers: for example, 12 points and 3
                    // multipliers give 36.
                    listViewTotals.Items.Add(new ListViewItem(new string[] {
                        IO.Utils.GetBandTekst(band), modeGroup.ToString(), multipliers.ToString(), points.ToString(), (points * multipliers).ToString() }));
                }
            }
            // The summary row takes its total from GetTotalSum rather than multiplying the two
            // all-band figures.
            listViewTotals.Items.Add(new ListViewItem(new string[] {
                "Alle", "",
                logTotaler.GetAllBandsTotalMultipliers().ToString(),
                logTotaler.GetAllBandsTotalPoints().ToString(),
                logTotaler.GetTotalSum().ToString() }));
            listViewTotals.EndUpdate();
        }
    }
}
