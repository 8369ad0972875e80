/*
 * Declares sync operations for base archives, grouped by the numbered section comments. The groups
 * cover status display, batch and repeated sync, and checks whether a record named by origDTOName
 * and dataID may be deleted or updated. They also cover write-back to a solution's rowauth table
 * and data counts. Several members are keyed by a solutionName string, and the status and failure
 * lookups return System.Data.DataTable. CCValidateCanDelete and CCValidateCanUpdate return result
 * DTOs, whereas ValidateCanDelete returns void and ValidateCanUpdate returns bool, so the two
 * pairs report outcomes differently.
 */
using System.Collections.Generic;
using Ufida.T.AA.DTO.SyncData;
using System.Data;

// 各种基础档案、核算策略更新工具,提供给ES调用

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// The interface carries no generic entity base, so implementations supply only the members
    /// declared here.
    /// </summary>
    public interface ISyncDataCommonService
    {
        // 02. view 数据展示服务

            /// 获取全部基础数据档案的同步状态
            System.Data.DataTable GetAllArchiveSyncStatusTable(string solutionName);

            // 03. 数据同步(同步升级)服务

            // 3.1 批量同步服务
            /// 执行批量数据同步
            void ExcuteBatchSyncData(string solutionName);

            /// 新建一条档案同步至全部方案表
            void NewSingleArchiveSyncTableAllSolution(string OrigDTOName);

            // 04 实时校验服务

            /// CC 校验当前DTO数据是否可以删除 -- 根据provions的说明，只有BC 触发时才会有值。
            ValidateDeleteRetDTO CCValidateCanDelete(System.Collections.Generic.List<ValidateMainParamDTO> validateMainParamDTOs);

            /// CC 校验当前DTO数据是否可以编辑-校验是否是  后端的服务主键 
            ValidateRetDTO CCValidateCanUpdate(string origDTOName, string dataID);

            /// 获取未通过原因数据表
            System.Data.DataTable GetFailedReasonDataTable(string solutionName, string archiveId);

            // 05 实时服务回写服务
            /// 服务-校验当前DTO数据是否可以删除
            void ValidateCanDelete(string origDTOName, string dataID);

            /// 服务-校验当前DTO数据是否可以编辑
            bool ValidateCanUpdate(string origDTOName, string dataID);

            /// 更新方案_rowauth表
            void UpdateBackRowAuth(string solutionID, string archiveID, string syncDataTable, List<SyncDataWriteBackDTO> syncDataWriteBackDTO);



            /// 重新同步数据
            void ReSyncData(string solutionName);

            /// 导入时调用交互服务，用于同步档案数据
            void SyncDataForImport(string voucheName);

            // 工具
            ///得到全部档案的总数据
            Dictionary<string, int> GetAllNeedData(string solutionName);

            /// 更新方案表case的time_init 用于保证每次发版本需要全量同步档案
            void UpdateSolutionLastInitTime(string solutionName);
    }
}
