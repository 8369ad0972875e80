/*
 * Turns a list of free items into one batched SQL update. The update sets the canDisplay flag of
 * each matching scm_ViewModelDisplayItem row to 1 when the item is used and 0 otherwise, matching
 * on the item's Name as code. A null or empty list runs nothing.
 */
using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Dal;
using System.Data.SqlClient;

namespace Lanmeria.T.MiniProgram.Service
{
    public class FreeItemOperateService : IFreeItemOperate
    {
        public void OperateFreeItems(IList<FreeItemInfo> freeItemInfos)
        {
            if (freeItemInfos != null && freeItemInfos.Count > 0)
            {
                // The {index} placeholder is replaced for each item so every statement gets its
                // own parameter names; for the third item (index 2) it becomes @canDisplay2 and
                // @code2.
                string cmdTxt = "update scm_ViewModelDisplayItem set canDisplay = @canDisplay{index} where code = @code{index};";
                string cmdTxtAll = string.Empty;
                int index = 0;
                var paramters = new Dictionary<string, object>();
                foreach (FreeItemInfo freeItemInfo in freeItemInfos)
                {
                    int canDisplayValue = -1;
                    if (freeItemInfo.beUsed)
                    {
                        canDisplayValue = 1;
                    }
                    else
                    {
                        canDisplayValue = 0;
                    }
                    paramters.Add(string.Format("@canDisplay{0}", index), canDisplayValue);
                    paramters.Add(string.Format("@code{0}", index), freeItemInfo.Name);
                    cmdTxtAll += cmdTxt.Replace("{index}", index.ToString());
                    index++;
                }

                if (paramters != null && paramters.Count > 0)
                {
                    DBSession dbSession = DBSessionFactory.getDBSession();
                    foreach (KeyValuePair<string, object> paramKV in paramters)
                    {
                        dbSession.addParamenter(new SqlParameter(paramKV.Key, paramKV.Value));
                    }
                    // All the statements run in a single executeNonQuery on one session, and then
                    // that session is closed.
                    dbSession.executeNonQuery(cmdTxtAll);
                    dbSession.close();
                }
            }
        }
    }
}
