/*
 * Declares conversion between the log and Cabrillo text: build the full export, import contacts,
 * format one contact.
 */
using System.Collections.Generic;
using System.Text;

namespace FDLog.Interfaces
{
    public interface ICabrillo
    {
        StringBuilder StyrDanCabrillo();
        List<IQSO> Import(string cabrillo);
        string QsoToCabrillo(IQSO qso);
    }
}
