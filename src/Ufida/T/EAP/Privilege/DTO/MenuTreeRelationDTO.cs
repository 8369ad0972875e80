using System;

namespace Ufida.T.EAP.Privilege.DTO
{
    /// <summary>
    /// 菜单树关系：菜单在授权表中的显示控制（按钮数量）与其单独的授权控制页面。
    /// </summary>
    [Serializable]
    public class MenuTreeRelationDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// 菜单编码
        /// </summary>
        public string MenuCode { get; set; }

        /// <summary>
        /// 是否控制授权表中显示的功能点数量
        /// </summary>
        public bool IsControlShowNum { get; set; }

        /// <summary>
        /// 授权表中显示的功能点数量，其余归入“全部”
        /// </summary>
        public int ControlNum { get; set; }

        /// <summary>
        /// 菜单的授权控制页面；为空时用 ControlPage.aspx
        /// </summary>
        public string ControlPage { get; set; }

        /// <summary>
        /// 控制页面的扩展脚本（相对站点根）
        /// </summary>
        public string ControlJS { get; set; }
    }
}
