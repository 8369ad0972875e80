/*
 * Forwards the display-settings operations to a new ViewModelBP created for each call, so no state
 * is kept between calls. CarryForward runs its own SQL on the current DB session, copying display
 * items between two databases whose names first pass through QuoteDatabaseName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Dal;
using System.Data.SqlClient;
using System.Data.Common;
using Newtonsoft.Json;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.BP;
using Lanmeria.T.MiniProgram.Interface;

namespace Lanmeria.T.MiniProgram.Service
{
    public class ViewModelService : IViewModelService
    {
        public ViewModelDisplaySolution GetSolution(string solutionCode) {
            return new ViewModelBP().GetSolution(solutionCode);
        }

        public void Update(string id, string display)
        {
            new ViewModelBP().Update(id, display);
        }

        public void Update(List<ViewModelDisplayItem> list)
        {
            new ViewModelBP().Update(list);
        }

        public void UpdateSolution(ViewModelDisplaySolution solution)
        {
            new ViewModelBP().UpdateSolution(solution);
        }

        public void CarryForward(string srcDBInfo, string targetDBInfo) {
            try
            {
                string srcDB = QuoteDatabaseName(srcDBInfo);
                string targetDB = QuoteDatabaseName(targetDBInfo);
                // Inserts each source display item whose id is not among the target's ids; id
                // itself is left out of the column list, so it is not carried over into the target
                // rows.
                string sql = $@"
insert into [scm_ViewModelDisplayItem]
	([idViewModelDisplaySolution], [code], [name], [title], [position]
	, [canDisplay], [display], [isReadonly], [groupCode], [groupName]
	, [groupTitle], [groupPosition], [listCanDisplay], [listDisplay], [listIsReadOnly]
	, [expressionName], [orignalTitle])
select [idViewModelDisplaySolution], [code], [name], [title], [position]
	, [canDisplay], [display], [isReadonly], [groupCode], [groupName]
	, [groupTitle], [groupPosition], [listCanDisplay], [listDisplay], [listIsReadOnly]
	, [expressionName], [orignalTitle]
from {srcDB}..[scm_ViewModelDisplayItem] orignalDB
where [id] not in (
	select [id]
	from {targetDB}..[scm_ViewModelDisplayItem] targetDB
)
            ";
                DBSessionFactory.getDBSession().executeNonQuery(sql);
            }
            catch (Exception) { throw; }
        }

        private static string QuoteDatabaseName(string name)
        {
            string value = name.Trim();
            // Strips one outer pair of brackets and unescapes ]] so an already quoted name is not
            // quoted twice; e.g. [a]]b] becomes a]b, which QuoteIdentifier turns back into [a]]b].
            if (value.Length > 1 && value.StartsWith("[") && value.EndsWith("]"))
            {
                value = value.Substring(1, value.Length - 2).Replace("]]", "]");
            }
            return new SqlCommandBuilder().QuoteIdentifier(value);
        }
    }
}
