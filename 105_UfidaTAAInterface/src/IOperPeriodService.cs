/*
 * Declares the operation period service over OperPeriodDTO. It inherits no base contracts, so it
 * declares its own create, update, delete and find members. Instances are created for a given
 * year, and records can be read back by year as a UFTable.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    public interface IOperPeriodService
    {
        /// <summary>
        /// 新增一条会计期间
        /// iYear : 会计年
        /// </summary>
        OperPeriodDTO GetInstance(int iYear);

        void Create(OperPeriodDTO operDTO);

        void Update(OperPeriodDTO operDTO);

        void Delete(OperPeriodDTO operDTO);

        /// <summary>
        /// Takes the year as an int and returns rows as a UFTable instead of DTOs.
        /// </summary>
        UFTable FindByYear(int iYear);

        #region IEntityFindService 成员

        IList FindList(string whereOql);
        UFTable FindTable(string whereOql);
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);
        OperPeriodDTO FindById(object id);
        OperPeriodDTO FindFirst(out int totalCount, OperPeriodDTO dto, string whereOql, int standandLevel);
        OperPeriodDTO FindLast(out int totalCount, OperPeriodDTO dto, string whereOql, int standandLevel);
        /// <summary>
        /// Next and Previous take the current dto and also report a position through currentIndex;
        /// First and Last report only totalCount.
        /// </summary>
        OperPeriodDTO FindNext(out int totalCount, OperPeriodDTO dto, out int currentIndex,
                           string whereOql, int standandLevel);
        OperPeriodDTO FindPrevious(out int totalCount, OperPeriodDTO dto, out int currentIndex,
                               string whereOql, int standandLevel);
        #endregion
    }
}
