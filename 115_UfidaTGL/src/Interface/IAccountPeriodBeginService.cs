using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.AA.FI.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.AccountPeriodBegin;
using Ufida.T.GL.DTO.TrailBalance;
using Ufida.T.EAP.Data;


namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// Summary description for IAccountPeriodBeginService
    /// </summary>
    public interface IAccountPeriodBeginService :
        IPrintCount<AccountPeriodBeginDTO>,
        IEntityFindService<AccountPeriodBeginDTO>,
        IEntityService<AccountPeriodBeginDTO>
    {
        #region 总账期初数

        #region 保存、校验

        /// <summary>
        /// 保存期初
        /// </summary>
        /// <param name="accountPeriodBeginList">多个期初信息</param>
        Dictionary<string, string> SaveAccountPeriodBeginList(IList<AccountPeriodBeginDTO> accountPeriodBeginList);

        /// <summary>
        /// 保存期初
        /// </summary>
        /// <param name="accountPeriodBeginDTO">单个期初信息</param>
        void SaveAccountPeriodBegin(AccountPeriodBeginDTO accountPeriodBeginDTO);

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        bool ValidateUpdate();

        /// <summary>
        /// 指定期间是否已经覆盖过科目期初
        /// </summary>
        /// <param name="period">期间</param>
        /// <returns>True表示已经覆盖过科目期初,False表示没有被覆盖过科目期初</returns>
        bool IsOverwriteAccountBegin(PeriodDTO period);

        /// <summary>
        /// 判断科目是否被核销
        /// </summary>
        /// <param name="idAccountList">科目id列表</param>
        /// <returns>True表示已被核销，False表示未被核销</returns>
        bool IsWriteOffedAccountBegin(IList<Object> idAccountList);
        /// <summary>
        /// Single-account overload of the list check above. True means the opening balance of this
        /// account has been written off.
        /// </summary>
        bool IsWriteOffedAccountBegin(Object idAccount);

        /// <summary>
        /// 判断科目期初是否存在
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        bool IsExistsAccountBegin(PeriodDTO period);

        /// <summary>
        /// 覆盖科目期初
        /// </summary>
        void OverWriteAccountBegin(IList<AccountPeriodBeginDTO> accountPeriodBeginList);

        /// <summary>
        /// 查询总账期初检查结果
        /// </summary>
        /// <returns></returns>
        UFTable ShowCheckInfoList();

        /// <summary>
        /// 查询所有科目期初
        /// </summary>
        /// <returns>IList</returns>
        Dictionary<Object, AccountPeriodBeginDTO> GetAllPeriodBegin();

        /// <summary>
        /// 查询所有辅助核算科目余额
        /// </summary>
        /// <returns></returns>
        Dictionary<Object, IList> GetAllPeriodBeginAux();

        /// <summary>
        /// 查询所有辅助核算余额明细
        /// </summary>
        /// <returns></returns>
        Dictionary<Object, IList> GetAllPeriodBeginAuxDetail();

        /// <summary>
        /// 科目与科目辅助余额校验
        /// </summary>
        /// <param name="periodBeginDic">科目期初ilst</param>
        /// <param name="auxPeriodBeginDic">科目辅助期初余额ilst</param>
        /// <returns>false:校验不通过 true:校验通过</returns>
        bool PeriodBeginAndBanlaceChecking(Dictionary<Object, AccountPeriodBeginDTO> periodBeginDic,
            Dictionary<Object, IList> auxPeriodBeginDic);

        /// <summary>
        /// 科目辅助期初余额与科目辅助期初余额明细校验
        /// </summary>
        /// <param name="periodBeginDic">科目期初ilst</param>
        /// <param name="auxPeriodBeginDic">科目辅助期初余额ilst</param>
        /// <param name="auxPeriodBeginDetailDic">辅助明细期初ilst</param>
        /// <returns></returns>
        bool AuxAccPeriodBeginAndAuxAccPeriodBeginDetailChecking(Dictionary<Object, AccountPeriodBeginDTO> periodBeginDic,
            Dictionary<Object, IList> auxPeriodBeginDic, Dictionary<Object, IList> auxPeriodBeginDetailDic);

        /// <summary>
        /// 科目期初与科目辅助期初余额校验
        /// </summary>
        /// <param name="periodBeginDic">科目期初ilst</param>
        /// <param name="auxPeriodBeginDic">科目辅助期初余额ilst</param>
        /// <returns>false:校验不通过 true:校验通过</returns>
        bool AccountPeriodBeginAndAuxAccPeriodBeginChecking(Dictionary<Object, AccountPeriodBeginDTO> periodBeginDic,
            Dictionary<Object, IList> auxPeriodBeginDic);

        /// <summary>
        /// 查询科目期初余额
        /// </summary>
        /// <returns></returns>
        IList<AccountPeriodBeginDTO> SearchAccountPeriodBegin();

        /// <summary>
        /// 按账套会计年度（期间）加载（不查model中成员）
        /// </summary>
        /// <param name="accountYear">期间年，为0时按账套单位加载数据</param>
        /// <param name="level">取几级科目</param>
        /// <returns>账套年度期初（期间）未全部加载AccountPeriodBeginDTO列表</returns>
        IList<AccountPeriodBeginDTO> LoadAccountPeriodBegin(int accountYear, int level);

        /// <summary>
        /// 根据期初Id查询科目期初
        /// </summary>
        /// <param name="idAccountPeriodBeginDTO">期初Id</param>
        /// <param name="level">科目级次</param>
        AccountPeriodBeginDTO FindAccountPeriodBeginByID(Object idAccountPeriodBeginDTO, int level);

        /// <summary>
        /// 根据科目查询科目期初
        /// </summary>
        /// <param name="idAccountDTO">科目Id</param>
        AccountPeriodBeginDTO FindAccountPeriodBeginByAccountID(Object idAccountDTO);

        /// <summary>
        /// 根据账套科目及年度获取期初记录
        /// </summary>
        /// <param name="idAccountDTO"></param>
        /// <param name="PeriodBeginCode"></param>
        /// <returns></returns>
        AccountPeriodBeginDTO FindAccountPeriodBeginByAccountID(object idAccountDTO,string PeriodBeginCode);

        /// <summary>
        /// 根据科目期初Id查询科目辅助期初余额
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">每页页数</param>
        /// <param name="withDetail">辅助余额中明细是否需要查询</param>
        List<AccountAuxPeriodBeginDTO> FindAuxPeriodBeginListByIdAccountPeriodBegin(AccountDTO accountDTO, Object id, int beginIndex, int pageSize, bool withDetail);

        /// <summary>
        /// 根据科目期初Id查询科目辅助期初余额
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="withDetail">辅助余额中明细是否需要查询</param>
        List<AccountAuxPeriodBeginDTO> FindAuxPeriodBeginListByIdAccountPeriodBegin(AccountDTO accountDTO, Object id, bool withDetail);

        /// <summary>
        /// 根据科目Id查询科目辅助期初余额
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">每页页数</param>
        /// <param name="withDetail">辅助余额中明细是否需要查询</param>
        List<AccountAuxPeriodBeginDTO> FindAuxPeriodBeginListByIdAccount(AccountDTO accountDTO, Object id, int beginIndex, int pageSize, bool withDetail);

        /// <summary>
        /// 根据科目Id查询科目辅助期初余额
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="withDetail">辅助余额中明细是否需要查询</param>
        List<AccountAuxPeriodBeginDTO> FindAuxPeriodBeginListByIdAccount(AccountDTO accountDTO, Object id, bool withDetail, bool needSearch);

        /// <summary>
        /// 根据科目期初Id查询科目辅助期初余额明细
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">每页页数</param>
        List<AccountAuxPeriodBeginDetailDTO> FindAuxPeriodBeginDetailListByIdAccountPeriodBegin(AccountDTO accountDTO, Object id, int beginIndex, int pageSize);

        /// <summary>
        /// 根据科目期初Id查询科目辅助期初余额明细
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        List<AccountAuxPeriodBeginDetailDTO> FindAuxPeriodBeginDetailListByIdAccountPeriodBegin(AccountDTO accountDTO, Object id);
        
        /// <summary>
        /// 根据科目期初Id查询科目辅助期初余额明细（明细账）
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">每页页数</param>
        List<AccountAuxPeriodBeginDetailDTO> FindAuxPeriodBeginDetailListByIdAuxPeriodBegin(AccountDTO accountDTO, Object id, int beginIndex, int pageSize);

        /// <summary>
        /// 根据科目期初Id查询科目辅助期初余额明细（明细账）
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        List<AccountAuxPeriodBeginDetailDTO> FindAuxPeriodBeginDetailListByIdAuxPeriodBegin(AccountDTO accountDTO, Object id, bool needSearch);

        /// <summary>
        /// 根据科目Id查询科目辅助期初余额明细
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">每页页数</param>
        List<AccountAuxPeriodBeginDetailDTO> FindAuxPeriodBeginDetailListByIdAccount(AccountDTO accountDTO, Object id, int beginIndex, int pageSize);

        /// <summary>
        /// 根据科目Id查询科目辅助期初余额明细
        /// </summary>
        /// <param name="accountDTO">科目Id</param>
        /// <param name="id">科目期初Id</param>
        List<AccountAuxPeriodBeginDetailDTO> FindAuxPeriodBeginDetailListByIdAccount(AccountDTO accountDTO, Object id);

        /// <summary>
        /// 获取当前科目辅助核算余额表中合计行数据
        /// </summary>
        /// <param name="idAccountDTO">当前期初科目</param>
        /// <returns>合计行数据数组</returns>
        string[] GetAccountAuxPeriodBeginTotalData(Object idAccountDTO, bool isSearch);

        /// <summary>
        /// 获取当前科目辅助核算余额表中明细记录合计行数据
        /// </summary>
        /// <param name="idAccountDTO">当前期初科目</param>
        /// <returns></returns>
        string[] GetAccountAuxPeriodBeginDetailTotalData(string idDirection, Object idAccountDTO, Object idAuxPeriodBegin, bool isSearch);

        /// <summary>
        /// 是否存在从上年转入计算的数据
        /// </summary>
        bool HasFromPreYearAuxDetails(Object auxAccid);

        /// <summary>
        /// 指定科目是否启用核销以及上年核销
        /// </summary>
        /// <param name="idAccount">科目ID</param>
        bool IsFromPreYearAccountBegin(Object idAccount);

        /// <summary>
        /// 检查科目是否存在已核销的数据，没有则允许修改项目/往来单位/银行账户
        /// </summary>
        bool IsHasWriteOff(Object idAccount);
        
        /// <summary>
        /// 判断当前登录账套是否存在年初核销
        /// </summary>
        bool IsHasWriteOffYear();
        #endregion

        #region 页面各种菜单方法
        /// <summary>
        /// 期初余额-科目级-菜单 -- 余额清0
        /// </summary>
        /// <param name="idAccountDTO">科目ID</param>
        void ZeroClearing(string idAccountDTO);

        /// <summary>
        /// 期初余额-科目明细级-菜单 -- 余额清0
        /// </summary>
        /// <param name="idAccountDTO"></param>
        void ZeroClearingCurRow(string idAccountDTO);
        /// <summary>
        /// 期初余额汇总级菜单-科目汇总级-余额清0
        /// </summary>
        /// <param name="idAccountDTO">科目Id</param>
        void ZeroClearingAll2(string idAccountDTO);

        /// <summary>
        /// 期初余额汇总级菜单-明细级-余额清0
        /// </summary>
        /// <param name="idAccountDTO">科目Id</param>
        /// <param name="idAccountAuxPeriodBeginDTO">辅助核算期初ID（用来确定是哪一行）</param>
        void ZeroClearingAll3(string idAccountDTO, string idAccountAuxPeriodBeginDTO);

        /// <summary>
        /// 总账期初余额-余额清零
        /// </summary>
        void ZeroClearingAll();

        /// <summary>
        /// 定位到辅助核算科目
        /// </summary>
        /// <param name="accid">科目ID</param>
        /// <param name="AuxStr">辅助核息类别与辅助核算类别内容信息</param>
        /// <returns>进度条的值</returns>
        string LocateAuxPeriodBegin(string accid, string AuxStr);

        /// <summary>
        /// 定位到辅助核算科目明细
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="idauxperiodbegin"></param>
        /// <param name="AuxStr"></param>
        /// <returns></returns>
        string LocateAuxPeriodBeginDetail(string accid, string idauxperiodbegin, string AuxStr);

        /// <summary>
        /// 取得某年期初余额试算平衡表取得科目级次
        /// </summary>
        /// <param name="year">科目年份(会计年度范围内)</param>
        /// <param name="balanceDifference">科目期初借方差额总和(不一致科目期初借方差额总和)</param>
        /// <param name="amountDifference">科目期初贷方差额总和(不一致科目期初贷方差额总和)</param>
        /// <returns>TrailBalanceResultDTO列表</returns>
        IList<TrailBalanceResultDTO> PeriodBeginTrailBalance(int year, out decimal? balanceDifference, out decimal? amountDifference);

        #endregion

        #region 期初余额-辅助核算类型 -- 条件快捷查询
        /// <summary>
        /// 条件快捷查询，获取本分组下符合条件的记录
        /// </summary>
        /// <param name="accountDTO">科目DTO</param>
        /// <param name="idAccountPeriodBegin">科目期初Id标识</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">一页展示行数</param>
        /// <returns>获取本页记录集合</returns>
        IList<AccountAuxPeriodBeginDTO> SearchAccountAuxPeriodBegin(AccountDTO accountDTO, Object idAccountPeriodBegin, int beginIndex, int pageSize);

        /// <summary>
        /// 条件快捷查询，获取本分组下符合条件的记录
        /// </summary>
        /// <param name="accountDTO">科目DTO</param>
        /// <param name="idAccountAuxPeriodBegin">科目辅助期初标识</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">一页展示行数</param>
        /// <returns>获取本页记录集合</returns>
        IList<AccountAuxPeriodBeginDetailDTO> SearchAccountAuxPeriodBeginDetail(AccountDTO accountDTO, Object idAccountAuxPeriodBegin, int beginIndex, int pageSize);

        /// <summary>
        /// 条件快捷查询，获取本分组下符合条件的记录
        /// </summary>
        /// <param name="accountDTO">科目DTO</param>
        /// <param name="beginIndex">起始页</param>
        /// <param name="pageSize">一页展示行数</param>
        /// <returns>获取本页记录集合</returns>
        IList<AccountAuxPeriodBeginDetailDTO> SearchAccountAuxPeriodBeginDetail(AccountDTO accountDTO, int beginIndex, int pageSize);

        #endregion

        #region 期初余额-导入导出
        /// <summary>
        /// 导入科目期初
        /// </summary>
        /// <param name="accountPeriodBeginDTO">科目期初余额</param>
        void ImportAccountPeriodBegin(AccountPeriodBeginDTO accountPeriodBeginDTO);

        /// <summary>
        /// 导入科目辅助期初余额
        /// </summary>
        /// <param name="auxPeriodBeginDTO">科目辅助期初余额</param>
        void ImportAuxPeriodBegin(AccountAuxPeriodBeginDTO auxPeriodBeginDTO);

        /// <summary>
        /// 导入科目辅助期初余额明细
        /// </summary>
        /// <param name="auxPeriodBeginDetailDTO">科目辅助期初余额</param>
        void ImportAuxPeriodBeginDetail(AccountAuxPeriodBeginDetailDTO auxPeriodBeginDetailDTO);

        /// <summary>
        /// 导出科目期初
        /// </summary>
        /// <param name="year">会计期间</param>
        /// <returns>期初IList</returns>
        IList ExportAccountPeriodBegin(int year);

        /// <summary>
        /// 导出科目辅助期初
        /// </summary>
        /// <param name="year">会计期间</param>
        /// <returns>期初IList</returns>
        IList ExportAuxPeriodBegin(int year);

        /// <summary>
        /// 导出科目辅助期初明细
        /// </summary>
        /// <param name="year">会计期间</param>
        /// <returns>辅助期初明细IList</returns>
        IList ExportAuxPeriodBeginDetail(int year);
        #endregion
        /// <summary>
        /// 是否已录入科目期初
        /// </summary>
        /// <param name="idaccountDTO">科目</param>
        /// <returns></returns>   
        bool HasPeriodBegin(Object idaccountDTO);
        /// <summary>
        /// Takes the account ids packed into one string and returns, per id, whether auxiliary
        /// detail opening rows exist for it.
        /// </summary>
        Dictionary<object, bool> HasAccountAccPeriodBeginDetailDTO(string ids);
        /// <summary>
        /// Returns the timestamp of the record with the given id. typeCode selects which kind of
        /// opening record is read, so callers can compare it before an update.
        /// </summary>
        string GetDtoTsById(object id, int typeCode);

        #region 批量删除相关方法
        /// <summary>
        /// 获取该科目期初辅助核算余额的页码
        /// </summary>
        /// <param name="idAccountdto"></param>
        /// <returns></returns>
        int GetSequencenumberOfAccountAuxPeriodBeginDetail(Object idAccountdto);
        /// <summary>
        /// 获取该科目期初辅助核算余额明细的页码
        /// </summary>
        /// <param name="idAccountdto"></param>
        /// <returns></returns>
        int GetSequencenumberOfAccountAuxPeriodBegin(object idAccountdto);
        /// <summary>
        /// 科目期初：获取辅助核算余额总数
        /// </summary>
        /// <param name="idAccountdto"></param>
        /// <param name="isPCS"></param>
        /// <returns></returns>
        int GetTotalCountOfAccountAuxPeriodBegin(object idAccountdto,bool isPCS, bool isSearch);
        /// <summary>
        /// 科目期初：获取辅助核算明细余额总数
        /// </summary>
        /// <param name="idAccountdto"></param>
        /// <param name="idAuxPeriodBegin"></param>
        /// <param name="isShowAll"></param>
        /// <returns></returns>
        int GetTotalCountOfAccountAuxPeriodBeginDetail(object idAccountdto,object idAuxPeriodBegin, bool isShowAll,bool isSearch);
        #endregion

        /// <summary>
        /// 科目期初：定位科目
        /// </summary>
        /// <param name="accountID">科目Id</param>
        /// <returns></returns>
        Dictionary<string, string> GetDataByAccountID(string accountID);
        /// <summary>
        /// 开始科目期初录入
        /// </summary>
        void StartBatchImport();
        /// <summary>
        /// 结束科目期初录入
        /// </summary>
        void EndBatchImport();
        /// <summary>
        /// 批量导入的时候使用来获取科目DTO
        /// </summary>
        /// <returns></returns>
        Dictionary<object, AccountDTO> GetAccountDtoDic(int accountYear);
        #endregion
    }
}
