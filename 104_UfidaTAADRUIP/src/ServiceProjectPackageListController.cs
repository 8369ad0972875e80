using Ufida.T.EAP.Domains;

using Ufida.T.BAP.Web.BaseInfo.List;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
// using Ufida.T.EAP.DTO.Interface; nothing here uses it, and in the one-assembly build that namespace would hide the class Ufida.T.EAP.Domains.DTO

namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.ServiceProjectPackageList")]
    public class ServiceProjectPackageListController : BaseInfoListController<IServiceProjectPackage, ServiceProjectPackageDTO>
    {
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/ServiceProjectPackage/Js/ServiceProjectPackageListController.js");
        }
    }
}
