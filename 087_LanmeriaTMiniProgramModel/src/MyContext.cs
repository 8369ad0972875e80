/*
 * Serializable data holders for display configuration: modules, vouchers, voucher tabs, display
 * solutions and the display items inside them. Every member is a public field with no logic or
 * validation, so field names and types form the whole contract. ViewModelBase supplies the
 * VoucherId field that MiniProgramViewModel inherits.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections;
using Ufida.T.SCM.Base;

using Lanmeria.T.MiniProgram.Model.ExecutedInfo;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class ViewModelSetVoucherTab
    {
        public int id;
        public string code;
        public string title;
        public string origTitle;
        public bool isSystem;
        public bool canDisplay;
        /// <summary>
        /// A plain int, and nothing here ties it to the id of any ViewModelSetVoucher.
        /// </summary>
        public int idViewModelSetVoucher;
        public int position;
    }

    [Serializable]
    public class ViewModelBase
    {
        public string VoucherId;
    }

    /// <summary>
    /// Settings come in pairs such as display and origDisplay, or listDisplay and origListDisplay,
    /// and nothing in this class keeps a pair in step.
    /// </summary>
    [Serializable]
    public class ViewModelDisplayItem
    {
        public int id;
        public int idViewModelDisplaySolution;
        public string code;
        public string name;
        public string title;
        public int position;
        public bool canDisplay;
        public bool display;
        public bool origDisplay;
        public bool isReadonly;
        public string groupCode;
        public string groupName;
        public string groupTitle;
        public int groupPosition;
        public bool listCanDisplay;
        public bool listDisplay;
        public bool origListDisplay;
        public bool listIsReadOnly;
        public string expressionName;
        public string orignalTitle;
        public int maxLength;
        public int precision;
    }

    /// <summary>
    /// Used by MiniProgramViewModelResponse and MiniProgramViewModelRequest. Its two list fields
    /// start as empty lists, so they are non-null unless a caller or deserializer assigns null.
    /// </summary>
    [Serializable]
    public class ViewModelDisplaySolution
    {
        public int id;
        public string code;
        public string title;
        public string searchName;
        public int searchPlanId;
        public string expressionName;
        public bool isSystem;
        public bool hasExecuteState;
        public IList<ViewModelDisplayItem> items = new List<ViewModelDisplayItem>();
        public IList<ViewModelExecutedInfo> executedInfos = new List<ViewModelExecutedInfo>();
    }


    [Serializable]
    public class ViewModelSetModule
    {
        public int id;
        public string code;
        public string title;
        public string origTitle;
        public bool isSystem;
        public bool display;
        public int position;
        public string descrip;
        public string outTitle;
    }

    [Serializable]
    public class ViewModelSetVoucher
    {
        public int id;
        public string code;
        public string title;
        public string origTitle;
        public bool isSystem;
        public bool display;
        public int idModule;
        public int position;
    }
}
