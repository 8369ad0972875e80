/*
 * List page for service project records; it inherits all behavior from the generic base-info list
 * over IServiceProject and ServiceProjectDTO.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.BAP.Web.BaseInfo.List;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base;
namespace Ufida.T.AA.DR.UIP
{
    [ClientObject("Ufida.T.AA.DR.Client.ServiceProjectList")]
    public class ServiceProjectListController : BaseInfoListController<IServiceProject, ServiceProjectDTO>
    {
    }
}
