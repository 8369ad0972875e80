/*
 * Serves the keyEdit.aspx admin page and renders it as a single stream of text. The first
 * constructor call loads a shared string resource and a list of file dependencies into static
 * fields. FrameworkInitialize then points the page at that resource and installs
 * __Render__control1 as the render delegate. That method writes fixed resource chunks in turn,
 * with per-key values from incAdmin and from helper calls placed between them. A small factory
 * creates page instances.
 */
namespace ASP {
    public class fenlavel_keyedit_aspx : keyEdit {
        private static bool __initialized;
        private static object __stringResource;
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode]
        public fenlavel_keyedit_aspx() {
            this.AppRelativeVirtualPath = "~/FENLAVEL/keyEdit.aspx";
            // The static fields are filled only on the first construction and are then shared by
            // every later instance.
            if (__initialized == false) {
                __stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[] {
                        "~/FENLAVEL/keyEdit.aspx",
                        "~/FENLAVEL/keyEdit.aspx.vb",
                        "~/FENLAVEL/AdminInc.vb"};
                __fileDependencies = this.GetWrappedFileDependencies(((string[])(dependencies)));
                __initialized = true;
            }
        }

        protected override bool SupportAutoEvents {
            get {
                // Returning false means page event handlers are not wired up automatically by
                // name.
                bool discard = false;
                return discard;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControlTree(fenlavel_keyedit_aspx __ctrl) {
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // From here on, the page's output comes only from __Render__control1, not from child
            // controls.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }

        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n<!DOCTYPE html>\r\n");

            Response.Buffer = true;
            // Together with the next three lines, this dates expiry one second in the past and
            // sends no-cache headers, so each visit fetches a fresh copy.
            Response.ExpiresAbsolute = global::System.DateTime.Now.AddSeconds(-1);
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "No-Cache");

            // The resource chunks are contiguous, each offset being the previous offset plus its
            // length: 0+19746=19746, then 19746+434=20180, and so on up to 30999. Changing one
            // length therefore shifts every offset after it.
            this.WriteUTF8ResourceString(__w, 0, 19746, false);
            
            __w.Write(incAdmin.ckeyID(KeyID));
            
            this.WriteUTF8ResourceString(__w, 19746, 434, false);
            
            __w.Write(incAdmin.getUserName(KeyID));
            
            this.WriteUTF8ResourceString(__w, 20180, 1108, false);
            
            __w.Write((object)incAdmin.getEditURL(KeyID));
            
            __w.Write("';\r\n                                    }\r\n                                </script>\r\n                                <option value='");
            // Each server URL is written twice, once as the option value and once as its visible
            // text.
            __w.Write(incAdmin.getServerURL("internal"));
            __w.Write("'>");
            __w.Write(incAdmin.getServerURL("internal"));
            __w.Write("</option>\r\n                                <option value='");
            __w.Write(incAdmin.getServerURL("external"));
            __w.Write("'>");
            __w.Write(incAdmin.getServerURL("external"));
            
            this.WriteUTF8ResourceString(__w, 21288, 616, false);
            
            // Nothing is written from these helper calls here, so any return values they have go
            // unused.
            getChecked(KeyID);
            
            this.WriteUTF8ResourceString(__w, 21904, 1378, false);
            
            editLockToUser(KeyID);
            
            this.WriteUTF8ResourceString(__w, 23282, 1066, false);
            
            getAllAccount();
            
            this.WriteUTF8ResourceString(__w, 24348, 1322, true);
            
            getKeyAccount(KeyID);
            
            this.WriteUTF8ResourceString(__w, 25670, 1212, false);
            
            getAllAccountUser();
            
            this.WriteUTF8ResourceString(__w, 26882, 1319, true);
            
            getKeyUser(KeyID);
            
            this.WriteUTF8ResourceString(__w, 28201, 886, false);
            
            editLockToAdmin(KeyID);
            
            this.WriteUTF8ResourceString(__w, 29087, 944, false);
            
            editLockToComputer(KeyID);
            
            this.WriteUTF8ResourceString(__w, 30031, 968, false);
            
            __w.Write((object)incAdmin.getKeySign());
            
            this.WriteUTF8ResourceString(__w, 30999, 1135, false);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // This must run before the control tree is built, because rendering reads its chunks
            // from this resource.
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // Request validation is turned off for this page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetTypeHashCode() {
            // Returns a fixed constant instead of a computed value.
            return -1665821364;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {

    internal class FastObjectFactory_app_web_keyedit_aspx_901d6f2a {

        /// <summary>
        /// The private constructor keeps this class from being instantiated, so only its static
        /// method is used.
        /// </summary>
        private FastObjectFactory_app_web_keyedit_aspx_901d6f2a() {
        }

        public static object Create_ASP_fenlavel_keyedit_aspx() {
            // Returns a new page instance typed as object.
            object o = new global::ASP.fenlavel_keyedit_aspx();
            return o;
        }
    }
}
