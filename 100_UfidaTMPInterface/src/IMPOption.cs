using System;
using System.Collections.Generic;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.AA.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// 供应链选项接口
    /// </summary>
    public interface IMPOption
    {
        /// <summary>
        /// 获取参数：是否采购发票制单是否模拟估价
        /// </summary>
        /// <returns>如果模拟估价返回true, 否则返回false</returns>
        bool IsAccrualByPurchaseBill();

        /// <summary>
        /// 获取参数：是否销售发票制单是否模拟估价
        /// </summary>
        /// <returns>如果模拟估价返回true,否则返回false</returns>
        bool IsAccrualBySaleBill();

        /// <summary>
        /// 取得系统信息
        /// </summary>
        /// <param name="property">参数</param>
        /// <returns>参数值</returns>
        AccInformationDTO GetProperty(string sysId, string property);


        /// <summary>
        /// 取得系统启用日期
        /// </summary>
        /// <returns>返回系统启用日期</returns>
        DateTime GetSystemBeginDateTime();

        /// <summary>
        /// 存货期初未录入不允许结转
        /// </summary>
        /// <returns>如果系统启用不包含存货且不允许期初存货未录入则返回true, 否则返回false</returns>
        bool IsAccountCarryForward();

        /// <summary>
        /// 取得主体账套类型
        /// </summary>
        /// <returns>返回主体账套类型：帐本,帐套,账套规则</returns>
        string GetAccType();

        /// <summary>
        /// 获取数量小数位数
        /// </summary>
        int GetQuantityDecimalDigits();

        /// <summary>
        /// 获取单价小数位数
        /// </summary>
        int GetUnitPriceDecimalDigits();

        /// <summary>
        /// 获取开票单价小数位数
        /// </summary>
        int GetInvoiceDecimalDigits();

        /// <summary>
        /// 获取估价辅币折本币汇率小数位数
        /// </summary>
        int GetExchangeRateDecimalDigits();

        /// <summary>
        /// 获取换算率小数位数
        /// </summary>
        int GetEquationFactorDecimalDigits();

        /// <summary>
        /// 取得账簿无成本开始日期
        /// </summary>
        /// <returns>返回账簿无成本开始日期</returns>
        DateTime GetNoCostFirstDate();

        /// <summary>
        /// 取得账簿无成本结束日期
        /// </summary>
        /// <returns>返回账簿无成本结束日期</returns>
        DateTime GetNoCostLastDate();

        /// <summary>
        /// 获取多币种核算标志
        /// </summary>
        bool GetMultiCurrency();

        /// <summary>
        /// 获取本位币
        /// </summary>
        CurrencyDTO GetNativeCurrency();

        /// <summary>
        /// 获取用户ID
        /// </summary>
        /// <returns>返回用户ID</returns>
        string GetUserID();

        /// <summary>
        /// 获取用户名
        /// </summary>
        /// <returns>返回用户名</returns>
        string GetUserName();

        /// <summary>
        /// 获取辅计量启用标志
        /// </summary>
        /// <returns></returns>
        bool IsMultiUnit();

        /// <summary>
        /// 取得发料超领控制
        /// </summary>
        /// <returns></returns>
        bool IsMaterialDrawExceedPlan();

        /// <summary>
        /// 取得发料控制类型
        /// </summary>
        /// <returns></returns>
        string MaterialDrawControlType();

        /// <summary>
        /// 验证最高单价密码是否正确
        /// </summary>
        bool VerfiyHighestPricePassWord(string password);

        /// <summary>
        /// 验证必须输入特征项
        /// </summary>
        /// <returns>返回特征项编码列表</returns>
        List<string> GetMustInputFreeItems();

        /// <summary>
        /// 检查指定单据是否要求审核
        /// </summary>
        /// <param name="voucherType">要检查的单据</param>
        bool NeedAudit(VoucherTypeDTO voucherType);
    }
}
