using System;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The markup the designer's toolbox writes for a control.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxDataAttribute : Attribute
    {
        private readonly string data;

        public ToolboxDataAttribute(string data)
        {
            this.data = data;
        }

        public string Data
        {
            get { return this.data; }
        }
    }
}
