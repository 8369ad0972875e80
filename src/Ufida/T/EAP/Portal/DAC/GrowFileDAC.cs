using System.Collections.Generic;
using System.Data;

namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The organisation's registration file: its type and channel, and the organisation types of
    /// each product type.
    /// </summary>
    public class GrowFileDAC
    {
        public const string Key_RegisterOrgnizationField = "RegisterOrgnizationField";

        public const string Key_NewOrgnizationField = "NewOrgnizationField";

        public const string Key_RegisterChanneltype = "RegisterChanneltype";

        /// <summary>
        /// Product type to its organisation types (code to name).
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> GetRelationProTypeTypeCodes()
        {
            Dictionary<string, Dictionary<string, string>> types = new Dictionary<string, Dictionary<string, string>>();
            foreach (DataRow row in PortalDB.Query("SELECT ProType, TypeCode, TypeName FROM EAP_OrgTypeRelation").Rows)
            {
                string proType = (string)row["ProType"];
                if (!types.ContainsKey(proType))
                {
                    types[proType] = new Dictionary<string, string>();
                }
                types[proType][(string)row["TypeCode"]] = row["TypeName"] as string;
            }
            return types;
        }

        /// <summary>
        /// The name of the organisation type code in any product type; "" when none has it.
        /// </summary>
        public string GetOrganizationTypeName(Dictionary<string, Dictionary<string, string>> types, string typeCode)
        {
            if (types != null && typeCode != null)
            {
                foreach (Dictionary<string, string> codes in types.Values)
                {
                    string name;
                    if (codes.TryGetValue(typeCode, out name))
                    {
                        return name;
                    }
                }
            }
            return "";
        }
    }
}
