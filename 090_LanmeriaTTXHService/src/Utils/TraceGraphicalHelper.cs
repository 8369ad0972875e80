/*
 * Builds a graph of the vouchers directly linked to a given voucher: its upstream parents and
 * downstream children, each with an image path. The constructor reads the SCM_TraceGraphicalConfig
 * table once into a map keyed "voucherTypeCode-idbusinessType". GetTraceInfo looks that map up to
 * find which relation classes to create by reflection, turns their NodeInfo results into
 * TraceInfoDTO nodes, and caches the finished root per helper instance. Because the config and the
 * cache live in instance fields, later changes to the table are not seen by an existing instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Lanmeria.T.TXH.Base.DTO;
using Lanmeria.T.TXH.Base.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Dal;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;

namespace Lanmeria.T.TXH.Service.Utils
{
    /// <summary>
    /// 追踪图形化帮助类。支持需要显示图形化的单据。
    /// </summary>
    public class TraceGraphicalHelper
    {
        /// <summary>
        /// 存放追踪图形化配置
        /// </summary>
        private Dictionary<string, TraceGraphicalConfigDTO> dicTraceGraphicalCfg;

        /// <summary>
        /// 存放关联关系
        /// </summary>
        private Dictionary<string, TraceInfoDTO> dicTraceInfo = new Dictionary<string, TraceInfoDTO>();

        /// <summary>
        /// 单据类型查询服务
        /// </summary>
        private IVoucherTypeService voucherTypeSrv = ServiceFactory.getService() as IVoucherTypeService;

        /// <summary>
        /// 业务类型查询服务
        /// </summary>
        private IBusiTypeService busiTypeSrv = ServiceFactory.getService() as IBusiTypeService;

        /// <summary>
        /// 初始化 <see cref="TraceGraphicalHelper"/> class.
        /// </summary>
        public TraceGraphicalHelper()
        {
            // Config is read here once per instance, so GetTraceInfo and
            // ConvertNodeInfoToTraceInfoDTO can rely on the map being filled.
            this.dicTraceGraphicalCfg = this.InitMapping();
        }

        /// <summary>
        /// 根据单据类型、单据编码、业务类型ID查询需要展现的关联关系内容
        /// </summary>
        /// <param name="voucherTypeCode">单据类型编码</param>
        /// <param name="voucherCode">单据编码</param>
        /// <param name="idbusinessType">业务类型id</param>
        /// <returns>关联关系内容</returns>
        public TraceInfoDTO GetTraceInfo(string voucherTypeCode, string voucherCode, string idbusinessType)
        {
            TraceInfoDTO rootNode = new TraceInfoDTO();
            // The cache key is voucherCode, then voucherTypeCode, then idbusinessType: "V001",
            // "SA01" and "12" give "V001-SA01-12". A null idbusinessType adds nothing, giving
            // "V001-SA01-". Unlike the config map, this dictionary compares keys case-sensitively.
            string key = voucherCode + "-" + voucherTypeCode + "-" + idbusinessType;
            if (this.dicTraceInfo.ContainsKey(key))
            {
                // The cached object itself is returned, so any caller that changes it also changes
                // what later calls receive.
                rootNode = this.dicTraceInfo[key];
            }
            else
            {
                rootNode.VoucherCode = voucherCode;
                rootNode.VoucherType = this.voucherTypeSrv.FindByCode(voucherTypeCode);
                // The business type is looked up only when an id is given; otherwise BusiTypeDto
                // keeps its default.
                if (!string.IsNullOrEmpty(idbusinessType))
                {
                    rootNode.BusiTypeDto = this.busiTypeSrv.FindById(idbusinessType);
                }

                // Uses the same "code-id" format that InitMapping builds, so a missing business
                // type gives "SA01-". That matches config rows whose idbusinessType was NULL.
                string typeKey = voucherTypeCode + "-" + idbusinessType;
                // Without a matching config row, the root has no image and no relations, but it is
                // still cached below.
                if (this.dicTraceGraphicalCfg.ContainsKey(typeKey))
                {
                    TraceGraphicalConfigDTO graphicalConfigDto = this.dicTraceGraphicalCfg[typeKey];
                    rootNode.VoucherTypeImage = graphicalConfigDto.VoucherTypeImagePath;

                    // 下游关联关系
                    if (graphicalConfigDto.DownAssemblyType != null)
                    {
                        // A new relation object is made on each uncached call, through the type's
                        // public parameterless constructor.
                        IDirectDownRelation downNode = Activator.CreateInstance(graphicalConfigDto.DownAssemblyType) as IDirectDownRelation;
                        IList<NodeInfo> childNodeInfos = downNode.GetDirectDownRelation(voucherTypeCode,voucherCode,idbusinessType);
                        IList<TraceInfoDTO> childNodes = new List<TraceInfoDTO>();
                        // Each related node is converted on its own, so it gets its own image from
                        // the config.
                        foreach (var nodeInfo in childNodeInfos)
                        {
                            TraceInfoDTO traceInfoDto = this.ConvertNodeInfoToTraceInfoDTO(nodeInfo);
                            childNodes.Add(traceInfoDto);
                        }

                        rootNode.ChildNodes = childNodes;
                    }

                    // 上游关联关系
                    if (graphicalConfigDto.UpAssemblyType != null)
                    {
                        // The upstream branch works the same way as the downstream one, but fills
                        // ParentNodes.
                        IDirectUpRelation upNode = Activator.CreateInstance(graphicalConfigDto.UpAssemblyType) as IDirectUpRelation;
                        IList<NodeInfo> parentNodeInfos = upNode.GetDirectUpRelation(voucherTypeCode, voucherCode, idbusinessType);
                        IList<TraceInfoDTO> parentNodes = new List<TraceInfoDTO>();
                        foreach (var nodeInfo in parentNodeInfos)
                        {
                            TraceInfoDTO traceInfoDto = this.ConvertNodeInfoToTraceInfoDTO(nodeInfo);
                            parentNodes.Add(traceInfoDto);
                        }

                        rootNode.ParentNodes = parentNodes;
                    }
                }

                // The node is cached only after both branches finish. If either branch throws,
                // nothing is stored and the next call tries again.
                this.dicTraceInfo.Add(key, rootNode);
            }

            return rootNode;
        }

        /// <summary>
        /// Copies one related voucher into a TraceInfoDTO and gives it an image. Its own ChildNodes
        /// and ParentNodes are not filled, so the graph is only one level deep on each side.
        /// </summary>
        private TraceInfoDTO ConvertNodeInfoToTraceInfoDTO(NodeInfo nodeInfo)
        {
            TraceInfoDTO trace = new TraceInfoDTO();
            trace.VoucherCode = nodeInfo.VoucherCode;
            trace.VoucherID = nodeInfo.VoucherID;
            trace.VoucherType = nodeInfo.VoucherType;
            trace.IsUp = nodeInfo.IsUp;
            trace.IsSameModel = nodeInfo.IsSameModel;
            trace.BusiTypeDto = nodeInfo.BusiTypeDto;
            // The key is built from the related voucher's type code plus its business type ID. For
            // example, "PU02-7", or "PU02-" when it has no business type.
            string typeKey = trace.VoucherType.Code + "-";
            if (trace.BusiTypeDto != null)
            {
                typeKey += (trace.BusiTypeDto.ID).ToString();
            }

            // If no config row matches, VoucherTypeImage stays unset.
            if (this.dicTraceGraphicalCfg.ContainsKey(typeKey))
            {
                trace.VoucherTypeImage = this.dicTraceGraphicalCfg[typeKey].VoucherTypeImagePath;
            }

            return trace;
        }

        private Dictionary<string, TraceGraphicalConfigDTO> InitMapping()
        {
            string tableName = "SCM_TraceGraphicalConfig";
            // Every config column is read, although only some of them steer GetTraceInfo.
            string sql = string.Format("select id,idbusinessType,voucherTypeCode, voucherTypeImagePath,upType,downType, upAssemblyPath,downAssemblyPath,upDatasourceSql,downDatasourceSql from {0}", tableName);

            DataTable dataTable = DBSessionFactory.getDBSession().findDataTable(sql);
            // Keys ignore case, so a lookup for "sa01-" finds a row stored as "SA01-".
            Dictionary<string, TraceGraphicalConfigDTO> tempMap = new Dictionary<string, TraceGraphicalConfigDTO>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in dataTable.Rows)
            {
                string voucherTypeCode = row["voucherTypeCode"] as string;
                // Rows with no voucher type code cannot form a key and are skipped.
                if (string.IsNullOrEmpty(voucherTypeCode))
                {
                    continue;
                }

                // A NULL business type becomes an empty string, so the key ends in "-".
                string idbusinessType = string.Empty;
                if (row["idbusinessType"] != null && row["idbusinessType"] != DBNull.Value)
                {
                    idbusinessType = row["idbusinessType"].ToString();
                }

                string key = voucherTypeCode + "-" + idbusinessType;
                // For duplicate keys, the first row read wins and later rows are ignored. The
                // query has no ORDER BY.
                if (!tempMap.ContainsKey(key))
                {
                    TraceGraphicalConfigDTO dto = new TraceGraphicalConfigDTO();
                    dto.VoucherTypeCode = voucherTypeCode;
                    if (row["id"] != null && row["id"] != DBNull.Value)
                    {
                        // int.Parse throws FormatException if the stored id is not an integer, and
                        // that stops the whole constructor.
                        dto.Id = int.Parse(row["id"].ToString());
                    }

                    if (row["idbusinessType"] != null && row["idbusinessType"] != DBNull.Value)
                    {
                        dto.IdbusinessType = row["idbusinessType"].ToString();
                    }

                    if (row["voucherTypeImagePath"] != null && row["voucherTypeImagePath"] != DBNull.Value)
                    {
                        dto.VoucherTypeImagePath = row["voucherTypeImagePath"].ToString();
                    }

                    if (row["upType"] != null && row["upType"] != DBNull.Value)
                    {
                        dto.UpType = int.Parse(row["upType"].ToString());
                    }

                    if (row["downType"] != null && row["downType"] != DBNull.Value)
                    {
                        dto.DownType = int.Parse(row["downType"].ToString());
                    }

                    if (row["upAssemblyPath"] != null && row["upAssemblyPath"] != DBNull.Value)
                    {
                        // Type.GetType needs a name it can resolve, usually assembly-qualified.
                        // When it returns null, UpAssemblyType stays null and GetTraceInfo skips
                        // the upstream branch.
                        Type type = Type.GetType(row["upAssemblyPath"] as string);
                        if (type != null)
                        {
                            dto.UpAssemblyType = type;
                        }
                    }

                    if (row["downAssemblyPath"] != null && row["downAssemblyPath"] != DBNull.Value)
                    {
                        // An unresolved downstream type likewise leaves DownAssemblyType null, and
                        // no child nodes are built.
                        Type type = Type.GetType(row["downAssemblyPath"] as string);
                        if (type != null)
                        {
                            dto.DownAssemblyType = type;
                        }
                    }

                    // The "as string" cast turns DBNull into null, so these two columns need no
                    // separate check.
                    dto.UpDatasourceSql = row["upDatasourceSql"] as string;
                    dto.DownDatasourceSql = row["downDatasourceSql"] as string;
                    tempMap.Add(key, dto);
                }
            }

            // The map is returned even if it is empty, in which case every lookup misses and only
            // bare roots are produced.
            return tempMap;
        }
    }
}
