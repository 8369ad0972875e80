using System;
using System.Data;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO.MB;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;
using Ufida.T.AA.DTO;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBBaseInfo 接口定义
    /// </summary>
    public interface IMBBaseInfo
    {
        //获取结算方式
        ReturnSettleStyleInfo GetSettleStyle(string Param);

        //获取银行账号
        ReturnBankAccountInfo GetBankAccount(string Param);

        //获取省份
        ReturnDistrictInfo GetDistrict();

        //根据父ID获取区域信息
        DataTable GetRegionByIdParentId(object IdParent);
    }

    /// <summary>
    /// IMBCurrency 接口定义
    /// </summary>
    public interface IMBCurrency
    {
        //获取币种信息
        Dictionary<string, object> GetCurrencyInfo(string Param);

        //获取币种本位币及汇率信息
        Dictionary<string, object> GetNative(DateTime VoucherDate);
    }
}
