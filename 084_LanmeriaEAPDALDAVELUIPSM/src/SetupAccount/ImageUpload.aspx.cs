/*
 * Runs an image upload dialog. Page_PreLoad adds the file picker and buttons with localized
 * captions, and Page_LoadComplete replaces text placeholders in the markup with resource strings
 * and strRunScript. The client-callable btUpLoad_ServerClick stores the first posted file in one
 * of two ways. For account creation it saves straight to a folder under a GUID name with a 500 KB
 * cap. For other callers it goes through ImageUploadHelper with a 10 MB cap. Each outcome comes
 * back as a PageEventContext whose Message is a script for the caller to run, and a successful
 * upload also keeps the stored name in the session under ImageName.
 */
using AjaxPro;
using System;
using System.IO;
using System.Web;
using Lanmeria.EAP.DALDAVEL.Base;
using Lanmeria.EAP.DALDAVEL.Base.Contexts;
using Lanmeria.EAP.DALDAVEL.Base.Results;
using Lanmeria.EAP.DALDAVEL.UIP.App_Code;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Voucher.WebController;

namespace Lanmeria.EAP.DALDAVEL.UIP.SM.SetupAccount
{
    public class ImageUpload : BasePage
    {
        readonly FileUpload myFileUpload = new FileUpload
        {
            ID = "myFileUpload",
            CssClass = "file",
            Width = new Unit("230px")
        };
        readonly Button Button1 = new Button
        {
            ID = "Button1",
            CssClass = "btn_normal"
        };

        readonly HtmlInputButton btUpLoad = new HtmlInputButton
        {
            ID = "btUpLoad"
        };
        readonly HtmlInputButton btCancle = new HtmlInputButton
        {
            ID = "btCancle"
        };

        /// <summary>
        /// Holds the per-upload GUID name, the target path and the size limit, and exposes the
        /// result message that is read back after UpLoadIMG.
        /// </summary>
        ImageUploadHelper imgHepler = new ImageUploadHelper();
        /// <summary>
        /// Script text built by the upload handler. Page_LoadComplete also pushes it into the
        /// markup placeholder of the same id, where it is still empty unless something set it
        /// earlier on the same instance.
        /// </summary>
        public string strRunScript = string.Empty;


        protected override void Page_PreLoad()
        {
            this.AddControls(myFileUpload);

            Button1.Text = GetGlobalResourceObject("Account", "Account1438");
            //==3.2d==    起始的间隔
            Button1.AddStyle("margin-left:20px;");
            // ============3.2d==== 结束间隔 
            this.AddControls(Button1);

            btUpLoad.Attributes["class"] = "btn_normal";
            btUpLoad.Value = GetGlobalResourceObject("Common", "CommonUpload");
            this.AddControls(btUpLoad);


            btCancle.Attributes["class"] = "btn_normal";
            btCancle.Value = GetGlobalResourceObject("Common", "CommonCancel");
            this.AddControls(btCancle);
        }

        protected override void Page_LoadComplete(PageLoadContext context)
        {
            // Each result pairs a placeholder id in the page markup with the text that replaces
            // it.
            context.AddResults(new ReplaceTextResult()
            {
                Id = "Resources.Common.CommonCancel",
                Text = GetGlobalResourceObject("Common", "CommonCancel"),
            });
            context.AddResults(new ReplaceTextResult()
            {
                Id = "Resources.Common.CommonUpload",
                Text = GetGlobalResourceObject("Common", "CommonUpload"),
            });

            //==3.2d==    起始的间隔
            context.AddResults(new ReplaceTextResult()
            {
                Id = "Resources.Account.Account1437", //浏览
                Text = GetGlobalResourceObject("Account", "Account1437"),
            });
            // ============3.2d==== 结束间隔 


            context.AddResults(new ReplaceTextResult()
            {
                Id = "strRunScript",
                Text = this.strRunScript
            });

            context.AddResults(new ReplaceTextResult()
            {
                Id = "Resources.Account.Account1439",//图片像素支持128*128
                Text = GetGlobalResourceObject("Account", "Account1439"),//图片像素支持128*128
            });
            base.Page_LoadComplete(context);
        }

