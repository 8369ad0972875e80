using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Dal;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    /// <summary>
    /// The records of the organisations uploaded to the cloud under each partner code: rows
    /// (ID, CreateDate, OrgIDs, PartnerCode) of CloudUploadRecord in the system database.
    /// </summary>
    public class CloudUploadRecordBP
    {
        private const string SystemDataSource = "UFTSystem";

        private const string Select = "select ID, CreateDate, OrgIDs, PartnerCode from CloudUploadRecord order by CreateDate desc";

        public CloudUploadRecordDTO[] GetAll()
        {
            return ToDTOs(DBSessionFactory.getDBSession(SystemDataSource).findDataTable(Select));
        }

        /// <summary>
        /// The latest records, at most topRecord of them.
        /// </summary>
        public CloudUploadRecordDTO[] GetTopRecords(int topRecord)
        {
            return GetAll().Take(topRecord).ToArray();
        }

        /// <summary>
        /// Adds the records in a transaction of their own: all of them or none.
        /// </summary>
        public void AddRecordsWithNewTran(CloudUploadRecordDTO[] records)
        {
            Write(records, false);
        }

        /// <summary>
        /// Replaces the records of each partner code by the given one, all in one transaction.
        /// There is no cache of the records here, so refreshCache changes nothing.
        /// </summary>
        public void UpdateRecords(bool refreshCache, CloudUploadRecordDTO[] records)
        {
            Write(records, true);
        }

        private static void Write(CloudUploadRecordDTO[] records, bool replace)
        {
            DBSession session = DBSessionFactory.getUserCtrlTranSession(SystemDataSource);
            try
            {
                session.beginTransaction();
                foreach (CloudUploadRecordDTO dto in records)
                {
                    if (replace)
                    {
                        session.executeNonQuery("delete from CloudUploadRecord where PartnerCode=@partnerCode", new IDataParameter[] { new SqlParameter("@partnerCode", dto.PartnerCode) });
                    }
                    session.executeNonQuery("insert into CloudUploadRecord (ID, CreateDate, OrgIDs, PartnerCode) values (@id, @createDate, @orgIds, @partnerCode)", new IDataParameter[]
                    {
                        new SqlParameter("@id", dto.ID), new SqlParameter("@createDate", dto.CreateDate),
                        new SqlParameter("@orgIds", dto.OrgIDs), new SqlParameter("@partnerCode", dto.PartnerCode)
                    });
                }
                session.commit();
            }
            catch
            {
                session.rollback();
                throw;
            }
            finally
            {
                session.close();
            }
        }

        private static CloudUploadRecordDTO[] ToDTOs(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => new CloudUploadRecordDTO
            {
                ID = Convert.ToString(row["ID"]),
                CreateDate = Convert.ToDateTime(row["CreateDate"]),
                OrgIDs = Convert.ToString(row["OrgIDs"]),
                PartnerCode = Convert.ToString(row["PartnerCode"])
            }).ToArray();
        }
    }
}
