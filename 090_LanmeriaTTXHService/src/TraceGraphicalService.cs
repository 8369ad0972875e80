/*
 * Builds the voucher trace views: a nested flow-chart structure and a tree grouped by voucher
 * type. Both are produced by walking the upstream and downstream links that TraceGraphicalHelper
 * returns for each voucher. GetTraceResultData calls GetTraceInfo and then GetTraceTree, and each
 * walk fetches every node it visits from the helper on its own. Node type "0" marks the starting
 * voucher and walks both directions, "1" walks only parents and "2" only children, so a branch
 * never turns back on itself. Vouchers from another module are not expanded; the flow chart folds
 * them into one node per voucher type. A separate routine maps rows from a relation SQL query to
 * NodeInfo objects.
 */
using Lanmeria.T.TXH.Base.DTO;
using Lanmeria.T.TXH.Base.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lanmeria.T.TXH.Service.Utils;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Dal;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.SM.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;

namespace Lanmeria.T.TXH.Service
{
    /// <summary>
    /// Holds no state besides the helper and the voucher type list. GetTraceTree writes IsSameModel
    /// on the parameter object it receives when its node type is "0".
    /// </summary>
    public class TraceGraphicalService : ITraceGraphical
    {
        /// <summary>
        /// Used by GetTraceInfo and ConvertTraceInfoToTraceTreeDic, each time with voucher type
        /// code, voucher code and business type ID, to get a voucher together with its ParentNodes
        /// and ChildNodes.
        /// </summary>
        private TraceGraphicalHelper helper = new TraceGraphicalHelper();

        /// <summary>
        /// 特殊单据反联查的时候需要显示单据类型
        /// </summary>
        private string specialShowVoucherType = "SA03,SA04,SA05,PU03,PU04,ST1001,ST1021,ARAP01,ARAP02,ARAP07,SYS0921,SYS0923,SYS0931,SYS0932,ST1002,ST1003,ST1022,ST1023,QM05,QM10,QM15";

        /// <summary>
        /// 获取流程图和树图的数据
        /// </summary>
        /// <param name="traceInfoParam"></param>
        /// <returns></returns>
        public TraceResultData GetTraceResultData(TraceInfoParam traceInfoParam)
        {
            // GetTraceInfo runs first and does not modify traceInfoParam, so the IsSameModel
            // change that GetTraceTree may make afterwards has no effect on the flow chart.
            return new TraceResultData()
            {
                GraphicalData = GetTraceInfo(traceInfoParam),
                TreeData = GetTraceTree(traceInfoParam)
            };
        }

