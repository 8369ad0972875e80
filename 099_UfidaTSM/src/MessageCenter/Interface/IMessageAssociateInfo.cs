using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 消息关联数据接收人服务
    /// </summary>
    public interface IMessageAssociateInfo
    {
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="dto">MessageAssociateInfoDTO</param>
        void Create(MessageAssociateInfoDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="dto">MessageAssociateInfoDTO</param>
        void Delete(MessageAssociateInfoDTO dto);

        /// <summary>
        /// 删除实体--根据Id
        /// </summary>
        /// <param name="id">Id</param>
        void Delete(string id);

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="dto">MessageAssociateInfoDTO</param>
        void Update(MessageAssociateInfoDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="whereSql">where的sql子句</param>
        void DeleteByWhere(string whereSql);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IList</returns>
        IList<MessageAssociateInfoDTO> FindList(string whereOql);

        /// <summary>
        /// 查询--根据主键
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>MessageAssociateInfoDTO</returns>
        MessageAssociateInfoDTO FindById(string id);

        /// <summary>
        /// 根据查询条件查询 DTO
        /// </summary>
        /// <param name="whereOql">查询条件</param>
        /// <returns>MessageAssociateInfoDTO</returns>
        MessageAssociateInfoDTO FindDTO(string whereOql);
    }
}
