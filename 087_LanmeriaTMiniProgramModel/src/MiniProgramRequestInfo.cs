/*
 * Small shared value holders: PageInfo for paging, DateInfo with begin and end dates kept as
 * strings, and EnumInfo with its EnumItem list in lowercase public fields. Nothing validates them,
 * so a zero or negative page size or an unparseable date passes through unchanged.
 */
using System;
using System.Collections.Generic;
using Lanmeria.T.MiniProgram.Model.ExecutedInfo;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class PageInfo
    {
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int Count { get; set; }
        public int TotalCount { get; set; }
    }

    [Serializable]
    public class DateInfo
    {
        public DateInfo() { }

        public string BeginDate { get; set; }

        public string EndDate { get; set; }
    }

    [Serializable]
    public class EnumInfo
    {
        public string id;
        public string title;
        public string name;
        public List<EnumItem> enumItems;

    }


    [Serializable]
    public class EnumItem
    {
        public string id;
        public string code;
        public string name;
        public int position;
    }
}
