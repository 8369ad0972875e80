using System;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// How the designer persists a control property in markup.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PersistenceModeAttribute : Attribute
    {
        private readonly PersistenceMode mode;

        public PersistenceModeAttribute(PersistenceMode mode)
        {
            this.mode = mode;
        }

        public PersistenceMode Mode
        {
            get { return this.mode; }
        }
    }
}
