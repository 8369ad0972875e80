using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Privilege.Interface;

namespace Ufida.T.BAP.Web.Manager
{
    /// <summary>
    /// The current user's rights on a page's function (its menu code), as the privilege service
    /// holds them.
    /// </summary>
    public class PrivilegeManager
    {
        public PrivilegeManager()
        {
        }

        public PrivilegeManager(string menuCode)
        {
            MenuCode = menuCode;
        }

        /// <summary>
        /// The menu (business) code of the page, e.g. "WL30".
        /// </summary>
        public string MenuCode { get; set; }

        /// <summary>
        /// Whether the user may do the operation (Add, Edit, Delete, ...) on the page's function.
        /// </summary>
        public bool HasPrivilegeByOperation(string operation)
        {
            IHoldFunctionAuthService service = ServiceFactory.getService() as IHoldFunctionAuthService;
            return service.IsHasAuth(TPContext.Current.User.UserID, MenuCode, operation);
        }

        /// <summary>
        /// The condition that limits the records of the DTO (e.g. "InventoryDTO") to those the
        /// current user holds data rights on; callers join it to theirs with " and ".
        /// </summary>
        public string GetDataAuthSql(string dtoName)
        {
            IHoldRowAuthService service = ServiceFactory.getService() as IHoldRowAuthService;
            return service.GetDataAuthSql(dtoName);
        }

        /// <summary>
        /// The user's row authorisation on the DTO's archives as a condition; " 1=1 " when the
        /// user may see all rows.
        /// </summary>
        public string GetRowAuthSql(string dtoName)
        {
            string sql = GetDataAuthSql(dtoName);
            return string.IsNullOrWhiteSpace(sql) ? " 1=1 " : sql;
        }
    }
}
