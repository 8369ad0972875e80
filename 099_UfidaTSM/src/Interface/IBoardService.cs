using System;
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.SM.DTO;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// 决策驾驶舱
    /// </summary>
    public interface IBoardService
    {
        //获取驾驶舱所有有权限的用户
        System.Collections.Generic.IList<UserDTO> GetBoardUsers();

        
        /// <summary>
        /// 根据驾驶舱Id获取驾驶舱
        /// </summary>
        /// <param name="id">驾驶舱Id</param>
        /// <returns>
        /// 驾驶舱DTO对象
        /// </returns>
        Ufida.T.SM.DTO.BoardDTO GetBoardById(string id);

        /// <summary>
        /// 保存单个驾驶舱记录
        /// </summary>
        /// <param name="board">驾驶舱DTO对象</param>        
        void SaveBoard(BoardDTO board);
        
        
        /// <summary>
        /// 获取所有驾驶舱记录
        /// </summary>
        /// <returns>
        /// BoardDTO对象数组
        /// </returns>
        System.Collections.Generic.IList<Ufida.T.SM.DTO.BoardDTO> GetAllBoards();


        /// <summary>
        /// 通过用户id获取该用户可视的驾驶舱信息
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        System.Collections.Generic.IList<Ufida.T.SM.DTO.ReturnBoard> GetBoardAuthByUserId(string userId);

        /// <summary>
        /// 获取所有报表信息
        /// (获取在驾驶舱设计app登录cts到ufmsrp后台取报表所在的存储过程获取所有报表)
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.IList<Ufida.T.SM.DTO.BoardReport> GetAllBoardReports(string idboard);

        /// <summary>
        /// 添加更新驾驶舱报表
        /// </summary>
        /// <param name="boarditems">驾驶舱报表集合DTO</param>
        /// <returns></returns>
        bool SaveBoardReports(BoardReportItem boarditems);


        /// <summary>
        /// 保存授权
        /// </summary>
        /// <param name="boardauths"></param>
        /// <returns></returns>
        bool SaveBoardAuth(System.Collections.Generic.IList<BoardAuth> boardauths);

        /// <summary>
        /// 获取某用户有权限查看的驾驶舱
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="accNum"></param>
        /// <returns></returns>
        System.Collections.Generic.IList<Ufida.T.SM.DTO.BoardInfo> GetBoardsByUserId(string userId, string accNum);


        /// <summary>
        /// 登录驾驶舱
        /// </summary>
        /// <param name="screenname">大屏名称</param>
        /// <param name="location">位置</param>
        /// <param name="boardname">比如登录决策驾驶舱</param>
        /// <param name="boarduser">登录用户</param>
        /// <param name="boardid">登录驾驶舱id</param>
        /// <returns></returns>
        bool LoginBoards(string screenname, string location, string boardname, string boarduser, string boardid);


        /// <summary>
        /// 登录驾驶舱设计者,默认登录地
        /// </summary>
        /// <returns></returns>
        bool LoginBoards();

        /// <summary>
        /// 是否有驾驶舱使用了该报表，用于报表管理界面
        /// </summary>
        /// <param name="idReport"></param>
        /// <returns></returns>
        bool IsReportUsed(string idReport);

        /// <summary>
        /// 获取驾驶舱滚动设置选项值
        /// </summary>
        /// <returns></returns>
        IList<int> GetStayTimeList();

        /// <summary>
        /// 删除驾驶舱信息
        /// </summary>
        /// <param name="boardId"></param>
        void DelBoard(string boardId);

        /// <summary>
        /// 获取驾驶舱权限
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        IList<BoardAuth> GetBoardAuth(string where);

        /// <summary>
        /// 获取指定id的驾驶舱拥有的用户
        /// </summary>
        /// <param name="boardId"></param>
        /// <returns></returns>
        IList<BoardUser> GetBoardUsersByBoardId(string boardId);
        /// <summary>
        /// 刷新指定驾驶舱报表数据
        /// not use
        /// </summary>
        /// <param name="idReport"></param>
        void RefreshBoardReport(int idReport);

        /// <summary>
        /// 获取表头的字体大小
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetFontSize();

        /// <summary>
        /// 获取体头的行高
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetLineHigh();

        /// <summary>
        /// 获取表格背景色
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetBackGroundColor();


        /// <summary>
        /// 修改驾驶舱的权限、用户
        /// </summary>
        /// <param name="boardauths"></param>
        bool UpdateBoardAuth(System.Collections.Generic.IList<BoardAuthInfo> boardauths);

        /// <summary>
        /// 获取所有大屏
        /// </summary>
        /// <returns>驾驶舱大屏</returns>
        IList<BoardScreen> GetAllBoardScreen();

        /// <summary>
        /// 获取当前用户的大屏
        /// </summary>
        /// <returns></returns>
        IList<BoardScreen> GetAuthBoardScreen(string clouduserid);

        /// <summary>
        /// 保存大屏的位置
        /// </summary>
        /// <returns></returns>
        bool SaveScreenLocation(IList<ScreenLocation> screenLocations);
        /// <summary>
        /// 刷新驾驶舱（按大屏名称）
        /// </summary>
        /// <param name="screenname">大屏名称</param>
        /// <returns></returns>
        bool RefreshBoardStatus(string screenname);
        /// <summary>
        /// 删除大屏
        /// </summary>
        /// <param name="screenIds">大屏id列表</param>
        /// <returns>是否删除成功</returns>
        bool DeleteBoardScreen(List<int> screenIds);

        /// <summary>
        /// 根据screenname获取fontsize
        /// </summary>
        /// <param name="screenname"></param>
        /// <returns></returns>
        String GetFontSizeByScreenName(string screenname);

        /// <summary>
        /// 根据screenname获取lineHigh
        /// </summary>
        /// <param name="screenname"></param>
        /// <returns></returns>
        String GetLineHighByScreenName(string screenname);
    }
}
