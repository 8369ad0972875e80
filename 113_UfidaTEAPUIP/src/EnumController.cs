/*
 * Exposes enum data to the import/export framework and to run-time template changes through one
 * lazily created shared instance. Each export, import and metadata call is passed on to the enum
 * service obtained from the service factory.
 */
using Ufida.T.EAP.SystemObject;
using System.Collections.Generic;

using Ufida.T.BAP.Web.ImportExport;


namespace Ufida.T.EAP.UIP
{
    public class EnumController : BaseIOData, IAlterTemplateInRunTime
    {
        private static EnumController enumInstance;

        /// <summary>
        /// The first access creates the instance, and later accesses return that same instance.
        /// </summary>
        static public EnumController EnumInstance
        {
            get
            {
                if (enumInstance == null)
                {
                    enumInstance = new EnumController();
                }
                return enumInstance;
            }
        }

        /// <summary>
        /// Fetched once per instance by this field initializer at construction; the as-cast yields
        /// null if the returned service does not implement IEnumService.
        /// </summary>
        private Ufida.T.EAP.Interface.IEnumService enumService = Ufida.T.EAP.Aop.ServiceFactory.getService() as Ufida.T.EAP.Interface.IEnumService;
        public override System.Collections.IList ConcreteExportData(string voucherName, string condition)
        {
            return enumService.ConcreteExportData(voucherName, condition);
        }
        public override void ConcreteImportData(string voucherName, Ufida.T.EAP.Domains.DTO dto)
        {
            enumService.ConcreteImportData(voucherName, dto);
        }

        #region IAlterTemplateInRunTime 成员
        /// <summary>
        /// Returns null for any voucher name.
        /// </summary>
        public VoucherInfo AlterTemplate(string voucherName)
        {
            return null;
        }

        public Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo AlterTemplateMetaData(string name)
        {
            return enumService.GetEnumMetaData(name);
        }
        #endregion

    }
}
