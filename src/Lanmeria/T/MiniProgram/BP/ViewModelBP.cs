using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.ExecutedInfo;
using Ufida.T.EAP.Dal;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 视图模型(显示方案)的BP类: the display solution of a voucher type (scm_ViewModelDisplaySolution)
    /// with its items (scm_ViewModelDisplayItem) and, when it shows execution states, its execution
    /// blocks (scm_ViewModelExecutedInfo with their header and detail fields).
    /// </summary>
    public class ViewModelBP
    {
        /// <summary>
        /// 获取显示方案; null when no solution has the code. Items come in group and position order;
        /// origDisplay and origListDisplay hold the stored state.
        /// </summary>
        public ViewModelDisplaySolution GetSolution(string solutionCode)
        {
            ViewModelDisplaySolution solution = ViewModelRows.Read<ViewModelDisplaySolution>(Tools.FindDataTable(
                "select * from [scm_ViewModelDisplaySolution] where [code]=@code", new SqlParameter("@code", solutionCode ?? string.Empty))).FirstOrDefault();
            if (solution == null)
            {
                return null;
            }
            solution.items = ViewModelRows.Read<ViewModelDisplayItem>(Tools.FindDataTable(
                "select * from [scm_ViewModelDisplayItem] where [idViewModelDisplaySolution]=@id order by [groupPosition], [position]", new SqlParameter("@id", solution.id)));
            foreach (ViewModelDisplayItem item in solution.items)
            {
                item.origDisplay = item.display;
                item.origListDisplay = item.listDisplay;
            }
            if (solution.hasExecuteState)
            {
                solution.executedInfos = ViewModelRows.Read<ViewModelExecutedInfo>(Tools.FindDataTable(
                    "select * from [scm_ViewModelExecutedInfo] where [idViewModelDisplaySolution]=@id order by [position]", new SqlParameter("@id", solution.id)));
                foreach (ViewModelExecutedInfo info in solution.executedInfos)
                {
                    info.origDisplay = info.display;
                    info.headers = ViewModelRows.Read<ViewModelExecutedHeaderInfo>(Tools.FindDataTable(
                        "select * from [scm_ViewModelExecutedHeaderInfo] where [idExecutedInfo]=@id order by [position]", new SqlParameter("@id", info.id)));
                    info.details = ViewModelRows.Read<ViewModelExecutedDetailInfo>(Tools.FindDataTable(
                        "select * from [scm_ViewModelExecutedDetailInfo] where [idExecutedInfo]=@id order by [position]", new SqlParameter("@id", info.id)));
                }
            }
            return solution;
        }

        /// <summary>
        /// 显示或隐藏一个显示项 (display "1"/"true" shows it)
        /// </summary>
        public void Update(string id, string display)
        {
            DBSession session = DBSessionFactory.getDBSession();
            session.addParamenter(new SqlParameter("@display", display == "1" || string.Equals(display, "true", System.StringComparison.OrdinalIgnoreCase) ? 1 : 0));
            session.addParamenter(new SqlParameter("@id", id));
            session.executeNonQuery("update [scm_ViewModelDisplayItem] set [display]=@display where [id]=@id");
        }

        /// <summary>
        /// 保存显示项的标题、顺序和显示状态(卡片与列表)
        /// </summary>
        public void Update(List<ViewModelDisplayItem> list)
        {
            if (list == null)
            {
                return;
            }
            foreach (ViewModelDisplayItem item in list)
            {
                DBSession session = DBSessionFactory.getDBSession();
                session.addParamenter(new SqlParameter("@title", item.title ?? string.Empty));
                session.addParamenter(new SqlParameter("@position", item.position));
                session.addParamenter(new SqlParameter("@display", item.display ? 1 : 0));
                session.addParamenter(new SqlParameter("@listDisplay", item.listDisplay ? 1 : 0));
                session.addParamenter(new SqlParameter("@id", item.id));
                session.executeNonQuery("update [scm_ViewModelDisplayItem] set [title]=@title, [position]=@position, [display]=@display, [listDisplay]=@listDisplay where [id]=@id");
            }
        }

        /// <summary>
        /// 保存显示方案: its items, and the display state and order of its execution blocks
        /// </summary>
        public void UpdateSolution(ViewModelDisplaySolution solution)
        {
            Update(solution.items.ToList());
            foreach (ViewModelExecutedInfo info in solution.executedInfos)
            {
                DBSession session = DBSessionFactory.getDBSession();
                session.addParamenter(new SqlParameter("@position", info.position));
                session.addParamenter(new SqlParameter("@display", info.display ? 1 : 0));
                session.addParamenter(new SqlParameter("@id", info.id));
                session.executeNonQuery("update [scm_ViewModelExecutedInfo] set [position]=@position, [display]=@display where [id]=@id");
            }
        }
    }
}
