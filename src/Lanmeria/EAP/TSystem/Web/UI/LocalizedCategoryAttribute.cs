using System;
using System.ComponentModel;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The designer's category of a control property, given by its resource name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string category)
            : base(category)
        {
        }
    }
}
