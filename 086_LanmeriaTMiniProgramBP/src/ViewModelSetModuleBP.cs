/*
 * Reads the non-system view-module settings from the scm_ViewModelSetModule table, ordered by
 * position. It maps each row into a ViewModelSetModule, and can narrow the list to the modules
 * marked for display.
 */
using Lanmeria.T.MiniProgram.Model;
using System.Collections.Generic;
using System.Linq;

namespace Lanmeria.T.MiniProgram.BP
{
    /// <summary>
    /// 视图模块设置的BP类
    /// </summary>
    public class ViewModelSetModuleBP
    {
        /// <summary>
        /// 获取默认的模块设置
        /// 返回结果集排序按照position排序
        /// </summary>
        public IList<ViewModelSetModule> GetModules()
        {
            List<ViewModelSetModule> items = new List<ViewModelSetModule>();

            // The query returns only rows with isSystem = 0 and sorts them in SQL by position. No
            // parameters are passed.
            var dt = Tools.FindDataTable(@"
select module.id
	, module.code
	, module.title
	, module.origTitle
	, module.isSystem
	, module.display
	, module.position
	, module.descrip
	, module.outTitle
from [scm_ViewModelSetModule] module
where module.[isSystem]=0
order by module.position
", null);
            // An empty or missing result gives an empty list rather than null.
            if (Tools.HasDataInDataTable(dt))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var dr = dt.Rows[i];
                    ViewModelSetModule item = new ViewModelSetModule();
                    item.id = Tools.GetDataRowInt(dr, "id");
                    item.code = Tools.GetDataRowString(dr, "code");
                    item.title = Tools.GetDataRowString(dr, "title");
                    item.origTitle = Tools.GetDataRowString(dr, "origTitle");
                    item.isSystem = Tools.GetDataRowBool(dr, "isSystem", true);
                    item.display = Tools.GetDataRowBool(dr, "display", false);
                    item.position = Tools.GetDataRowInt(dr, "position");
                    item.descrip = Tools.GetDataRowString(dr, "descrip");
                    item.outTitle = Tools.GetDataRowString(dr, "outTitle");
                    items.Add(item);
                }
            }

            return items;
        }

        /// <summary>
        /// 获取要显示的视图模块列表
        /// </summary>
        public IList<ViewModelSetModule> GetDisplayModules()
        {
            // Queries the database again on every call. The filter keeps the position order from
            // GetModules.
            var list = this.GetModules()
                .Where(item => item.display)
                .ToList();
            return list;
        }
    }
}
