/*
 * Declares the service contract for marketing organ collaborate settings, combining voucher,
 * entity, print count and find contracts closed over MarketingOrganCollaborateSettingDTO from the
 * SCM DTO namespace. Besides a lookup without detail, it offers save, an import/export update,
 * syncing reference properties for a header or a list of details, and a generic typed read of one
 * setting detail. It declares its own default maker member with the same signature as the core
 * settings contract, without inheriting that contract.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.SCM.DTO;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    public interface IMarketingOrganCollaborateSettingService: IVoucherService<SCM.DTO.MarketingOrganCollaborateSettingDTO>,
                                        IEntityService<MarketingOrganCollaborateSettingDTO>,
                                        IPrintCount<MarketingOrganCollaborateSettingDTO>,
                                        IEntityFindService<MarketingOrganCollaborateSettingDTO>,
                                        IVoucherFindService<SCM.DTO.MarketingOrganCollaborateSettingDTO>
    {
        /// <summary>
        /// 修改营销组织价值链设置参数 查询明细不进行审计权限验证
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        MarketingOrganCollaborateSettingDTO FindByIdWithOutDetail(object id);

        /// <summary>
        /// 修改价值链后根据路径同步价值链字段
        /// </summary>
        /// <param name="dto">营销组织协同级别参数</param>
        /// 需求号:339092 修改值链关系后，关联性字段仍未更新成功
        void Save(MarketingOrganCollaborateSettingDTO dto);

        // 为解决导入时会根据价值链重写账套级数据
        void UpdateForImportExport(MarketingOrganCollaborateSettingDTO dto);

        /// <summary>
        /// This overload takes the detail list directly, while the next one takes the header DTO.
        /// </summary>
        void SyncReferenceProperty(IList<MarketingOrganCollaborateSettingDetailDTO> dtos);

        /// <summary>
        /// 同步明细数据至上级
        /// </summary>
        /// <param name="dto"></param>
        void SyncReferenceProperty(MarketingOrganCollaborateSettingDTO dto);

        /// <summary>
        /// T must derive from MarketingOrganCollaborateSettingDetailDTO and have a public
        /// parameterless constructor, so an implementation can create it with new T(); the result
        /// depends on the parameter entity.
        /// </summary>
        T GetMarketingOrganCollaborateSetting<T>(GetMarketingCollaborateSettingParamEntity param) where T : MarketingOrganCollaborateSettingDetailDTO, new();

        #region 商业模式营销账套基础信息共享方案
        /// <summary>
        /// 获取默认的制单人
        /// </summary>
        /// <returns></returns>
        Ufida.T.EAP.Domains.DTO GetMarketingOrganDefaultMaker();

        #endregion
    }
}
