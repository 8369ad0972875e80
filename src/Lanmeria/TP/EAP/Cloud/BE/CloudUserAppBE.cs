using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Dal;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    /// <summary>
    /// The mappings as the collaboration app (CloudUserAppBP of 093) asks for them: by data source,
    /// user, person, cloud user and bind state, over the same rows of Eap_CloudUserApp. A person's
    /// mapping (UserType 1) gives its person in PersonId.
    /// </summary>
    public partial class CloudUserAppBE
    {
        public CloudUserAppBE()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// A mapping with only PersonId set is stored as the person's (UserType 1).
        /// </summary>
        public void AddDTO(string dataSource, CloudUserAppDTO dto)
        {
            if (string.IsNullOrEmpty(dto.TUserId) && !string.IsNullOrEmpty(dto.PersonId))
            {
                dto.TUserId = dto.PersonId;
                dto.UserType = 1;
            }
            new CloudUserAppBE(dataSource).AddDTO(dto);
        }

        public void UpdateDTO(string dataSource, CloudUserAppDTO dto)
        {
            new CloudUserAppBE(dataSource).UpdateDTO(dto);
        }

        public void ClearToken(string dataSource)
        {
            new CloudUserAppBE(dataSource).ClearAllToken();
        }

        public List<CloudUserAppDTO> GetDTOsByAllTUserId()
        {
            return Find(this.dataSource, "UserType=0");
        }

        public List<CloudUserAppDTO> GetDTOsByAllPersonId()
        {
            return Find(this.dataSource, "UserType=1");
        }

        public CloudUserAppDTO GetDTOByPersonId(string personId)
        {
            return Find(this.dataSource, "UserType=1 And UserID=@id", new SqlParameter("@id", personId)).FirstOrDefault();
        }

        public CloudUserAppDTO GetDTOByTUserId(string dataSource, string tUserId)
        {
            return Find(dataSource, "UserType=0 And UserID=@id", new SqlParameter("@id", tUserId)).FirstOrDefault();
        }

        public List<CloudUserAppDTO> GetDTOsByTUserIds(string dataSource, List<string> tUserIds)
        {
            if (tUserIds == null || tUserIds.Count == 0)
            {
                return new List<CloudUserAppDTO>();
            }
            SqlParameter[] ids = tUserIds.Select((id, i) => new SqlParameter("@id" + i, id)).ToArray();
            return Find(dataSource, "UserType=0 And UserID in (" + string.Join(",", ids.Select(p => p.ParameterName)) + ")", ids);
        }

        public List<CloudUserAppDTO> GetDTOsByCloudUserId(string dataSource, string cloudUserId)
        {
            return Find(dataSource, "AppUserID=@cloudUserId", new SqlParameter("@cloudUserId", cloudUserId));
        }

        public List<CloudUserAppDTO> GetDTOsByCloudUserNames(string dataSource, List<string> cloudUserNames)
        {
            if (cloudUserNames == null || cloudUserNames.Count == 0)
            {
                return new List<CloudUserAppDTO>();
            }
            SqlParameter[] names = cloudUserNames.Select((name, i) => new SqlParameter("@name" + i, name)).ToArray();
            return Find(dataSource, "AppUserName in (" + string.Join(",", names.Select(p => p.ParameterName)) + ")", names);
        }

        /// <summary>
        /// The mappings that joined the cloud organisation, the latest first.
        /// </summary>
        public List<CloudUserAppDTO> GetDTOsByJoinedState(string dataSource)
        {
            return Persons(dataSource, new CloudUserAppBE(dataSource).GetDTOs("AuthStateItemTb.Code='" + CloudAppAuthStateEnum.Joined + "'"));
        }

        public CloudUserAppDTO GetFirstJoinedDTO(string dataSource)
        {
            return GetDTOsByJoinedState(dataSource).FirstOrDefault();
        }

        /// <summary>
        /// The joined mapping of an active administrator with this cloud user name.
        /// </summary>
        public CloudUserAppDTO GetJoinedAdminUserDTO(string dataSource, string userName)
        {
            return new CloudUserAppBE(dataSource).GetAdminDTOs("AuthStateItemTb.Code='" + CloudAppAuthStateEnum.Joined + "'")
                .FirstOrDefault(dto => dto.CloudUserName == userName);
        }

        public List<string> GetJoinedCloudUserIds(string dataSource)
        {
            return GetDTOsByJoinedState(dataSource).Select(dto => dto.CloudUserId).ToList();
        }

        public List<string> GetJoinedTUserIds(string dataSource)
        {
            return GetDTOsByJoinedState(dataSource).Where(dto => dto.UserType == 0).Select(dto => dto.TUserId).ToList();
        }

        /// <summary>
        /// The listed mappings (those of a user or person that exists) whose own row meets the
        /// condition, its values given as parameters.
        /// </summary>
        private static List<CloudUserAppDTO> Find(string dataSource, string condition, params SqlParameter[] values)
        {
            DBSession session = string.IsNullOrEmpty(dataSource) ? DBSessionFactory.getDBSession() : DBSessionFactory.getDBSession(dataSource);
            DataTable ids = session.findDataTable("select Id from Eap_CloudUserApp where " + condition, values);
            if (ids.Rows.Count == 0)
            {
                return new List<CloudUserAppDTO>();
            }
            string idList = string.Join(",", ids.Rows.Cast<DataRow>().Select(row => Convert.ToInt32(row[0]).ToString()));
            return Persons(dataSource, new CloudUserAppBE(dataSource).GetDTOs("[Eap_CloudUserApp].Id in (" + idList + ")"));
        }

        private static List<CloudUserAppDTO> Persons(string dataSource, List<CloudUserAppDTO> dtoList)
        {
            foreach (CloudUserAppDTO dto in dtoList)
            {
                dto.DataSource = dataSource;
                if (dto.UserType == 1)
                {
                    dto.PersonId = dto.TUserId;
                }
            }
            return dtoList;
        }
    }
}