        /// <summary>
        /// 获取流程图的信息
        /// </summary>
        /// <param name="traceInfoParam">追溯参数</param>
        /// <returns></returns>
        public IList<TraceGraphicalData> GetTraceInfo(TraceInfoParam traceInfoParam)
        {
            IList<TraceGraphicalData> results = new List<TraceGraphicalData>();
            // The code below reads members of the returned DTO directly, so the helper has to
            // return an object for every voucher it is asked about.
            TraceInfoDTO traceInfoDto = helper.GetTraceInfo(traceInfoParam.VoucherTypeCode, traceInfoParam.VoucherCode, traceInfoParam.IdbusinessType);
            TraceGraphicalData trceGraphicalData = ConvertTraceGrapicalDataFromTraceInfoDTO(traceInfoDto);
            // Node type and module flag come from the caller, not from the fetched DTO, so a
            // recursive call keeps the "1" or "2" direction it was given.
            trceGraphicalData.NodeType = traceInfoParam.NodeType;
            trceGraphicalData.IsSameModel = traceInfoParam.IsSameModel;
            trceGraphicalData.VoucherID = traceInfoParam.VoucherID;//记录VoucherId以供流程图单据定位界面显示
            #region 源头节点

            //流程图数据源的根节点,设置其是否为同一模块,是同一模块节点
            if (trceGraphicalData.NodeType == "0")
            {
                // The starting voucher is treated as same-module whatever the parameter said, so
                // it is never folded into a group.
                trceGraphicalData.IsSameModel = true;
            }
            #endregion 源头节点
            #region 如果是同一模块的
            //存储非同一模块节点的字典
            Dictionary<string, IList<TraceInfoDTO>> dicNotsameFatherModule = new Dictionary<string, IList<TraceInfoDTO>>();
            // Keyed by voucher type code. Each list gathers the other-module vouchers of that type
            // so that they become a single flow-chart node; parents and children are kept apart so
            // a type found on both sides yields two nodes.
            Dictionary<string, IList<TraceInfoDTO>> dicNotsameChildModule = new Dictionary<string, IList<TraceInfoDTO>>();
            //存储流程图显示项的集合
            IList<IList<TraceGraphicalData>> graphicalDataListAll = new List<IList<TraceGraphicalData>>();
            #region 上游数据流程图的节点

            // Parents are walked from the start node and from nodes reached going upward; a node
            // reached from a child ("2") skips its parents.
            if (traceInfoParam.NodeType == "0" || traceInfoParam.NodeType == "1")
            {
                if (traceInfoDto.ParentNodes != null)
                {
                    foreach (TraceInfoDTO nodeInfo in traceInfoDto.ParentNodes)
                    {
                        // A same-module parent is expanded by recursion with NodeType "1". The
                        // call returns a one-element list holding that parent with its own
                        // upstream subtree in Items.
                        if (nodeInfo.IsSameModel)
                        {
                            TraceInfoParam fatherNodeParam = new TraceInfoParam();
                            fatherNodeParam.NodeType = "1";
                            fatherNodeParam.VoucherCode = nodeInfo.VoucherCode;
                            fatherNodeParam.VoucherTypeCode = nodeInfo.VoucherType.Code;
                            fatherNodeParam.IsSameModel = nodeInfo.IsSameModel;
                            fatherNodeParam.VoucherID = nodeInfo.VoucherID;
                            if (nodeInfo.BusiTypeDto != null)
                            {
                                // Without a business type the ID is left unset on the new
                                // parameter and is passed to the helper that way.
                                fatherNodeParam.IdbusinessType = nodeInfo.BusiTypeDto.ID.ToString();
                            }
                            IList<TraceGraphicalData> results_Father = GetTraceInfo(fatherNodeParam);
                            graphicalDataListAll.Add(results_Father);
                        }
                        else
                        {
                            // Other-module parents are not fetched again, only grouped. For
                            // example, two linked vouchers of type ST1001 end up in the same list.
                            string voucherTypeCode = nodeInfo.VoucherType.Code;
                            if (dicNotsameFatherModule.ContainsKey(voucherTypeCode))
                            {
                                dicNotsameFatherModule[voucherTypeCode].Add(nodeInfo);
                            }
                            else
                            {
                                IList<TraceInfoDTO> nodeList = new List<TraceInfoDTO>();
                                nodeList.Add(nodeInfo);
                                dicNotsameFatherModule.Add(voucherTypeCode, nodeList);
                            }
                        }
                    }
                }
            }
            #endregion 上游数据流程图的节点

            #region 下游数据流程图的节点
            // Children are walked from the start node and from nodes reached going downward; a
            // node reached from a parent ("1") skips its children.
            if (traceInfoParam.NodeType == "0" || traceInfoParam.NodeType == "2")
            {
                if (traceInfoDto.ChildNodes != null)
                {
                    foreach (TraceInfoDTO nodeInfo in traceInfoDto.ChildNodes)
                    {
                        // Mirror of the upward branch with NodeType "2", so a child's own parents
                        // are not walked.
                        if (nodeInfo.IsSameModel)
                        {
                            TraceInfoParam childNodeParam = new TraceInfoParam();
                            childNodeParam.NodeType = "2";
                            childNodeParam.VoucherCode = nodeInfo.VoucherCode;
                            childNodeParam.VoucherTypeCode = nodeInfo.VoucherType.Code;
                            childNodeParam.IsSameModel = nodeInfo.IsSameModel;
                            childNodeParam.VoucherID = nodeInfo.VoucherID;
                            if (nodeInfo.BusiTypeDto != null)
                            {
                                childNodeParam.IdbusinessType = nodeInfo.BusiTypeDto.ID.ToString();
                            }
                            IList<TraceGraphicalData> results_Child = GetTraceInfo(childNodeParam);
                            graphicalDataListAll.Add(results_Child);
                        }
                        else
                        {
                            // Grouped in the child dictionary, separate from the parent groups
                            // above.
                            string voucherTypeCode = nodeInfo.VoucherType.Code;
                            if (dicNotsameChildModule.ContainsKey(voucherTypeCode))
                            {
                                dicNotsameChildModule[voucherTypeCode].Add(nodeInfo);
                            }
                            else
                            {
                                IList<TraceInfoDTO> nodeList = new List<TraceInfoDTO>();
                                nodeList.Add(nodeInfo);
                                dicNotsameChildModule.Add(voucherTypeCode, nodeList);
                            }
                        }
                    }
                }
            }
            #endregion 下游数据流程图的节点
            // Items order: the expanded same-module subtrees in the order met (parents before
            // children), then the folded parent groups, then the folded child groups.
            IList<TraceGraphicalData> graphicalDataList = new List<TraceGraphicalData>();
            foreach (IList<TraceGraphicalData> graphicalDatas in graphicalDataListAll)
            {
                foreach (TraceGraphicalData data in graphicalDatas)
                {
                    graphicalDataList.Add(data);
                }
            }
            // Folded groups are tagged "1" or "2" so they keep the side of the chart they were
            // found on.
            foreach (TraceGraphicalData data in GetTraceGrapicalDataListFromDicNotSameModel(dicNotsameFatherModule, "1"))
            {
                graphicalDataList.Add(data);
            }
            foreach (TraceGraphicalData data in GetTraceGrapicalDataListFromDicNotSameModel(dicNotsameChildModule, "2"))
            {
                graphicalDataList.Add(data);
            }
            #endregion 如果是同一模块的
            // results always holds exactly one element, the current node, and its Items carry the
            // whole subtree below it.
            trceGraphicalData.Items = graphicalDataList;
            results.Add(trceGraphicalData);
            return results;
        }

