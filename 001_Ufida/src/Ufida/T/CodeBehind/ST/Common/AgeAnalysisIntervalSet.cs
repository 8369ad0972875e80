using System.Web;
using System.Collections;
using Ufida.T.EAP.Data;

using Ufida.T.ST.Report.Interface;
using Ufida.T.EAP.Aop;
using System.Data;
using AjaxPro;

namespace Ufida.T.CodeBehind.ST.Common
{
    [AjaxNamespace("_AgeAnalysisIntervalSet")]
    public class AgeAnalysisIntervalSet
    {
        [AjaxMethod]
        public System.Data.DataTable GetData() {
            DataTable dtSource = new DataTable();
            dtSource.Columns.Add("Interval");
            dtSource.Columns.Add("Days");
            int isArFlag = 1;
            //调用服务获取查询引擎中显示的
            ArrayList arrDays = GetDays(isArFlag);
           
            
            ArrayList arrIntervalName = CalcDays(arrDays);

            for (int i = 0; i < arrDays.Count; i++)
            {
                DataRow drSrc = dtSource.NewRow();
                drSrc["Interval"] = arrIntervalName[i].ToString();
                drSrc["Days"] = arrDays[i].ToString();
               
                dtSource.Rows.Add(drSrc);
            }
            return dtSource;
        }

        private ArrayList GetDays(int isArFlag)
        {
            IAgeAnalysisSumRpt Service = ServiceFactory.getService() as IAgeAnalysisSumRpt;
            ArrayList arrInterval = Service.GetInterval(isArFlag);
            return arrInterval;

        }

        public ArrayList CalcDays(ArrayList daysList)
        {
            IAgeAnalysisSumRpt Service = ServiceFactory.getService() as IAgeAnalysisSumRpt;
            ArrayList arrIntervalName = Service.GetIntervalName(daysList);
            return arrIntervalName;
        }
    }
}