        protected void Page_Load(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// 点击上传按钮 后台保存图片
        /// </summary>
        /// <returns>void</returns>
        [AjaxMethod]
        public PageEventContext btUpLoad_ServerClick()
        {
            // Only codes 0 and 101 are set. An alert script always comes with 101, but the
            // account-creation success path also uses 101.
            PageEventContext ctx = new PageEventContext();
            // Skin name passed to Talert so the alert follows the session's theme; this literal is
            // used when the session holds none.
            string skin = "Ufida";
            if (Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["Skin"] != null)
            {
                skin = Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["Skin"].ToString();
            }
            HttpFileCollection files = HttpContext.Current.Request.Files;
            //判断是否选择图片,若没有选择则提示选择图片
            if (files.Count == 0)
            {
                strRunScript = "Talert('请先选上传文件!',3,'" + skin + "');";
                ctx.Code = "101";
                ctx.Message = strRunScript;
                return ctx;
            }

            // Only files[0] is used; any further posted files are ignored.
            myFileUpload.FileName = files[0].FileName;
            myFileUpload.PostedFile = new Lanmeria.EAP.TSystem.Web.HttpPostedFile(files[0].FileName, "multiple/form-data", files[0].InputStream);

            myFileUpload.HasFile = true;

            // A fresh GUID on every call keeps stored names apart, so the uploaded file name is
            // never used for storage.
            imgHepler.OFileName = Guid.NewGuid().ToString();

            //若上传类型为CreateAccount（新建账套），则把图片先保存在特定文件夹下
            if (this.Request.QueryString["UploadType"] == "CreateAccount")
            {
                //较验图片大小是否符合要求
                if (myFileUpload.PostedFile.ContentLength <= 512000)
                {
                    imgHepler.Path = "~/SM/SetupAccount/images/";
                    // The .jpg extension is appended whatever format was uploaded.
                    myFileUpload.SaveAs(Server.MapPath(imgHepler.Path) + imgHepler.OFileName + ".jpg");//保存图片
                    strRunScript = "top.window.returnValue = '" + imgHepler.OFileName + ".jpg';frameElement.modalDialog.modal('hide');";

                    //设置上传图片名称值
                    TPContext.Current.Session["ImageName"] = imgHepler.OFileName + ".jpg";
                    ctx.Code = "101";
                    ctx.Message = strRunScript;
                }
                else
                {
                    strRunScript = "Talert('上传图片大小应小于500K!',3,'" + skin + "');";
                    ctx.Code = "101";
                    ctx.Message = strRunScript;
                    return ctx;
                }
            }
            else
            {
                // The whole stream is buffered into FileBytes before UpLoadIMG is called, so the
                // helper gets the content as a byte array.
                using (MemoryStream ms = new MemoryStream())
                {
                    myFileUpload.PostedFile.InputStream.CopyTo(ms);
                    myFileUpload.FileBytes = ms.ToArray();
                }

                imgHepler.Path = "UserImagesTemp";
                // 10485760 is 10 × 1024 × 1024 bytes.
                imgHepler.Size = 10485760;//最大上传10M

                //较验图片大小是否符合要求
                if (imgHepler.UpLoadIMG(myFileUpload) && imgHepler.Size <= 10485760)//设置大小
                {
                    strRunScript = "top.window.returnValue = '" + imgHepler.OFileName + "';frameElement.modalDialog.modal('hide');";

                    //设置上传图片名称值
                    TPContext.Current.Session["ImageName"] = imgHepler.OFileName;
                    ctx.Code = "0";
                    ctx.Message = strRunScript;
                }
                else
                {
                    // On failure the helper's MSG decides the reply. Its success text returns Code
                    // 0 with no Message, its size text gives the 10 MB alert, and any other text
                    // becomes the alert body.
                    if (imgHepler.MSG == "图片上传成功!")
                    {
                        ctx.Code = "0";
                        return ctx;
                    }
                    else
                    {
                        if (imgHepler.MSG == "指定的文件大小不符合要求!")
                        {
                            strRunScript = "Talert('上传图片大小应小于10M!!',3,'" + skin + "');";
                            ctx.Code = "101";
                            ctx.Message = strRunScript;
                        }
                        else
                        {
                            ctx.Code = "101";
                            strRunScript = "Talert('" + imgHepler.MSG + "!',3,'" + skin + "');";
                            ctx.Code = "101";
                            ctx.Message = strRunScript;
                        }
                    }

                }
            }

            //此处返回点击时的信息（为__doPostBack中的第二个参数）
            ctx.Message = strRunScript;
            // Every path that reaches this line leaves Message equal to strRunScript.
            return ctx;
        }
    }
}
