/*
 * Shows the busy cursor while a long task runs in the UI thread. Creating it sets the wait cursor;
 * Windows Forms puts the normal cursor back when the thread returns to its message loop.
 */
using System.Windows.Forms;

namespace Felles
{
    public class WaitCursor
    {
        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }
    }
}
