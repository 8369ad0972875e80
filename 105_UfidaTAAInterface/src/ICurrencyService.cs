//------------------------------------------------------------------------------
//
// This file was created by Resource code generation tool.
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
//
// Generate DateTime: 2017/08/30 16:41:50

using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;


namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 币种
    /// </summary>
    public interface ICurrencyService : IEntityService<CurrencyDTO>, IPrintCount <CurrencyDTO>, IEntityFindService<CurrencyDTO>
    {
        /// <summary>
        /// 获取当前期间年度
        /// </summary>
        /// <returns></returns>
        int GetCurrentPeriodYear ();

        /// <summary>
        ///初始化实体.
        ///</summary>
        /// <returns>返回初始化后的实体</returns>
        CurrencyDTO GetInstance ();

        /// <summary>
        /// 批量 删除
        /// </summary>
        /// <param name="currencyIds"></param>
        void Deletes (IList <Object > currencyIds);

        /// <summary>
        /// 获取本位币
        /// </summary>
        /// <returns></returns>
        CurrencyDTO GetNative();
        
        /// <summary>
        /// Checks the given currency DTO and returns the result as a bool; the other members of
        /// this interface give no rule for what makes a currency pass.
        /// </summary>
        bool CheckCurrency(CurrencyDTO currencyDto);
        /// <summary>
        /// 查找列表
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList (string whereOql);

        /// <summary>
        /// 查找列表
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        UFTable FindTable (string whereOql);
        
        /// <summary>
        /// 查找分页记录
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="totalPage"></param>
        /// <param name="whereOql"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        UFTable FindPage(out Int32 totalCount, out Int32 totalPage, string whereOql, Int32 currentPage, Int32 pageSize);
        
        /// <summary>
        /// 获取分页中的字段
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="selectFields"></param>
        /// <param name="totalPage"></param>
        /// <param name="whereOql"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        UFTable FindFieldPage(out Int32 totalCount, out Int32 totalPage, string selectFields, string whereOql, Int32 currentPage, Int32 pageSize);

        /// <summary>
        /// 获取本位币汇率
        /// </summary>
        /// <param name="idCurrency"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        decimal? GetExchangeRate(object idCurrency, DateTime date);
        /// <summary>
        /// 获取日汇率
        /// </summary>
        /// <param name="CurrencyId"></param>
        /// <param name="accountyear"></param>
        /// <param name="Month"></param>
        /// <returns></returns>
        IList GetDayExChangeRateDTOsByMonth(object CurrencyId, string accountyear, string Month);
        /// <summary>
        /// 获取月汇率
        /// </summary>
        /// <param name="CurrencyId"></param>
        /// <param name="accountyear"></param>
        /// <returns></returns>
        IList GetMonthExChangeRateDTOs(string CurrencyId, string accountyear);
        /// <summary>
        /// Takes no arguments and returns nothing, so any refresh of enumeration items happens only
        /// as a side effect inside the implementation.
        /// </summary>
        void UpdateEnumItems();
    }
}
