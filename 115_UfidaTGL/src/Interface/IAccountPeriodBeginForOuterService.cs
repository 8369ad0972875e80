using System.Collections;
using System.Collections.Generic;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.AA.FI.FAP.DTO;
using Ufida.T.AA.FI.DTO;
using Ufida.T.CodingRuleObj.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.SR.SmartReport.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.AccountPeriodBegin;
using Ufida.T.GL.DTO.TrailBalance;

namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for IAccountPeriodBeginForOuterService
    /// </summary>
    public interface IAccountPeriodBeginForOuterService :
        IPrintCount<AccountPeriodBeginDTO>,
        IEntityFindService<AccountPeriodBeginDTO>,
        IEntityService<AccountPeriodBeginDTO>
    {
        /// <summary>
        /// 新建期初dto
        /// </summary>
        AccountPeriodBeginDTO GetInstance();
        /// <summary>
        /// 保存期初
        /// </summary>
        /// <param name="accountPeriodBeginDTO">单个期初信息</param>
        void SaveAccountPeriodBegin(AccountPeriodBeginDTO accountPeriodBeginDTO);
        /// <summary>
        /// 保存期初-多个
        /// </summary>
        /// <param name="accountPeriodBeginList">多个期初信息</param>
        Dictionary<string, string> SaveAccountPeriodBeginList(IList<AccountPeriodBeginDTO> accountPeriodBeginList);
    }
}
