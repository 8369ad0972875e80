/*
 * Declares the service contract for PersonDTO records. On top of the generic entity, print-count
 * and find interfaces, it adds paged and list queries, two delete forms, a name-uniqueness check
 * and salary-password reset. It also adds a group of user operations typed on the base
 * Ufida.T.EAP.Domains.DTO rather than on PersonDTO.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// IPersonService 的摘要说明
	/// </summary>
    public interface IPersonService : IEntityService<PersonDTO>, IPrintCount<PersonDTO>, IEntityFindService<PersonDTO>
    {
        UFTable FindByPage(out int totalCount, out int totalPage, string wheresql, int currentPageIndex, int pageSize);

        void Deletes(IList<object> personIds);
		/// <summary>
		/// Deletes takes a generic IList&lt;object&gt; of ids, while DeletePatch takes a
		/// non-generic IList named for DTOs, so the two expect different element kinds.
		/// </summary>
		void DeletePatch(IList personDTOs);
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        void UpdateForCallback(PersonDTO personDTO);

        /// <summary>
        /// 根据名称判断个人是否唯一
        /// </summary>
        /// <param name="personDTO">个人对象</param>
        /// <returns>是否唯一，如果为True,则唯一，否则不唯一</returns>
        bool IsUniqueName(PersonDTO personDTO, int status);

        /// <summary>
        /// 个人邀报个人
        /// </summary>
        /// <param name="personDTO"></param>
        void Invitation(PersonDTO personDTO);  

        /// <summary>
        /// The selected IDs arrive packed in one string, not as a list.
        /// </summary>
        void ResetSalaryPassword(string selectedIDs); 

        #region FW:用户DTO操作

        /// <summary>
        /// These user operations accept any subtype of the base DTO class, and the exact subtype
        /// expected is not fixed by the signatures.
        /// </summary>
        void AddUser(Ufida.T.EAP.Domains.DTO userDTO);

        void ModifyUser(Ufida.T.EAP.Domains.DTO userDTO);

        void DeleteUser(Ufida.T.EAP.Domains.DTO userDTO);

        void AfterUserDeleted(Ufida.T.EAP.Domains.DTO userDTO);

        #endregion
        bool IsCommonVersion();
        /// <summary>
        /// BC零售查询个人
        /// </summary>
        /// <param name="listDicst"></param>
        /// <returns></returns>
        List<object> FindPersonListBCRetail(List<object> listDicst);


    }
}
