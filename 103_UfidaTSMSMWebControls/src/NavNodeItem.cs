/*
 * Defines the node data that the navigation control renders. NavNodeCollection holds one
 * category's nodes in markup order. NavNodeItem carries each node's text, value, target page name,
 * importance flag, status and OP. Declarative markup fills the items through their public setters,
 * rendering reads them, and an ItemDataBound handler may change their status before their links
 * are drawn.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.ComponentModel;
using System.Web;
using Ufida.T.EAP.Portal.Interface;
using Ufida.T.EAP.Portal.DTO;
using Ufida.T.EAP.Portal.Interface.Functions;
namespace Ufida.T.SM.SMWebControls
{
    /// <summary>
    /// As with CategoryCollection, each hiding member forwards to List&lt;T&gt;, so the Count and
    /// indexer used in Render return the list's own values.
    /// </summary>
    [ToolboxItem(false)]
    [ParseChildren(true)]
    public class NavNodeCollection : List<NavNodeItem>
    {
        public NavNodeCollection()
        {
        }


        public new int Count
        {
            get
            {
                return base.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public new void Add(NavNodeItem item)
        {
            base.Add(item);
        }

        public new void Clear()
        {
            base.Clear();
        }

        public new bool Contains(NavNodeItem item)
        {
            return base.Contains(item);
        }

        public new bool Remove(NavNodeItem item)
        {
            return base.Remove(item);
        }

        public new NavNodeItem this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
    }

    /// <summary>
    /// A plain holder whose fields start as null, false and the enum's default value until markup
    /// or code sets them.
    /// </summary>
    [DefaultProperty("Text")]
    public class NavNodeItem
    {
        private string _Text;

        private string _Value;

        private string _DtoName;

        private bool _IsImportant;

        private string _PageName;

        private ItemStatusType _ItemStatusType;

        private string _OP;
        /// <summary>
        /// NotifyParentProperty makes a designer report edits to these properties as changes to the
        /// owning control.
        /// </summary>
        [NotifyParentProperty(true)]
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }
        [NotifyParentProperty(true)]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
        [NotifyParentProperty(true)]
        public string DtoName
        {
            get
            {
                return _DtoName;
            }
            set
            {
                _DtoName = value;
            }
        }

        /// <summary>
        /// When true, Render places the importance icon in the node's first cell.
        /// </summary>
        [NotifyParentProperty(true)]
        public bool IsImportant
        {
            get
            {
                return _IsImportant;
            }
            set
            {
                _IsImportant = value;
            }
        }
        /// <summary>
        /// Relative page name that Render combines with PageRoot, treating null as empty.
        /// </summary>
        [NotifyParentProperty(true)]
        public string PageName
        {
            get
            {
                return _PageName;
            }
            set
            {
                _PageName = value;
            }
        }
        /// <summary>
        /// Normal produces a clickable link and NoRight a disabled one. An ItemDataBound handler
        /// may overwrite this value before the link is built.
        /// </summary>
        [NotifyParentProperty(true)]
        public ItemStatusType ItemStatusType
        {
            get
            {
                return _ItemStatusType;
            }
            set
            {
                _ItemStatusType = value;
            }
        }
        [NotifyParentProperty(true)]
        public string OP
        {
            get
            {
                return _OP;
            }
            set
            {
                _OP = value;
            }
        }

    }
}
