using System.Collections.Generic;
using Ufida.T.EAP.Domains.Services;

namespace Ufida.T.EAP.Print.Interface
{
    /// <summary>
    /// Callback contract that lets other modules react after the print button is pressed.
    /// </summary>
    public interface IPrintDomianEventService
    {

        /// <summary>
        /// 打印回调service
        /// </summary>
        /// <param name="voucherName"></param>
        /// <param name="copies"></param>
        /// <param name="dtoList"></param>
        void AfterClickPrintBtn(string voucherName, int copies, IList<Ufida.T.EAP.Domains.DTO> dtoList);
    }
}