        /// <summary>
        /// 获取树图的数据
        /// </summary>
        /// <param name="traceInfoParam">追溯参数</param>
        /// <returns></returns>
        public IList<TraceTreeDTO> GetTraceTree(TraceInfoParam traceInfoParam)
        {
            IList<TraceTreeDTO> results = new List<TraceTreeDTO>();
            Dictionary<string, IList<TraceInfoDTO>> dicTreeInfo = new Dictionary<string, IList<TraceInfoDTO>>();
            // The start node must be marked same-module, or ConvertTraceInfoToTraceTreeDic would
            // add it and stop without following any link. Other nodes keep the flag from the link
            // they came through.
            if (traceInfoParam.NodeType == "0")
            {
                traceInfoParam.IsSameModel = true;
            }
            // Fills dicTreeInfo with every visited voucher, keyed by the fetched voucher type
            // code. Other-module vouchers are included but not followed further.
            ConvertTraceInfoToTraceTreeDic(dicTreeInfo, traceInfoParam);
            foreach (var item in dicTreeInfo)
            {
                // Regroups one voucher type's entries by voucher type plus business type code.
                Dictionary<string, IList<TraceInfoDTO>> dicTreeBusiInfo = new Dictionary<string, IList<TraceInfoDTO>>();
                foreach (TraceInfoDTO infoDTO in item.Value)
                {
                    // The key is e.g. "SA03-" followed by the business type code. An entry without
                    // a business type gets "SA03-" alone and forms its own group.
                    string key = infoDTO.VoucherType.Code + "-";
                    if (infoDTO.BusiTypeDto != null)
                    {
                        key += infoDTO.BusiTypeDto.Code;
                    }
                    if (dicTreeBusiInfo.ContainsKey(key))
                    {
                        dicTreeBusiInfo[key].Add(infoDTO);
                    }
                    else
                    {
                        IList<TraceInfoDTO> list = new List<TraceInfoDTO>();
                        list.Add(infoDTO);
                        dicTreeBusiInfo.Add(key, list);
                    }
                }
                TraceTreeDTO dto = new TraceTreeDTO();
                dto.VoucherTypeCode = item.Key;
                // Each list in dicTreeInfo is created with one entry, so index 0 always exists.
                dto.VoucherTypeName = item.Value[0].VoucherType.Name;
                //当存在多业务类型的时候,需要按业务类型分别生成子节点
                if (dicTreeBusiInfo.Count > 1)
                {
                    // Example: three entries of one type, two with business type A sharing code X
                    // and one with business type B and code Y. A gets count 1, B gets count 1, and
                    // the type node gets 2.
                    int totalCount = 0;
                    IList<TraceTreeDTO> childs = new List<TraceTreeDTO>();
                    foreach (var itemBusi in dicTreeBusiInfo)
                    {
                        if (itemBusi.Value.Count > 0)
                        {
                            TraceTreeDTO busiDto = new TraceTreeDTO();
                            busiDto.Expanded = false;
                            IList<TraceTreeDTO> subNodes = new List<TraceTreeDTO>();
                            int subCount = 0;
                            foreach (TraceInfoDTO infoDTO in itemBusi.Value)
                            {
                                TraceTreeDTO subDto = new TraceTreeDTO();
                                subDto.VoucherCode = infoDTO.VoucherCode;
                                subDto.VoucherTypeCode = infoDTO.VoucherType.Code;
                                subDto.VoucherTypeName = infoDTO.VoucherType.Name;
                                subDto.ShowTitle = infoDTO.VoucherCode;
                                // TraceTreeDTOComparer matches on VoucherCode, so a code reached
                                // through several paths is listed and counted once within its
                                // business group.
                                if (!subNodes.Contains(subDto, TraceTreeDTOComparer.Default))
                                {
                                    subNodes.Add(subDto);
                                    subCount += 1;
                                }
                            }
                            busiDto.VoucherCount = subCount;
                            // The label falls back to the voucher type name when the group has no
                            // business type, which is the "SA03-" style key.
                            string busiName = itemBusi.Value[0].BusiTypeDto != null ? itemBusi.Value[0].BusiTypeDto.Name : itemBusi.Value[0].VoucherType.Name;
                            // VoucherCode and ShowTitle both carry the label with its count; a
                            // business type holding three distinct codes is shown as "<name>(3)".
                            busiDto.VoucherCode = busiName + "(" + busiDto.VoucherCount + ")";
                            busiDto.Childs = subNodes;
                            busiDto.ShowTitle = busiName + "(" + busiDto.VoucherCount + ")";
                            childs.Add(busiDto);
                            totalCount += subCount;
                        }

                    }
                    // The total is the sum of the distinct counts per business group, so a code
                    // that appears under two business groups is counted in each.
                    dto.VoucherCount = totalCount;
                    dto.Childs = childs;

                }
                else
                {
                    // With one business group (or none) the vouchers are listed directly under the
                    // type node, deduplicated by code the same way.
                    IList<TraceTreeDTO> childs = new List<TraceTreeDTO>();
                    int voucherCount = 0;
                    foreach (TraceInfoDTO infoDTO in item.Value)
                    {
                        TraceTreeDTO subDto = new TraceTreeDTO();
                        subDto.VoucherCode = infoDTO.VoucherCode;
                        subDto.VoucherTypeCode = infoDTO.VoucherType.Code;
                        subDto.VoucherTypeName = infoDTO.VoucherType.Name;
                        subDto.ShowTitle = infoDTO.VoucherCode;
                        if (!childs.Contains(subDto, TraceTreeDTOComparer.Default))
                        {
                            voucherCount++; ;
                            childs.Add(subDto);
                        }
                    }
                    dto.Childs = childs;
                    dto.VoucherCount = voucherCount;
                }
                // For example, a type with two distinct codes is titled "<type name>(2)".
                dto.ShowTitle = dto.VoucherTypeName + "(" + dto.VoucherCount + ")";
                results.Add(dto);
            }

            return results;
        }

