/*
 * One parameterless call returns the departments wrapped in a ReturnDepartment result.
 */
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.AA.DTO.MB;
using Ufida.T.BAP.Base;
using Ufida.T.MB.DTO;
using Ufida.T.SCM.DTO;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.CRM;

namespace Ufida.T.AA.Interface.MB
{
    /// <summary>
    /// IMBAADepartment 接口定义
    /// </summary>
    public interface IMBAADepartment
    {
        ReturnDepartment GetDepartment();
    }
}
