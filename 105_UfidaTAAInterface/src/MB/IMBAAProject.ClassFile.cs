/*
 * A single lookup for the MB callers: a Param string in, a ReturnProjectInfo out.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.MB;
using Ufida.T.AA.DTO.CRM;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBAAProject 接口定义
    /// </summary>
    public interface IMBAAProject
    {
        ReturnProjectInfo GetProjectInfo(string Param);
    }
}