        #region 私有方法区域
        /// <summary>
        /// 将追溯信息转换为字典
        /// </summary>
        /// <param name="dicTraceInfoList"></param>
        /// <param name="traceInfoParam"></param>
        private void ConvertTraceInfoToTraceTreeDic(Dictionary<string, IList<TraceInfoDTO>> dicTraceInfoList, TraceInfoParam traceInfoParam)
        {
            // Every visited voucher is fetched and added before the module check, so an
            // other-module voucher still appears in the tree even though its links are not
            // followed.
            TraceInfoDTO traceInfoDto = helper.GetTraceInfo(traceInfoParam.VoucherTypeCode, traceInfoParam.VoucherCode, traceInfoParam.IdbusinessType);
            // The key comes from the fetched DTO rather than the parameter, so entries group by
            // the type the helper reports.
            string voucherTypeCode = traceInfoDto.VoucherType.Code;
            if (dicTraceInfoList.ContainsKey(voucherTypeCode))
            {
                dicTraceInfoList[voucherTypeCode].Add(traceInfoDto);
            }
            else
            {
                IList<TraceInfoDTO> lst_traceInfoDto = new List<TraceInfoDTO>();
                lst_traceInfoDto.Add(traceInfoDto);
                dicTraceInfoList.Add(voucherTypeCode, lst_traceInfoDto);
            }

            // Stopping here keeps the walk inside the module: a node whose link says another
            // module is recorded but not expanded.
            if (!traceInfoParam.IsSameModel)
            {
                return;
            }
            // Same direction rule as the flow chart: "0" walks both ways, "1" only up and "2" only
            // down. A voucher reached through two paths is added twice; GetTraceTree removes the
            // repeat by code.
            if (traceInfoParam.NodeType == "0" || traceInfoParam.NodeType == "1")
            {
                if (traceInfoDto.ParentNodes != null)
                {
                    foreach (TraceInfoDTO nodeInfo in traceInfoDto.ParentNodes)
                    {
                        TraceInfoParam fatherNodeParam = new TraceInfoParam();
                        fatherNodeParam.NodeType = "1";
                        fatherNodeParam.VoucherCode = nodeInfo.VoucherCode;
                        fatherNodeParam.VoucherTypeCode = nodeInfo.VoucherType.Code;
                        if (nodeInfo.BusiTypeDto != null)
                        {
                            fatherNodeParam.IdbusinessType = nodeInfo.BusiTypeDto.ID.ToString();
                        }
                        // The flag from the link decides whether the recursive call expands that
                        // parent.
                        fatherNodeParam.IsSameModel = nodeInfo.IsSameModel;
                        ConvertTraceInfoToTraceTreeDic(dicTraceInfoList, fatherNodeParam);
                    }
                }
            }
            if (traceInfoParam.NodeType == "0" || traceInfoParam.NodeType == "2")
            {
                if (traceInfoDto.ChildNodes != null)
                {
                    foreach (TraceInfoDTO nodeInfo in traceInfoDto.ChildNodes)
                    {
                        TraceInfoParam childNodeParam = new TraceInfoParam();
                        childNodeParam.NodeType = "2";
                        childNodeParam.VoucherCode = nodeInfo.VoucherCode;
                        childNodeParam.VoucherTypeCode = nodeInfo.VoucherType.Code;
                        if (nodeInfo.BusiTypeDto != null)
                        {
                            childNodeParam.IdbusinessType = nodeInfo.BusiTypeDto.ID.ToString();
                        }
                        // The flag from the link decides whether the recursive call expands that
                        // child.
                        childNodeParam.IsSameModel = nodeInfo.IsSameModel;
                        ConvertTraceInfoToTraceTreeDic(dicTraceInfoList, childNodeParam);
                    }
                }
            }

        }

