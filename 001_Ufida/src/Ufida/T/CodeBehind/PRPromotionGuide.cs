/*
 * Builds, for an AjaxPro client call, a dictionary that maps hl_-prefixed names to anonymous
 * objects holding display Text and a target Url, read from the "PR" global resource file. The
 * class is registered under the "_PRPromotionGuide" Ajax namespace, and GetDynamicValues is its
 * only Ajax method, so client script calls it through that name and gets the dictionary back as
 * its result. Entries are grouped under numbered step comments. Several entries share one URL
 * resource, and three have an empty Url. No state is kept between calls, so each call builds a
 * fresh dictionary.
 */
using System.Collections.Generic;
using System.Web;
using AjaxPro;

namespace Ufida.T.CodeBehind
{
    /// <summary>
    /// Client script reaches this class through this name, not through its C# class name.
    /// </summary>
    [AjaxNamespace("_PRPromotionGuide")]
    public class PRPromotionGuide
    {
        /// <summary>
        /// Each lookup resolves against the current UI culture. A missing resource key gives null,
        /// and ToString on it throws, so the whole call fails instead of returning part of the
        /// dictionary.
        /// </summary>
        [AjaxMethod]
        public object GetDynamicValues()
        {
            // Entries are assigned through the indexer, so a repeated key would overwrite the
            // earlier entry instead of throwing.
            Dictionary<string, object> setting = new Dictionary<string, object>();
            // 第1步 需求整理
            setting["hl_PR0501_01_02"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0501_01_02").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0501_URL").ToString() };
            // Text comes from the _A-suffixed key, while Url reuses PR0501_URL, so this entry and
            // the one above link to the same place.
            setting["hl_PR0501_01_04"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0501_01_04_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0501_URL").ToString() };
            // Url is an empty string here, not a resource, so this entry carries only text.
            setting["hl_PR0509_01_04_01"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0509_01_04_01_A").ToString(),
                Url = "" };
            // 第2步 生成采购到货计划表
            setting["hl_PR0502_01_06"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0502_01_06_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0502_URL").ToString() };
            // Uses PR0502_URL again, the same target as the entry above.
            setting["hl_PR0509_01_06_01"]=new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0509_01_06_01_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0502_URL").ToString() };
            // 第3步 设置选购类型
            setting["hl_PR0503_01_08"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0503_01_08_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0503_URL").ToString() };
            // 第4步 设置采购方式
            setting["hl_PR0504_01_10"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0504_01_10_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0504_URL").ToString() };
            // 第5步 处理采购需求
            setting["hl_PR0505_01_12"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0505_01_12_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0505_URL").ToString() };
            // 第6步  执行采购协同
            setting["hl_PR0502_02_02"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0502_02_02_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0502_URL").ToString() };
            // Like the step 1 entry, this one has an empty Url.
            setting["hl_PR0509_02_02_01"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0509_02_02_01_A").ToString(),
                Url = "" };
            // These step 6 entries reuse the PR0503_URL, PR0504_URL and PR0505_URL targets from
            // steps 3 to 5.
            setting["hl_PR0503_02_04"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0503_02_04_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0503_URL").ToString() };
            setting["hl_PR0504_02_06"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0504_02_06_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0504_URL").ToString() };
            setting["hl_PR0505_02_08"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0505_02_08_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0505_URL").ToString() };
            // 第7步  执行采购业务
            setting["hl_PR0506_03_02"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0506_03_02_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0506_URL").ToString() };
            // The third entry with an empty Url.
            setting["hl_PR0510_03_02_01"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0510_03_02_01_A").ToString(),
                Url = "" };
            setting["hl_PR0506_03_04"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0506_03_04_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0506_URL").ToString() };
            setting["hl_PR0507_03_06"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0507_03_06_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0507_URL").ToString() };
            // This entry and the next both point at PR0508_URL and differ only in their Text key.
            setting["hl_PR0508_03_08"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0508_03_08_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0508_URL").ToString() };
            setting["hl_PR0508_03_10"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0508_03_10_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0508_URL").ToString() };
            // These keys repeat the _03_08 and _03_10 suffixes of the PR0508 pair. The different
            // PR0511 prefix keeps them unique, so nothing is overwritten.
            setting["hl_PR0511_03_08"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0511_03_08_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0511_URL").ToString() };
            setting["hl_PR0511_03_10"] = new {
                Text = HttpContext.GetGlobalResourceObject("PR", "PR0511_03_10_A").ToString(),
                Url = HttpContext.GetGlobalResourceObject("PR", "PR0511_URL").ToString() };
            // The 21 keys are all distinct, so the dictionary holds 21 entries.
            return setting;
        }
    }
}
