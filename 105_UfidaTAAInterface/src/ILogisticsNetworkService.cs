/*
 * Declares the service contract for logistics network records, closed over LogisticsNetworkDTO
 * through the entity, print count and find service contracts. It covers creating an instance from
 * a class id, create, update, delete, batch delete, copy, list and table queries, a paged field
 * query and record navigation, plus adding send information.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
    public interface ILogisticsNetworkService : IEntityService<LogisticsNetworkDTO>,
                                        IPrintCount<LogisticsNetworkDTO>,
                                        IEntityFindService<LogisticsNetworkDTO>
    {
        /// <summary>
        /// The id is typed as object, so the interface puts no constraint on the key type.
        /// </summary>
        LogisticsNetworkDTO GetInstance(object partneClassID);

        void Create(LogisticsNetworkDTO logisticsNetworkDTO);

        void Update(LogisticsNetworkDTO logisticsNetworkDTO);

        void Delete(LogisticsNetworkDTO logisticsNetworkDTO);

        /// <summary>
        /// Unlike the single Delete, the batch form takes an IList&lt;object&gt; rather than DTOs.
        /// </summary>
        void Deletes(IList<object> logisticsNetworkDTOs);

        /// <summary>
        /// Takes an existing DTO and returns a LogisticsNetworkDTO.
        /// </summary>
        LogisticsNetworkDTO Copy(LogisticsNetworkDTO oldDTO);

        #region IEntityFindService 成员
        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindTable(string selectFields, string whereOql);
        /// <summary>
        /// The paged query takes a selectFields argument and reports totalCount and totalPage
        /// through out parameters.
        /// </summary>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        LogisticsNetworkDTO FindById(object id);

        LogisticsNetworkDTO FindFirst(out int totalCount, LogisticsNetworkDTO dto, string whereOql, int standandLevel);

        LogisticsNetworkDTO FindLast(out int totalCount, LogisticsNetworkDTO dto, string whereOql, int standandLevel);

        LogisticsNetworkDTO FindNext(out int totalCount, LogisticsNetworkDTO dto, out int currentIndex,
                         string whereOql, int standandLevel);

        LogisticsNetworkDTO FindPrevious(out int totalCount, LogisticsNetworkDTO dto, out int currentIndex,
                             string whereOql, int standandLevel);
        #endregion
        string GetEndNode(string NodeValue);
        /// <summary>
        /// Takes a SendInfoDTO and returns nothing.
        /// </summary>
        void AddLogisticsSendInfo(SendInfoDTO addrees);
    }
}