        /// <summary>
        /// 获取流程图数据
        /// </summary>
        /// <param name="dicNotSameNodes"></param>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        private IList<TraceGraphicalData> GetTraceGrapicalDataListFromDicNotSameModel(Dictionary<string, IList<TraceInfoDTO>> dicNotSameNodes, string nodeType)
        {
            IList<TraceGraphicalData> results = new List<TraceGraphicalData>();
            foreach (var item in dicNotSameNodes)
            {
                // Image, type name and business type of the folded node come from the first
                // voucher of the group.
                TraceInfoDTO traceInfoDto = item.Value[0];
                var trceGraphicalData = ConvertTraceGrapicalDataFromTraceInfoDTO(traceInfoDto);
                trceGraphicalData.NodeType = nodeType;
                //非同一模块类型的单据编码设置为空
                trceGraphicalData.VoucherCode = string.Empty;
                // Both lists keep every voucher of the group in arrival order, repeats included,
                // so a code and its ID share the same index.
                IList<string> allLinkVoucherCodes = new List<string>();
                IList<string> allLinkVoucherIds = new List<string>();
                foreach (TraceInfoDTO dto in item.Value)
                {
                    allLinkVoucherCodes.Add(dto.VoucherCode);
                    allLinkVoucherIds.Add(dto.VoucherID);
                }
                trceGraphicalData.AllLinkVoucherCodes = allLinkVoucherCodes;
                trceGraphicalData.AllLinkVoucherIds = allLinkVoucherIds;
                results.Add(trceGraphicalData);
            }
            return results;
        }

