/*
 * Holds a static factory method that returns a new ManualFive.aspx page instance. The private
 * constructor keeps the holder itself from being created.
 */
namespace __ASP {
    /// <summary>
    ///FastObjectFactory_app_web_manualfive_aspx_a6cdc57a 的 FastObjectFactory 类。
    ///</summary>
    internal class FastObjectFactory_app_web_manualfive_aspx_a6cdc57a {
        
        private FastObjectFactory_app_web_manualfive_aspx_a6cdc57a() {
        }
        

        /// <summary>
        ///Create_ASP_fi_gl_ai_manualfive_manualfive_aspx 方法。
        ///</summary>
        private static object Create_ASP_fi_gl_ai_manualfive_manualfive_aspx() {
            return new ASP.fi_gl_ai_manualfive_manualfive_aspx();
        }
    }
}
