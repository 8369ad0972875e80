/*
 * Declares the pre-sync initialization checks for a solution, each keyed by the solution name.
 * Callers can fetch the check tabs, get check results for a whole solution, or check one archive
 * chosen by name. The methods in the precondition region all share one shape: the solution name
 * plus a CheckArchiveDTO in, and one SyncDataInitCheck out. The list from SyncDataValidate and the
 * single results therefore use the same result type.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.MiddlewareService;
using Ufida.T.AA.DTO;
using Ufida.T.AA.DTO.SyncData;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.BusinessFacade;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// ISyncDataInitCheckService 接口定义
	/// </summary>
    public interface ISyncDataInitCheckService
    {
        /// <summary>
        /// Returns InitCheckTabDTO items, a different type from the SyncDataInitCheck results the
        /// other methods return.
        /// </summary>
        List<InitCheckTabDTO> GetInitCheckTabDTOs(string solutionName);
        /// <summary>
        /// The whole-solution form returns a list whose elements have the same type as each
        /// single-archive result below.
        /// </summary>
        List<SyncDataInitCheck> SyncDataValidate(string solutionName);
        /// <summary>
        /// Picks the archive by a plain archiveName string, where the methods below take a
        /// CheckArchiveDTO instead.
        /// </summary>
        SyncDataInitCheck SyncDataSingleValidate(string solutionName,string archiveName);
        #region 执行前置条件检查
        /// <summary>
        /// Every method from here to the end of the region has this same signature, so callers can
        /// treat them alike through one delegate shape.
        /// </summary>
        SyncDataInitCheck ValidateUpgradePreCondition(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateStore(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateSettleStyle(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateBarcodeSolution(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateInventory(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateInventoryPrice(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateUnit(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateMember(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidatePerson(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateDepartment(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateInventoryUserDefineItem(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateBackupPlan(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateAccountOption(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateUser(string solutionName, CheckArchiveDTO checkArchive);
        SyncDataInitCheck ValidateUserFoXCBX(string solutionName, CheckArchiveDTO checkArchive);

        #endregion
    }
}
