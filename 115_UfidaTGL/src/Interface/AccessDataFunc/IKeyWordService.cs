using System.Collections.Generic;
using Ufida.T.SM.AuxAccounting.DTO;
using Ufida.T.GL.DTO.AccessDataFunc;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.PeriodSetting.DTO;

namespace Ufida.T.GL.Interface.AccessDataFunc
{
    /// <summary>
    /// 取数函数密文接口
    /// </summary>
    public interface IKeyWordService
    {
        /// <summary>
        /// 关键字更新
        /// </summary>
        /// <param name="auxAccountList"></param>
        void Update(IList<AuxiliaryAccountingDTO> auxAccountList);
    }
}
