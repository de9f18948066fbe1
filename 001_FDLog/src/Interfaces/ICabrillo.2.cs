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
