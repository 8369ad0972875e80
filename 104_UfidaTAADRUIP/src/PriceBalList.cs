/*
 * List page controller for PriceBal records, on the generic base-info list over IPriceBal and
 * PriceBalDTO. Apart from adding PriceBalList.js after the base scripts, every override just calls
 * its base method. GetInventoryDTO exposes GetAAData's inventory lookup to the client.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.SystemObject;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.SystemObject.MelverelGrid;

using Ufida.T.BAP.Web.BaseInfo.List;
using Ufida.T.EAP.Aop;
using AjaxPro;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base;
using Ufida.T.UIP.Util;

namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.PriceBalList")]
    public class PriceBalList : BaseInfoListController<IPriceBal, PriceBalDTO>
    {
        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            base.InitAjaxProcess(data);
        }

        protected override void InitSearchSql()
        {
            base.InitSearchSql();
        }

        protected override void Init(ControllerContext context)
        {
            base.Init(context);
        }
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/PriceBal/Js/PriceBalList.js");
        }
        /// <summary>
        /// Public query entry that passes the selected fields and the OQL filter unchanged to the
        /// base list.
        /// </summary>
        public override UFTable FindPage(string selectedFields, string whereOql)
        {
            return base.FindPage(selectedFields, whereOql);
        }

        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
        }

        #region Ajaxmethod

        [AjaxMethod]
        public InventoryDTO GetInventoryDTO(Object id)
        {
            // Unlike the card page, which queries its own inventory service, this lookup is
            // delegated to the shared GetAAData helper.
            return GetAAData.GetInventoryDTO(id);
        }
        #endregion
    }
}
