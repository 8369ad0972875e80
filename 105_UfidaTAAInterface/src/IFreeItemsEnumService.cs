using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MessageCenter.DTO;
using Ufida.T.EAP.MessageCenter.Domain;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 管辖范围：自由项枚举相关操作
    /// </summary>
    public interface IFreeItemsEnumService
    {
        /// <summary>
        /// 插入自由项枚举
        /// </summary>
        void Create(FreeItemsEnumDTO freeItemsEnumDTO);
        /// <summary>
        /// 更新自由项枚举
        /// </summary>
        void Update(FreeItemsEnumDTO freeItemsEnumDTO);
        /// <summary>
        /// 删除自由项枚举
        /// </summary>
        void Delete(FreeItemsEnumDTO freeItemsEnumDTO);
        /// <summary>
        /// 从自由项枚举表读取自由项枚举列表
        /// </summary>
        void GetFreeItemsEnum();
    }
}
