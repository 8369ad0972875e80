using System.Collections;
using Lanmeria.EAP.TSystem.Web.UI;

namespace Smart.Web.UI.WebControls
{
    /// <summary>
    /// The columns (or the frozen columns) of a SmartGrid, in display order. The view state of
    /// the collection is that of its columns, by position.
    /// </summary>
    public class SmartGridColumnCollection : IStateManager, ICollection
    {
        private readonly SmartGrid owner;
        private readonly ArrayList columns;
        private bool marked;

        public SmartGridColumnCollection(SmartGrid owner, ArrayList columns)
        {
            this.owner = owner;
            this.columns = columns;
        }

        public int Count
        {
            get { return this.columns.Count; }
        }

        public SmartGridColumn this[int index]
        {
            get { return (SmartGridColumn)this.columns[index]; }
        }

        public void Add(SmartGridColumn column)
        {
            AddAt(-1, column);
        }

        /// <summary>
        /// Puts the column at the index (at the end for -1); a column already in the collection
        /// is moved there.
        /// </summary>
        public void AddAt(int index, SmartGridColumn column)
        {
            this.columns.Remove(column);
            if (index < 0 || index > this.columns.Count)
            {
                this.columns.Add(column);
            }
            else
            {
                this.columns.Insert(index, column);
            }
            if (this.marked)
            {
                ((IStateManager)column).TrackViewState();
            }
            this.owner.OnColumnsChanged();
        }

        public void Clear()
        {
            this.columns.Clear();
            this.owner.OnColumnsChanged();
        }

        public void RemoveAt(int index)
        {
            this.columns.RemoveAt(index);
            this.owner.OnColumnsChanged();
        }

        public int IndexOf(SmartGridColumn column)
        {
            return this.columns.IndexOf(column);
        }

        /// <summary>
        /// The first column with this name, or null.
        /// </summary>
        public SmartGridColumn FromColumnName(string columnName)
        {
            foreach (SmartGridColumn column in this.columns)
            {
                if (column.ColumnName == columnName)
                {
                    return column;
                }
            }
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return this.columns.GetEnumerator();
        }

        // A collection, so the columns a page's markup lists are added to it.
        public void CopyTo(System.Array array, int index)
        {
            this.columns.CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this.columns.SyncRoot; }
        }

        bool System.Web.UI.IStateManager.IsTrackingViewState
        {
            get { return this.marked; }
        }

        void System.Web.UI.IStateManager.TrackViewState()
        {
            this.marked = true;
            foreach (IStateManager column in this.columns)
            {
                column.TrackViewState();
            }
        }

        object System.Web.UI.IStateManager.SaveViewState()
        {
            object[] states = new object[this.columns.Count];
            bool any = false;
            for (int i = 0; i < states.Length; i++)
            {
                states[i] = ((IStateManager)this.columns[i]).SaveViewState();
                any |= states[i] != null;
            }
            return any ? states : null;
        }

        void System.Web.UI.IStateManager.LoadViewState(object state)
        {
            object[] states = (object[])state;
            for (int i = 0; i < states.Length && i < this.columns.Count; i++)
            {
                if (states[i] != null)
                {
                    ((IStateManager)this.columns[i]).LoadViewState(states[i]);
                }
            }
        }
    }
}