        /// <summary>
        /// 将tracenfoDTO转换为TraceGraphicalData
        /// </summary>
        /// <param name="traceInfoDto"></param>
        /// <returns></returns>
        private TraceGraphicalData ConvertTraceGrapicalDataFromTraceInfoDTO(TraceInfoDTO traceInfoDto)
        {
            // Plain copy of the voucher, type and ID fields. Only ShowVoucherTypeName and
            // IdbusinessType depend on the business type.
            TraceGraphicalData trceGraphicalData = new TraceGraphicalData();
            trceGraphicalData.Image = traceInfoDto.VoucherTypeImage;
            trceGraphicalData.IsSameModel = traceInfoDto.IsSameModel;
            trceGraphicalData.VoucherCode = traceInfoDto.VoucherCode;
            trceGraphicalData.VoucherTypeCode = traceInfoDto.VoucherType.Code;
            trceGraphicalData.VoucherTypeName = traceInfoDto.VoucherType.Name;
            trceGraphicalData.VoucherID = traceInfoDto.VoucherID;
            // A business type with a null ID is handled like a missing one: IdbusinessType stays
            // unset and only the type name is shown.
            if (traceInfoDto.BusiTypeDto != null && traceInfoDto.BusiTypeDto.ID != null)
            {
                trceGraphicalData.IdbusinessType = traceInfoDto.BusiTypeDto.ID.ToString();
                // string.Contains tests for a substring of the comma-joined list. For example,
                // "SA04" matches and gives "<type name>(<business type name>)".
                if (specialShowVoucherType.Contains(traceInfoDto.VoucherType.Code))
                {
                    trceGraphicalData.ShowVoucherTypeName = traceInfoDto.VoucherType.Name + "(" + traceInfoDto.BusiTypeDto.Name + ")";
                }
                else
                {
                    trceGraphicalData.ShowVoucherTypeName = traceInfoDto.VoucherType.Name;
                }

            }
            else
            {
                trceGraphicalData.ShowVoucherTypeName = traceInfoDto.VoucherType.Name;
            }
            return trceGraphicalData;
        }
        #endregion 私有方法区域

