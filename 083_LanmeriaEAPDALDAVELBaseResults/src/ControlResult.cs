/*
 * Base for typed snapshots of server controls. InjectFrom first copies the fields all controls
 * share: ID, visibility, and attribute and style pairs for HTML or web controls. It then casts the
 * control to T and hands it to the subclass's Convert for the type-specific fields.
 */
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public abstract class ControlResult<T> : IValueInjection, IControlResult where T : Control
    {
        public abstract void Convert(T control);

        public string Id { get; set; }

        /// <summary>
        /// Virtual, and it uses the runtime type, so a subclass instance reports its own name, such
        /// as "AspTextBoxResult".
        /// </summary>
        public virtual string TypeName
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public List<KeyValue> Attributes { get; set; }

        public List<KeyValue> Style { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Entry point for callers; Convert is not meant to be called on its own, since it skips
        /// the shared fields set here.
        /// </summary>
        public void InjectFrom(Control control)
        {
            this.Id = control.ID;
            this.Visible = control.Visible;
            // HtmlControl is checked before WebControl. For a control that is neither, Attributes
            // and Style are left as they were, null for a new instance.
            if (control is HtmlControl)
            {
                var c = control as HtmlControl;
                // Each attribute key becomes one KeyValue, in the collection's key order; a
                // control with no attributes gives an empty list.
                this.Attributes = c.Attributes.Keys.Cast<string>().Select<string, KeyValue>(s => new KeyValue(s, c.Attributes[s])).ToList();
                this.Style = c.Style.Keys.Cast<string>().Select<string, KeyValue>(s => new KeyValue(s, c.Style[s])).ToList();
            }
            else if (control is WebControl)
            {
                var c = control as WebControl;
                this.Attributes = c.Attributes.Keys.Cast<string>().Select<String, KeyValue>(s => new KeyValue(s, c.Attributes[s])).ToList();
                this.Style = c.Style.Keys.Cast<String>().Select<String, KeyValue>(s => new KeyValue(s, c.Style[s])).ToList();
            }
            // The as-cast gives null, not an exception, when the control is not a T.
            var value = control as T;
            this.Convert(value);
        }
    }
}
