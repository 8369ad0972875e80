using System;

namespace Ufida.T.BAP.Web.UIControl
{
    /// <summary>
    /// The page a GridPager moved to (CurrentPageIndex, from 1) and the page size it shows.
    /// </summary>
    public class PageIndexChangedEventArgs : EventArgs
    {
        public PageIndexChangedEventArgs(int currentPageIndex, int pageSize)
        {
            CurrentPageIndex = currentPageIndex;
            PageSize = pageSize;
        }

        public int CurrentPageIndex { get; private set; }

        public int PageSize { get; private set; }
    }
}
