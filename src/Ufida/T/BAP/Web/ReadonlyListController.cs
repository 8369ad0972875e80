using System.Collections.Generic;
using Lanmeria.EAP.TSystem.Web.UI;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.WebControls.Grid;

namespace Ufida.T.BAP.Web
{
    /// <summary>
    /// The controller of a list that only shows records (no card, no state changes of its own):
    /// the page's controls are collected by their keys, then the list's grid ("grid", else a grid of
    /// its own) gets its columns, and the states are set before the page is finished.
    /// </summary>
    public abstract class ReadonlyListController<TService, TEntity> : ControllerBase
        where TService : class
    {
        private MelverelGrid grid;

        /// <summary>
        /// The title of the list's menu entry.
        /// </summary>
        public virtual string MenuTitle
        {
            get { return PageTitle; }
        }

        /// <summary>
        /// The service of the list's records.
        /// </summary>
        public abstract IEntityService<TEntity> EntityService { get; }

        protected MelverelGrid Grid
        {
            get { return grid ?? (grid = new MelverelGrid()); }
        }

        protected override void InitControl()
        {
            base.InitControl();
            Dictionary<string, Control> viewControls = new Dictionary<string, Control>();
            if (Context != null && Context.Controls != null)
            {
                foreach (KeyValuePair<string, System.Web.UI.Control> control in Context.Controls)
                {
                    if (control.Value is Control)
                    {
                        viewControls[control.Key] = (Control)control.Value;
                    }
                    if (control.Key == "grid" && control.Value is MelverelGrid)
                    {
                        grid = (MelverelGrid)control.Value;
                    }
                }
            }
            CollectControls(viewControls);
            InitGrid();
        }

        /// <summary>
        /// Takes the page's controls, by their keys.
        /// </summary>
        protected virtual void CollectControls(Dictionary<string, Control> viewControls)
        {
        }

        /// <summary>
        /// Sets the grid's columns.
        /// </summary>
        protected virtual void InitGrid()
        {
        }

        /// <summary>
        /// The rows the list exports, of the fields and condition given.
        /// </summary>
        protected virtual UFTable GetExportData(string selectFields, string whereOql)
        {
            return new UFTable();
        }

        protected override void BeforeProcessEnd()
        {
            SetState();
            base.BeforeProcessEnd();
        }

        /// <summary>
        /// Sets the states of the list's functions.
        /// </summary>
        protected abstract void SetState();
    }
}