        /// <summary>
        /// ERP 追溯大于等于16.13版本，改用关联SQL功能实现
        /// </summary>
        /// <param name="relationSql">ERP返回的sql，追溯源单和目标单需要改相加的sql执行代码</param>
        /// <returns></returns>
        public IList<NodeInfo> ConvertRelationSqlToNodeList(string relationSql)
        {
            // A null or empty SQL string returns an empty list without touching the database.
            IList<NodeInfo> nodeInfoList = new List<NodeInfo>();
            if (!string.IsNullOrEmpty(relationSql))
            {
                //加载配置的关联sql
                DataTable dataTable = DBSessionFactory.getDBSession().findDataTable(relationSql);

                // A null table or one with no rows also yields an empty list. Otherwise the list
                // has one node per row, in row order.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        NodeInfo nodeInfo = ConvertDRToTraceInfoDto(dr);
                        nodeInfoList.Add(nodeInfo);
                    }
                }
            }
            return nodeInfoList;
        }

        /// <summary>
        /// Maps one relation-SQL row. Indexing a DataRow by a column it lacks throws
        /// ArgumentException, so the query must return every column read below. A DBNull in Code,
        /// VoucherID, busiTypeID or voucherTypeCode leaves that property at its default.
        /// </summary>
        private NodeInfo ConvertDRToTraceInfoDto(DataRow dr)
        {
            NodeInfo nodeInfo = new NodeInfo();
            if (!Equals(dr["Code"], DBNull.Value))
            {
                nodeInfo.VoucherCode = dr["Code"].ToString();
            }
            if (!Equals(dr["VoucherID"], DBNull.Value))
            {
                nodeInfo.VoucherID = dr["VoucherID"].ToString();
            }
            if (!Equals(dr["busiTypeID"], DBNull.Value))
            {
                // busiTypeCode and busiTypeName are not checked for DBNull; DBNull.ToString()
                // gives an empty string, so a missing value becomes "".
                BusiTypeDTO busiType = new BusiTypeDTO();
                // The ID keeps the raw column object. Later callers turn it into text with
                // ToString().
                busiType.ID = dr["busiTypeID"];
                busiType.Code = dr["busiTypeCode"].ToString();
                busiType.Name = dr["busiTypeName"].ToString();
                nodeInfo.BusiTypeDto = busiType;
            }
            if (!Equals(dr["voucherTypeCode"], DBNull.Value))
            {
                // The service is resolved and the voucher type looked up by code once for each
                // row.
                IVoucherTypeService service = ServiceFactory.getService<IVoucherTypeService>();
                VoucherTypeDTO dto = service.FindByCode(dr["voucherTypeCode"].ToString());
                nodeInfo.VoucherType = dto;
            }
            if (!Equals(dr["isUp"]))
            {
                // Only "0" means downstream; any other text, such as "1", sets IsUp to true.
                if (dr["isUP"].ToString() == "0")
                {
                    nodeInfo.IsUp = false;
                }
                else
                {
                    nodeInfo.IsUp = true;
                }
            }
            if (!Equals(dr["isSameModel"]))
            {
                // Only "1" marks a same-module node; any other value gives false.
                if (dr["isSameModel"].ToString() == "1")
                {
                    nodeInfo.IsSameModel = true;
                }
                else
                {
                    nodeInfo.IsSameModel = false;
                }
            }
            return nodeInfo;
        }
    }

    /// <summary>
    /// 用于实现TraceTree的Comparer的工具类
    /// </summary>
    public class TraceTreeDTOComparer : IEqualityComparer<TraceTreeDTO>
    {
        /// <summary>
        /// Shared instance used by GetTraceTree for its Contains checks.
        /// </summary>
        public static TraceTreeDTOComparer Default = new TraceTreeDTOComparer();

        /// <summary>
        /// Two tree nodes are equal when their VoucherCode strings are equal (ordinal comparison);
        /// two null codes also count as equal.
        /// </summary>
        public bool Equals(TraceTreeDTO x, TraceTreeDTO y)
        {
            return (x.VoucherCode == y.VoucherCode);
        }

        public int GetHashCode(TraceTreeDTO obj)
        {
            return obj.GetHashCode();
        }
    }
}
