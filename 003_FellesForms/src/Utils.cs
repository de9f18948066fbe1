/*
 * Replaces a form's title with the application's product name, followed by " - v. " and the
 * product version.
 */
using System.Windows.Forms;

namespace FellesForms
{
    public static class Utils
    {
        public static void AddRevisionToCaption(object sender, System.Windows.Forms.Form form)
        {
            form.Text = Application.ProductName + " - v. " + Application.ProductVersion;
        }
    }
}
