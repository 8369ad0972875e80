namespace Lanmeria.TP.EAP.Cloud.DTO.Common
{
    /// <summary>
    /// The keys of the records kept in the cloud's cache.
    /// </summary>
    public static class RecordKeys
    {
        /// <summary>
        /// The hash of an account's latest pushed base-info timestamps, one field a table.
        /// </summary>
        public static string GetBaseInfoTimeStampRecordKey(string accountCode)
        {
            return "BaseInfoTimeStamp_" + accountCode;
        }
    }
}
