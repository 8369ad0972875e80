using System;

namespace Ufida.T.EAP.Privilege
{
    /// <summary>
    /// 用户（或用户组）：账套管理员、看板用户等。
    /// </summary>
    [Serializable]
    public class UserDTO : Ufida.T.EAP.Domains.DTO
    {
        /// <summary>
        /// The marketing organisation the user works in ("1" for the head office).
        /// </summary>
        public object IdMarketingOrgan { get; set; }

        public Ufida.T.AA.DTO.MarketingOrganDTO MarketingOrganDTO { get; set; }

        /// <summary>
        /// 是否总部（角色）
        /// </summary>
        public bool IsHeadQuarters { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 是否零售（报销、配送）用户组
        /// </summary>
        public bool IsRetail { get; set; }

        /// <summary>
        /// 是否 web 用户、移动用户、督导（公有云）
        /// </summary>
        public bool IsWeb { get; set; }

        public bool IsMobile { get; set; }

        public bool IsDst { get; set; }

        /// <summary>
        /// 是否系统预置
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// 名称是否不可修改
        /// </summary>
        public bool IsModify { get; set; }

        /// <summary>
        /// 0 用户，1 角色（用户组）
        /// </summary>
        public int ActorType { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int OrderNum { get; set; }

        /// <summary>
        /// 是否停用
        /// </summary>
        public bool IsStoped { get; set; }

        /// <summary>
        /// 密码（加密后的文本）
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 用户类型（枚举项 UserType 的 id）
        /// </summary>
        public int IdUserType { get; set; }

        /// <summary>
        /// 云用户 id；不是云用户时为空
        /// </summary>
        public string CloudUserId { get; set; }

        public string DuduPhone { get; set; }

        /// <summary>
        /// 对应的员工（人员）id
        /// </summary>
        public object IdPerson { get; set; }

        /// <summary>
        /// 员工 id 与名称，按用户卡片选定的员工
        /// </summary>
        public int PersionId { get; set; }

        public string PersionName { get; set; }

        /// <summary>
        /// 所属用户组（角色）id
        /// </summary>
        public object Idgroup { get; set; }

        /// <summary>
        /// 保存时是否已启用营销机构
        /// </summary>
        public bool EnabledMarketingOrganId { get; set; }

        /// <summary>
        /// 是否控制登录、是否看板用户
        /// </summary>
        public bool IsControlLogin { get; set; }

        public bool IsBoard { get; set; }

        public string Mobile { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// The name of the person (employee) the user is.
        /// </summary>
        public string PersonName { get; set; }
    }
}
