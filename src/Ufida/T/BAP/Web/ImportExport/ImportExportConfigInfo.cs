using System;
using System.Linq;
using System.Xml.Linq;
using Ufida.T.EAP.Aop.Annotation;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.BAP.Web.ImportExport
{
    /// <summary>
    /// The import/export of a voucher name, as the template registry (config/ImportExportConfig.xml
    /// of the application server) sets it: its title and kind, the DTO class its rows are made
    /// into and the BaseIOData class that imports and exports them.
    /// </summary>
    public class ImportExportConfigInfo
    {
        private static XElement registry;

        public string VoucherName { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The DisposalType of the template (TypeTransfer.GetTypebyNum).
        /// </summary>
        public int DisposalType { get; set; }

        /// <summary>
        /// The DTO class of the rows (DTOPool's short or full name).
        /// </summary>
        public string DtoName { get; set; }

        /// <summary>
        /// The BaseIOData class that imports and exports the rows; empty when the voucher has none.
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// Whether the import template differs from the voucher's browse template (its import
        /// alters it at run time: IAlterTemplateInRunTime); null when the voucher has no import.
        /// </summary>
        public bool? TemplateIsDiffrentFromBrowser { get; set; }

        /// <summary>
        /// The registry's root element, read once.
        /// </summary>
        internal static XElement Registry
        {
            get
            {
                if (registry == null)
                {
                    registry = XElement.Load(Constants.getAbsolutePath("/config/ImportExportConfig.xml"));
                }
                return registry;
            }
        }

        /// <summary>
        /// The entry of the voucher name; "EnumRecord_X" (and "EnumRecord_EnumRecord_X") is
        /// served by the entry "EnumRecord", titled by the enumeration's name (X, EnumRecord_X), as
        /// the entry's title is that of all of them. Null when the registry has none.
        /// </summary>
        internal static ImportExportConfigInfo Find(string voucherName)
        {
            string name = voucherName ?? string.Empty;
            XElement entry = Registry.Descendants("template").FirstOrDefault(t => (string)t.Attribute("name") == name)
                ?? Registry.Descendants("template").FirstOrDefault(t => name.StartsWith((string)t.Attribute("name") + "_"));
            if (entry == null)
            {
                return null;
            }
            ImportExportConfigInfo info = FromElement(entry);
            if (info.VoucherName != name)
            {
                info.Title = name.Substring(info.VoucherName.Length + 1);
            }
            info.VoucherName = voucherName;
            Type type = InstanceFactory.FindType(info.ClassName);
            info.TemplateIsDiffrentFromBrowser = type != null && typeof(IAlterTemplateInRunTime).IsAssignableFrom(type);
            return info;
        }

        internal static ImportExportConfigInfo FromElement(XElement entry)
        {
            return new ImportExportConfigInfo
            {
                VoucherName = (string)entry.Attribute("name"),
                Title = (string)entry.Attribute("title"),
                DisposalType = (int?)entry.Attribute("disposalType") ?? 1,
                DtoName = (string)entry.Attribute("dto"),
                ClassName = (string)entry.Attribute("class"),
            };
        }

        /// <summary>
        /// A new instance of the voucher's import; the base one, which saves no row, when the
        /// registry names none.
        /// </summary>
        internal BaseIOData CreateImport()
        {
            Type type = InstanceFactory.FindType(ClassName);
            return type == null ? new BaseIOData() : (BaseIOData)Activator.CreateInstance(type, true);
        }
    }
}
