using System.Windows.Forms;

namespace FDLog
{
    public partial class ucTotals : UserControl
    {
        public ucTotals()
        {
            InitializeComponent();
        }
    }
}
