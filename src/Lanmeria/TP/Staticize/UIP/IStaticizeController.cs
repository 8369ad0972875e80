namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// 静态化控制器: gives the parts of a page (StaticizeContext) and the values of its model;
    /// StaticizeRunner renders the template with them into a static file.
    /// </summary>
    public interface IStaticizeController
    {
        StaticizeContext StaticizeContext { get; set; }

        /// <summary>
        /// 初始化: sets the context's parts and file-name factors.
        /// </summary>
        void InitForStaticize();

        void BeforeSetModel(dynamic model);

        void AfterSetModel(dynamic model);

        /// <summary>
        /// The page's file exists already (its URL).
        /// </summary>
        void OnExists(string url);
    }
}
