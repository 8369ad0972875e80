using System.Collections.Generic;
using Ufida.T.SM.IndustryType.DTO;

namespace Ufida.T.SM.IndustryType.Interface
{
    /// <summary>
    /// 行业类型
    /// </summary>
    public interface IIndustryType
    {
        /// <summary>
        /// 获取行业类型列表
        /// </summary>
        /// <returns></returns>
        IList<IndustryTypeDTO> GetIndustryTypeList();

        /// <summary>
        /// 获取指定行行业类型
        /// </summary>
        /// <param name="id">行业类型编码</param>
        /// <returns></returns>
        IndustryTypeDTO GetIndustryType(string id);


        /// <summary>
        /// 获取指定行行业类型
        /// </summary>
        /// <param name="code">行业类型编码</param>
        /// <returns></returns>
        IndustryTypeDTO GetIndustryTypeByCode(string code);

        /// <summary>
        /// 获取带科目的行业类型
        /// </summary>
        /// <param name="industryCode"></param>
        /// <returns></returns>
        IndustryTypeDTO GetIndustryTypeWithSubject(string industryCode);

        /// <summary>
        /// 获取科目分类
        /// </summary>
        /// <param name="dto">行业类型</param>
        /// <returns></returns>
        IList<SubjectClassDTO> GetSubjectClassList(IndustryTypeDTO dto);

        /// <summary>
        /// Returns subjects together with their subject classes for one industry code in a single
        /// table, so callers need not join the two lists themselves.
        /// </summary>
        Ufida.T.EAP.Data.UFTable GetSubjectAndSubjectClass(string industryCode);
        /// <summary>
        /// 获取科目分类
        /// </summary>
        /// <param name="code">行业类型编码</param>
        /// <returns></returns>
        IList<SubjectClassDTO> GetSubjectClassList(string code);
    }
}
