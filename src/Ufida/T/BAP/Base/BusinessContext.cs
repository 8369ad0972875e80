using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// 业务的上下文: 当前会话登录的用户
    /// </summary>
    public sealed class BusinessContext
    {
        private static readonly BusinessContext current = new BusinessContext();

        public BusinessContext()
        {
        }

        public static BusinessContext Current
        {
            get { return current; }
        }

        public UserInfo UserInfo
        {
            get { return TPContext.Current.User; }
        }

        private readonly AuditProcessTable auditProcessTable = new AuditProcessTable();

        /// <summary>
        /// 单据(按菜单编码, 如 "SA01")是否启用了审批流
        /// </summary>
        public AuditProcessTable AuditProcessTable
        {
            get { return auditProcessTable; }
        }
    }
}
