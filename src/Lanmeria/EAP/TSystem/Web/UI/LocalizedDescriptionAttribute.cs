using System;
using System.ComponentModel;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The designer's description of a control property, given by its resource name.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string description)
            : base(description)
        {
        }
    }
}
