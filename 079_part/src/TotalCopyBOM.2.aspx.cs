using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxPro;
using UFSoft.FBP.FPB.WebController;
using Ufida.T.EAP.Voucher.WebController;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.CodeBehind;
using UFSoft.T.EAP.Voucher.WebController;
using Ufida.T.AA.DTO;

public abstract partial class BaseInfo_TotalCopyBOM : VoucherBasePage
{
    /// <summary>
    /// 当regedit和RegisterAssembly,RegisterTypeForAjax一起使用时，
    /// 在需要使用的Page上调用RegisterAssembly、RegisterTypeForAjax方法，会自动合并js脚本
    /// 不然会有多个js脚本引入。
    /// </summary>
    protected override void OnInit(System.EventArgs e)
    {
        // Runs on every request so each rendered page includes the Ajax proxy script,
        // letting browser script call this page's server methods.
        AjaxPro.Utility.RegisterTypeForAjax(typeof(BaseInfo_TotalCopyBOM), this);
        base.OnInit(e);
    }

    /// <summary>
    /// 指定页面实现Voucher业务接口的类型
    /// </summary>
    /// <returns></returns>
    public override string GetVoucherWebControllertype()
    {
        // ControllerName is not set here; a derived page must provide it.
        return ControllerName;
    }
}
