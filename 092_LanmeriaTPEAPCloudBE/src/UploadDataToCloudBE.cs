/*
 * Lists cloud-enabled accounts from the UFTSystem database by matching EAP_Account against
 * EAP_SystemOption records named TOCLOUDRECORD_ followed by the org id.
 */
using System;
using System.Data;
using Ufida.T.EAP.MID.DBOperate;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    public class UploadDataToCloudBE
    {
        private const string TableName = "EAP_SystemOption";

        public UploadDataToCloudBE()
        {
        }

        public DataTable GetHasNoUploadRecordOrgIdAndDsNameTable(int topRecord = 0)
        {
            // RIGHT(name, len(name)-14) drops the 14-character TOCLOUDRECORD_ prefix, so
            // TOCLOUDRECORD_123 yields 123; accounts with OpenCloudAppState 1 and no such record
            // are returned.
            string sql = @"SELECT {0} CloudOrganizationID as OrgId, DsName FROM EAP_Account 
                                    WHERE OpenCloudAppState = 1 
                                    And CloudOrganizationID NOT IN (
                                        SELECT RIGHT([name], len([name])-14) FROM {1} 
                                        WHERE [name] LIKE 'TOCLOUDRECORD_%'
                                    )";
            // A topRecord of 0 means no limit; 5 gives " top 5".
            sql = string.Format(sql, topRecord == 0 ? string.Empty : " top " + topRecord.ToString(), TableName);
            return DBOperateUtility.FindDataTableByUserCtrl("UFTSystem", sql);
        }

        public DataTable GetNoMatchValueOrgIdAndDsNameAndRecordTable(string value, int topRecord = 0)
        {
            string sql = @"SELECT {0} CloudOrganizationID as OrgId, DsName,{1}.value as Record FROM EAP_Account 
                                    INNER JOIN {1} 
                                    ON EAP_Account.CloudOrganizationID = RIGHT({1}.[name], len({1}.[name]) - 14)
                                    WHERE {1}.value <> '{2}' 
                                    And {1}.[name] LIKE 'TOCLOUDRECORD_%' Order By {1}.Updated Desc";
            // Returns accounts whose record value differs from the given value, newest record
            // first; single quotes in the value are doubled.
            sql = string.Format(sql, topRecord == 0 ? string.Empty : " top " + topRecord.ToString(), TableName, value == null ? null : value.Replace("'", "''"));
            return DBOperateUtility.FindDataTableByUserCtrl("UFTSystem", sql);
        }
    }
}
