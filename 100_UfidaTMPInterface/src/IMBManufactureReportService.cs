using Ufida.T.AA.DTO;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct.BusinessObject;
using Ufida.T.EAP.DataStruct.Voucher.API;
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// Mobile-facing reporting contract, and most calls take a single string Param, so the format
    /// of that string is fixed by the implementations.
    /// </summary>
    public interface IMBManufactureReportService
    {
        #region MB接口

        /// <summary>
        /// 查询一张生产报工数据结果集合
        /// </summary>
        Dictionary<string,object> GetManufactureReportDTO(string ID);

        /// <summary>
        /// 云桥生产报工
        /// </summary>
        ManufactureReportDTO CreateYYManufactureReport(ManufactureReportDTO dto);

        /// <summary>
        /// 接口-删除
        /// </summary>
        void Delete(int ID,string Ts);


        /// <summary>
        /// 取消审核
        /// </summary>
        /// <param name="ID"></param>
        void UnAudit(int ID);

        #region 查询列表

        /// <summary>
        /// 简单查询列表
        /// </summary>
        /// <param name="paramDic"></param>
        Dictionary<string, object> FindPageBySimple(string bizCode, Dictionary<string, object> paramDic);
        /// <summary>
        /// 简单查询列表--合计
        /// </summary>
        /// <param name="paramDic"></param>
        IList<TotalField> FindPageSumBySimple(string bizCode, Dictionary<string, object> paramDic);

        /// <summary>
        /// 高级查询列表
        /// </summary>
        /// <param name="paramDic"></param>
        Dictionary<string, object> FindPageByAdvance(string bizCode, Dictionary<string, object> paramDic);
        /// <summary>
        /// 高级查询列表-合计
        /// </summary>
        /// <param name="paramDic"></param>
        IList<TotalField> FindPageSumByAdvance(string bizCode, Dictionary<string, object> paramDic);

        #endregion

        #region 扫条码

        /// <summary>
        /// 流转卡生产报工保存信息（根据流转卡同步方案）
        /// </summary>
        Dictionary<string, object> CirculationYYManufactureReportInfo(string Param);


        /// <summary>
        /// 流转卡生产报工保存信息(扫码)
        /// </summary>
        Dictionary<string, object> CirculationYYManufactureReportInfoFromBarCode(string Param);

        #endregion

        #region 费用表取数

        /// <summary>
        /// 委外费用根据规则维度取值
        /// </summary>
        List<Dictionary<string, object>> GetOutSourcePrice(string Param);


        /// <summary>
        /// 人工费用根据规则维度取值
        /// </summary>
        List<Dictionary<string, object>> GetLaborPrice(string Param);

        #endregion

        #region 校验

        /// <summary>
        /// 判断是否有DTO权限
        /// </summary>
        bool IsHaveDTOAuth(string Param);


        /// <summary>
        /// 判断资料是否有数据权限，并且没有禁用
        /// </summary>
        bool IsHaveDataAuthAndNotDisabled(string Param);
        #endregion

        #region 查询人员信息

        /// <summary>
        /// 根据工序班组 人员id获取班组人员信息
        ///  bizid 班组ID
        ///  bizcode 班组人员编码
        /// </summary>
        IList GetTeamPersonByProcessTeam(string Param);

        #endregion
       
        /// <summary>
        /// 多班组工序级出勤工时信息判断
        /// </summary>
        IList GetTeamPersonsByProcessTeams(string Param);

        #region  获取Process 和 Operation信息

        /// <summary>
        /// 获取工序工价标准获取班组信息
        /// </summary>
        ProcessDTO GetProcessDTO(string Param);

        #endregion

        #region 根据参数获取人员信息

        /// <summary>
        /// 根据条件获取人员信息
        /// </summary>
        PersonDTO GetPersonDto(string Param);

        #endregion

        #region 获取有效首检单状态
        /// <summary>
        /// 获取有效首检单状态
        /// </summary>
        /// <param name="Param">生产工单号_工序ID</param>
        /// <returns></returns>
        Dictionary<string, object> GetFirstQualityInspectionState(string Param);
        #endregion
        #endregion
    }
}
