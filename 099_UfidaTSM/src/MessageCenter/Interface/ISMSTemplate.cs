using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 短信模板接口
    /// </summary>
    public interface ISMSTemplate
    {
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="dto">SMSTemplateDTO</param>
        void Create(SMSTemplateDTO dto);

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="dto">SMSTemplateDTO</param>
        void Update(SMSTemplateDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="dto">SMSTemplateDTO</param>
        void Delete(SMSTemplateDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="id">模板ID</param>
        void Delete(string id);

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="whereOql">条件表达式</param>
        void DeleteByWhere(string whereOql);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IList</returns>
        IList<SMSTemplateDTO> FindList(string whereOql);

        /// <summary>
        /// 查询--根据主键
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>SMSTemplateDTO</returns>
        SMSTemplateDTO FindByID(string id);

        /// <summary>
        /// 查询--根据类型和对象名
        /// </summary>
        /// <param name="messageType">类型</param>
        /// <param name="messageObject">对象类型</param>
        /// <returns>SMSTemplateDTO</returns>
        SMSTemplateDTO FindDto(string messageType, string messageObject);

        /// <summary>
        /// 查询--根据对象名
        /// </summary>
        /// <param name="messageObject">短信对象类型</param>
        /// <returns>SMSTemplateDTO</returns>
        SMSTemplateDTO FindDtoByObject(string messageObject);

        /// <summary>
        /// 查询--根据对象名
        /// </summary>
        /// <param name="messageObject">短信对象类型</param>
        /// <returns>SMSTemplateDTO</returns>
        SMSTemplateDTO FindDtoByObjectForGzq(string messageObject);

        /// <summary>
        /// 查询--根据对象名
        /// </summary>
        /// <param name="messageObject">短信对象类型</param>
        /// <param name="sendTime">发送时间</param>
        /// <returns>SMSTemplateDTO</returns>
        SMSTemplateDTO FindDtoByObject(string messageObject, string sendTime);

        /// <summary>
        /// 查询--根据对象名
        /// </summary>
        /// <param name="messageObject">短信对象类型</param>
        /// <param name="sendTime">发送时间</param>
        /// <returns>SMSTemplateDTO</returns>
        SMSTemplateDTO FindDtoByObjectForGzq(string messageObject, string sendTime);

        /// <summary>
        /// 查询出数据集开发字段
        /// </summary>
        /// <param name="dtoName">DTO名称</param>
        /// <returns>开发字段集合</returns>
        IList<string> getDTODevelopFields(string dtoName);

        /// <summary>
        /// 查询单据无数据删除模板
        /// </summary>
        /// <param name="code">模板编码</param>
        /// <param name="id">规则ID</param>
        /// <returns>由#分割的单据编码#单据主键ID</returns>
        string GetVoucherDelTemplMessage(string code, string id);
    }
}
