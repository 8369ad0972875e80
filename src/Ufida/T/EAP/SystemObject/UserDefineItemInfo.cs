using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// One user-defined item (自定义项) set up on a voucher.
    /// </summary>
    [Serializable]
    public class UserDefineItemInfo
    {
        /// <summary>
        /// The field name without the table prefix (e.g. "pubuserdefnvc1", "priuserdefdecm2").
        /// </summary>
        public string FieldName { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The title the item had before the account renamed it.
        /// </summary>
        public string OriginalTitle { get; set; }

        /// <summary>
        /// Whether the account uses the item.
        /// </summary>
        public bool beUsed { get; set; }

        /// <summary>
        /// 表头=1，表体=2
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// "Int", "Bool", "Date", "DateTime", ... or a text type.
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// 相当于浮点数自定义项
        /// </summary>
        public bool IsDecimal { get; set; }

        public int Precision { get; set; }

        /// <summary>
        /// The default value, or a macro such as "[%SystemDate%]" or "[%LoginDate%]".
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// The greatest length of the item's value (of a decimal: its integer digits).
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// The enumeration an enumeration item offers.
        /// </summary>
        public string EnumName { get; set; }

        /// <summary>
        /// Whether the item may be left empty, and whether it is read-only on a stored record.
        /// </summary>
        public bool AllowNone { get; set; }

        public bool EditReadOnly { get; set; }

        /// <summary>
        /// The DTO class a reference item refers to, and the field of it the item shows.
        /// </summary>
        public string RefDTOName { get; set; }

        public string RefShowField { get; set; }

        /// <summary>
        /// The text that tells which values the item takes.
        /// </summary>
        public string ExpressionTips { get; set; }
    }
}
