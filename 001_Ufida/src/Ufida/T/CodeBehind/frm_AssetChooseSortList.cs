/*
 * Produces an HTML fragment that lists the displayed asset classes, grouped into fieldsets by
 * asset property, for a page that calls it through AjaxPro. The classes are fetched from the asset
 * class service and collected into a SortedList keyed by AssetPropDTO, then rendered. Each class
 * becomes a clickable image and caption that call OpenAsset with the class id and card style name,
 * and each group ends with an edit link that calls OpenAssetClass.
 */
using System;
using System.Text;
using System.Web;
using System.Collections;
using Ufida.T.UIP.Common;
using Ufida.T.EAP.Query;
using Ufida.T.AA.FI.DTO;
using System.Collections.Generic;
using Ufida.T.AA.FI.Interface;
using Ufida.T.EAP.Aop;
using AjaxPro;


namespace Ufida.T.CodeBehind
{
    [AjaxNamespace("_frm_AssetChooseSortList")]
    public class frm_AssetChooseSortList
    {
        [AjaxMethod()]
        public object GetDynamicValues()
        {
            #region 读取资产类别
            // The factory result is cast with as, so an object of another type leaves localService
            // null and the next line throws.
            IAssetClassService localService = ServiceFactory.getService() as IAssetClassService;

            // The first argument picks the fields to load, including the nested AssetProp and
            // CardStyle values used below; the filter keeps only rows with IsDisplay=1, ordered by
            // property code and then class code, so items within a group stay in class-code order.
            IList assetClassList = localService.FindList("Id,Code,Name,AssetProp.Id,AssetProp.Code,AssetProp.Name,ImageFile,CardStyle.Name,CardStyle.Code,CardStyle.Id", "AssetClassDTO.IsDisplay=1 ORDER BY AssetProp.Code, Code ");
            #endregion

            #region 按资产属性分组
            // Group order in the output is the SortedList key order, which comes from the default
            // comparer of AssetPropDTO and not from the query's ORDER BY; keys that compare equal
            // share one group.
            SortedList<AssetPropDTO, List<AssetClassDTO>> sortedList = new SortedList<AssetPropDTO, List<AssetClassDTO>>();

            List<AssetClassDTO> subList = null;

            AssetPropDTO assetPropDTO = null;
            AssetClassDTO assetClassDTO = null;
            for (int i = 0; i < assetClassList.Count; i++)
            {
                assetClassDTO = assetClassList[i] as AssetClassDTO;
                assetPropDTO = assetClassDTO.AssetProp;
                // The first class seen for a property creates that property's bucket, and later
                // classes reuse it through the out parameter; a class whose AssetProp is null
                // makes TryGetValue throw.
                if (!sortedList.TryGetValue(assetPropDTO, out subList))
                {
                    subList = new List<AssetClassDTO>();
                    sortedList.Add(assetPropDTO, subList);
                }

                // Contains uses AssetClassDTO equality, so a class that comes back twice is listed
                // once, at its first position.
                if (!subList.Contains(assetClassDTO))
                {
                    subList.Add(assetClassDTO);
                }
            }
            #endregion

            StringBuilder sbHTML = new StringBuilder();
            // With no rows there are no groups, and the html string is empty.
            foreach (AssetPropDTO assetProp in sortedList.Keys)
            {
                sbHTML.Append("    <fieldset class=\"zc_box\">");
                sbHTML.Append("      <legend class=\"zc_tit\">").Append(HttpUtility.HtmlEncode(assetProp.Name)).Append("</legend>");
                sbHTML.Append("      <div class=\"\">");
                for (int i = 0; i < sortedList[assetProp].Count; i++)
                {
                    assetClassDTO = sortedList[assetProp][i];
                    sbHTML.Append("        <a class=\"zc_con\">");
                    // Visible text is HTML-encoded, and values placed inside the onclick script
                    // strings go through JsAttr; the image file name is attribute-encoded under a
                    // UserImages folder three levels up.
                    sbHTML.Append("          <span class=\"zc_con_img\"><img alt=\"点击录入资产\" title=\"点击录入资产\" src=\"../../../UserImages/").Append(HttpUtility.HtmlAttributeEncode(assetClassDTO.ImageFile)).Append("\"  onclick=\"OpenAsset('").Append(JsAttr(assetClassDTO.ID)).Append("','").Append(JsAttr(assetClassDTO.CardStyle.Name)).Append("')\" /></span><br />");
                    sbHTML.Append("          <span class=\"zc_con_text\"  title=\"点击录入资产\"  onclick=\"OpenAsset('").Append(JsAttr(assetClassDTO.ID)).Append("','").Append(JsAttr(assetClassDTO.CardStyle.Name)).Append("')\">").Append(HttpUtility.HtmlEncode(assetClassDTO.Name)).Append("</span>");
                    sbHTML.Append("        </a>");
                }
                // The edit link is appended after each group's classes, so it repeats in every
                // fieldset.
                sbHTML.Append("        <a class=\"zc_con\">");
                sbHTML.Append("          <span class=\"zc_con_img\"><img src=\"images/tjfl.gif\" onclick=\"OpenAssetClass()\" /></span><br />");
                sbHTML.Append("          <span class=\"zc_con_text\">编辑分类</span>");
                sbHTML.Append("        </a>");
                sbHTML.Append("      </div>");
                sbHTML.Append("    </fieldset>");
            }
            // Wrapped in an anonymous object so that the client reads the markup from its html
            // property.
            return new { html = sbHTML.ToString() };
        }

        private static string JsAttr(object value)
        {
            // Escapes for a JavaScript string first and for the HTML attribute second, because the
            // browser decodes the attribute before it runs the script; Convert.ToString turns a
            // null value into an empty string.
            return HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(Convert.ToString(value)));
        }
    }
}
