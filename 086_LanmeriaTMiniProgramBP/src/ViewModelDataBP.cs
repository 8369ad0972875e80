/*
 * Loads mini-program views of sales and purchase documents and exports them to Excel. Query and
 * GetBP pick a per-type processing unit from the document type code, matched case-insensitively.
 * Query lets that unit fill the response list, while GetBP hands the unit back to the caller. The
 * purchase and price units also get this instance's IdPartner and IdPartners. Memo, signing and
 * editability requests pass a document code to the matching sales unit. The protected helpers are
 * shared by those units: status labels, memo trimming, merging and reading dynamic properties, and
 * writing one worksheet row per detail line.
 */
using Aspose.Cells;
using Lanmeria.T.MiniProgram.BP.ViewModelData;
using Lanmeria.T.MiniProgram.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.SM.Interface;

namespace Lanmeria.T.MiniProgram.BP
{
    public class ViewModelDataBP
    {
        #region 成员变量

        /// <summary>
        /// Fallback returned by GetInventoryDefaultImageUrl when no image path can be resolved.
        /// </summary>
        public string DefaultImageUrl= "https://images.example/default.png"
            ; //明细中没有图片时，设置的默认图片
        #endregion

        #region 构造函数
        /// <summary>
        /// Period bounds filled from system options by the voucher-type constructor, already
        /// formatted for SQL; they stay null when the option is empty.
        /// </summary>
        public string beginDateString;
        public string endDateString;
        /// <summary>
        /// Partner filters copied onto the purchase and price units by Query and GetBP; the list is
        /// assigned by reference, so the unit shares this same list instance.
        /// </summary>
        public string IdPartner;
        public List<string> IdPartners = new List<string>();

        public ViewModelDataBP()
        { }

        /// <summary>
        /// Option keys are the document type code plus a fixed suffix, so each document type has
        /// its own period. An unparsable option value makes DateTime.Parse throw.
        /// </summary>
        public ViewModelDataBP(string voucherTypeCode)
        {
            string startDate = SCMOption.GetAccValue("SYS", voucherTypeCode + "-mini-beginDate");
            string endDate = SCMOption.GetAccValue("SYS", voucherTypeCode + "-mini-endDate");

            if (!SCMSystem.IsNullOrEmpty(startDate))
            {
                // The begin bound is formatted date-only, while the end bound below uses the full
                // date-time style.
                beginDateString = TPDateTime.ToSQL(DateTime.Parse(startDate), TPDateTime.ToSQLStyle.Date);
            }
            if (!SCMSystem.IsNullOrEmpty(endDate))
            {
                endDateString = TPDateTime.ToSQL(DateTime.Parse(endDate), TPDateTime.ToSQLStyle.DateTime);
            }
        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// Returns an empty list when the request, its type info or its code is missing, or when
        /// the code matches no case; otherwise the chosen unit appends its results to the list
        /// passed in.
        /// </summary>
        public List<MiniProgramViewModelDataResponse> Query(MiniProgramViewModelDataRequest requestInfo)
        {
            List<MiniProgramViewModelDataResponse> responseList = new List<MiniProgramViewModelDataResponse>();
            if (requestInfo != null && requestInfo.VoucherTypeInfo != null && !string.IsNullOrEmpty(requestInfo.VoucherTypeInfo.Code))
            {
                switch (requestInfo.VoucherTypeInfo.Code.ToLower())
                {
                    //销售报价单视图
                    case "sa01":
                        new SaleQuotationBp().GetData(requestInfo, responseList);
                        break;
                    //销售订货单视图
                    case "sa03":
                        new SaleOrderBp().GetData(requestInfo, responseList);
                        break;
                    //销售发货单视图
                    case "sa04":
                        new SaleDeliveryBp().GetData(requestInfo, responseList);
                        break;
                    //销售出库单视图
                    case "st1021":
                        new SaleDispatchBp().GetData(requestInfo, responseList);
                        break;
                    //采购订货单视图
                    case "pu02":
                        // Only the purchase order, purchase arrival and price query units receive
                        // the partner filters; the sales units are built without them.
                        new PurchaseOrderBp{IdPartner = this.IdPartner, IdPartners = this.IdPartners}.GetData(requestInfo, responseList);
                        break;
                    //采购到货单视图
                    case "pu03":
                        new PurchaseArrivalBp{IdPartner = this.IdPartner, IdPartners = this.IdPartners}.GetData(requestInfo, responseList);
                        break;
                    //商品价格查询
                    case "xt70":
                        new QueryPriceBP{IdPartner = this.IdPartner, IdPartners = this.IdPartners}.GetData(requestInfo, responseList);
                        break;
                    default:
                        break;
                }
            }
            return responseList;
        }
        /// <summary>
        /// Here this returns null, and the paged overload returns null with a total of zero; the
        /// units built by GetBP are the ones that return data.
        /// </summary>
        public virtual IList FindData(MiniProgramViewModelDataRequest requestInfo)
        {
            return null;
        }
        public virtual IList FindData(MiniProgramViewModelDataRequest requestInfo,out int totalcount)
        {
            totalcount = 0;
            return null;
        }
        public virtual List<MiniProgramViewModelDataResponse> Convert(MiniProgramViewModelDataRequest requestInfo, IList list)
        {
            return null;
        }

        /// <summary>
        /// Picks one entry from a ';'-separated list of image files. When no entry carries the
        /// ":default" marker, the first entry is used. Otherwise the loop keeps the last marked
        /// entry with the marker stripped. For example, "a.png;b.png:default" resolves to "b.png".
        /// That name is then looked up through the image upload service.
        /// </summary>
        public virtual string GetInventoryDefaultImageUrl(string imageFile)
        {
            string result = string.Empty;
            string timageFile = string.Empty;

            //从存储库服务获取明细窗体使用的图片
            if (!string.IsNullOrWhiteSpace(imageFile))
            {
                string[] images = imageFile.Split(';');
                // Split always yields at least one element, so the Length check holds whenever the
                // marker is absent.
                if (!imageFile.Contains(":default") && images.Length > 0)
                {
                    timageFile = images[0];
                }
                else
                {
                    for (int i = 0; i < images.Length; i++)
                    {
                        if (images[i].Contains(":default"))
                        {
                            timageFile = images[i].Replace(":default", string.Empty);
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(timageFile))
                {
                    // The null-conditional means an image the service cannot find leaves result
                    // null, which then falls back to DefaultImageUrl.
                    result = ServiceFactory.getService<IImageUploadService>().GetImage(timageFile)?.FilePath;
                }
            }

            //为空时直接设置默认图片
            if (string.IsNullOrWhiteSpace(result))
            {
                result = DefaultImageUrl;
            }
            return result;
        }

        #endregion

        #region BP工厂

        /// <summary>
        /// 单据类型的数据处理单元
        /// </summary>
        /// <param name="voucherTypeCode"></param>
        /// <returns></returns>
        public ViewModelDataBP GetBP(string voucherTypeCode)
        {
            if (SCMSystem.IsNullOrEmpty(voucherTypeCode)) return null;

            switch (voucherTypeCode.ToLower())
            {
                //销售报价单视图
                case "sa01":
                    return new SaleQuotationBp(voucherTypeCode);
                //销售订货单视图
                case "sa03":
                    return new SaleOrderBp(voucherTypeCode);
                //销售发货单视图
                case "sa04":
                    return new SaleDeliveryBp(voucherTypeCode);
                //销售出库单视图
                case "st1021":
                    return new SaleDispatchBp(voucherTypeCode);
                //采购订货单视图
                case "pu02":
                    return new PurchaseOrderBp(voucherTypeCode){IdPartner = this.IdPartner, IdPartners = this.IdPartners};
                //采购到货单视图
                case "pu03":
                    return new PurchaseArrivalBp(voucherTypeCode){IdPartner = this.IdPartner, IdPartners = this.IdPartners};
                //商品价格查询
                case "xt70":
                    return new QueryPriceBP(voucherTypeCode){IdPartner = this.IdPartner, IdPartners = this.IdPartners};
                default:
                    return null;
            }
        }

        #endregion 

        #region 数据处理单元的操作接口

        /// <summary>
        /// 修改单据对方单据备注
        /// </summary>
        /// <param name="requestInfo"></param>
        public void UpdateBackCustomerMemo(MiniProgramUpdateCustomerMemoRequest requestInfo)
        {
            string voucherTypeCode = requestInfo.VoucherTypeCode;
            string voucherCode = requestInfo.VoucherCode;
            string memo = requestInfo.MemoValue;
            switch (voucherTypeCode.ToLower())
            {
                //销售订货单
                case "sa03":
                    new SaleOrderBp().UpdateBackCustomerMemo(voucherCode, memo);
                    break;
                //销售报价单
                case "sa01":
                    // IsVoucherCanUpdate receives the same request object, so it re-dispatches on
                    // the same type code.
                    if (!IsVoucherCanUpdate(requestInfo))
                    {
                        throw new Exception("该单据不允许修改!");
                    }
                    new SaleQuotationBp().UpdateBackCustomerMemo(voucherCode, memo);
                    break;
                //销售发货单
                case "sa04":
                    new SaleDeliveryBp().UpdateBackCustomerMemo(voucherCode, memo);
                    break;
            }
        }

        /// <summary>
        /// 确认签收单据
        /// </summary>
        /// <param name="requestInfo"></param>
        public string UpdateConfirmSigning(MiniProgramUpdateCustomerMemoRequest requestInfo)
        {
            string voucherTypeCode = requestInfo.VoucherTypeCode;
            string voucherCode = requestInfo.VoucherCode;
            string memo = requestInfo.MemoValue;

            string res = "";
            switch (voucherTypeCode.ToLower())
            {
                //销售订货单
                case "sa03":
                    res = new SaleOrderBp().UpdateConfirmSigning(voucherCode, memo);
                    break;
                //销售发货单
                case "sa04":
                    res = new SaleDeliveryBp().UpdateConfirmSigning(voucherCode, memo);
                    break;
                //销售出库单
                case "st1021":
                    res = new SaleDispatchBp().UpdateConfirmSigning(voucherCode, memo);
                    break;
            }

            return res;
        }

        /// <summary>
        /// 获取单据对方单据备注
        /// </summary>
        /// <param name="requestInfo"></param>
        public string GetCustomerMemo(RequestBase requestInfo)
        {
            string voucherTypeCode = requestInfo.VoucherTypeCode;
            string voucherCode = requestInfo.VoucherCode;
            object customerMemo = null;
            switch (voucherTypeCode.ToLower())
            {
                //销售订货单
                case "sa03":
                    customerMemo = new SaleOrderBp().GetCustomerMemo(voucherCode);
                    break;
                //销售报价单
                case "sa01":
                    customerMemo = new SaleQuotationBp().GetCustomerMemo(voucherCode);
                    break;
                //销售发货单
                case "sa04":
                    customerMemo = new SaleDeliveryBp().GetCustomerMemo(voucherCode);
                    break;
            }
            if (customerMemo != null && customerMemo != DBNull.Value && customerMemo.ToString() != null)
            {
                return customerMemo.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 单据是否可修改
        /// </summary>
        /// <param name="requestInfo"></param>
        public bool IsVoucherCanUpdate(RequestBase requestInfo)
        {
            string voucherTypeCode = requestInfo.VoucherTypeCode;
            string voucherCode = requestInfo.VoucherCode;
            bool result = false;
            switch (voucherTypeCode.ToLower())
            {
                //销售订货单
                case "sa03":
                    result = new SaleOrderBp().IsVoucherCanUpdate(voucherCode);
                    break;
                //销售报价单
                case "sa01":
                    result = new SaleQuotationBp().IsVoucherCanUpdate(voucherCode);
                    break;
                //销售发货单
                case "sa04":
                    result = new SaleDeliveryBp().IsVoucherCanUpdate(voucherCode);
                    break;
                //销售出库单
                case "st1021":
                    result = new SaleDispatchBp().IsVoucherCanUpdate(voucherCode);
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion

        #region 公用方法获取dto value    
        /// <summary>
        /// 转换审核状态
        /// </summary>
        /// <param name="idVoucherState"></param>
        /// <returns></returns>
        protected static string ConvertVoucherAuditState(string idVoucherState)
        {
            var voucherAuditState = string.Empty;
            switch (idVoucherState)
            {
                case "189":
                    //已审 
                    voucherAuditState = "已审";
                    break;
                case "231":
                    //中止 
                    voucherAuditState = "中止";
                    break;
                case "50041":
                    //审批中 
                    voucherAuditState = "审批中";
                    break;
                case "51027":
                    //驳回 
                    voucherAuditState = "驳回";
                    break;
                default:
                    //未审 
                    voucherAuditState = "未审";
                    break;
            }
            return voucherAuditState;
        }

        /// <summary>
        /// 转换确认出库状态
        /// </summary>
        /// <param name="idVoucherShipStatus"></param>
        /// <returns></returns>
        protected static string ConvertVoucherShipStatus(string idVoucherShipStatus)
        {
            var voucherShipStatus = string.Empty;
            switch (idVoucherShipStatus)
            {
                case null:
                    voucherShipStatus = null;
                    break;
                case "57538":
                    //已确认发货
                    voucherShipStatus = "已确认发货";
                    break;
                case "57537":
                    //未确认发货 
                    voucherShipStatus = "未确认发货";
                    break;
                default:
                    voucherShipStatus = "未确认发货";
                    break;
            }
            return voucherShipStatus;
        }

        /// <summary>
        /// 处理销售订单的备注
        /// </summary>
        /// <param name="dbCustomerMemo"></param>
        /// <returns></returns>
        protected static string TrimCustomerMemo(object dbCustomerMemo)
        {
            string customerMemo = string.Empty;
            if (dbCustomerMemo != null && dbCustomerMemo != DBNull.Value && dbCustomerMemo.ToString() != null)
            {
                string[] memoList = dbCustomerMemo.ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (memoList != null && memoList.Length > 0 && memoList[memoList.Length - 1].EndsWith("确认单据】"))
                {//从第一条备注向下累加，去掉最后一行
                    string data = string.Empty;
                    if (memoList.Length == 1)
                    {
                        // With a single line there is nothing to keep above it, so a fixed 38
                        // characters are cut from the end of that line instead.
                        data = memoList[0].Substring(0, memoList[0].Length - 38);
                    }
                    else
                    {
                        for (int i = 0; i < memoList.Length - 1; i++)
                        {
                            data = data + memoList[i] + "\r\n";
                        }
                    }
                    customerMemo = data.TrimEnd("\r\n".ToCharArray());
                }
                else
                {
                    customerMemo = dbCustomerMemo.ToString();
                }
            }
            return customerMemo;
        }
        #endregion

        #region 处理自定义项
        /// <summary>
        /// Rebuilds the response's dynamic properties with the DTO's pairs first, in DTO order.
        /// Existing response keys are then appended only if no DTO key matches them
        /// case-insensitively; empty keys are dropped. Example: DTO keys [A,B] with response keys
        /// [b,C] gives [A,B,C], where A and B take the DTO values and C keeps the response's value.
        /// </summary>
        protected void ConvertDynamicHeader(DTO dto, MiniProgramViewModelDataResponse miniProgramViewModelDataResponse)
        {
            ArrayList keyArrayList;
            ArrayList valArrayList;
            GetDynamicInfo(dto, out keyArrayList, out valArrayList);
            if (miniProgramViewModelDataResponse.DynamicPropertyKeys == null)
            {
                miniProgramViewModelDataResponse.DynamicPropertyKeys = new ArrayList();
            }
            if (miniProgramViewModelDataResponse.DynamicPropertyValues == null)
            {
                miniProgramViewModelDataResponse.DynamicPropertyValues = new ArrayList();
            }
            // The response's values are read by the same index as its keys, so both lists must
            // stay aligned.
            for (int i = 0; i < miniProgramViewModelDataResponse.DynamicPropertyKeys.Count; i++)
            {
                object key = miniProgramViewModelDataResponse.DynamicPropertyKeys[i];
                bool isOrigExist = false;
                if (!SCMSystem.IsNullOrEmpty(key))
                {
                    for (int j = 0; j < keyArrayList.Count; j++)
                    {
                        if (!SCMSystem.IsNullOrEmpty(keyArrayList[j]) && SCMExt.ToStr(keyArrayList[j], null).Equals(SCMExt.ToStr(key, null), StringComparison.OrdinalIgnoreCase))
                        {
                            isOrigExist = true;
                            break;
                        }
                    }
                    if (!isOrigExist)
                    {
                        keyArrayList.Add(key);
                        valArrayList.Add(miniProgramViewModelDataResponse.DynamicPropertyValues[i]);
                    }
                }
            }
            // The response lists are replaced with new ArrayLists rather than modified in place.
            miniProgramViewModelDataResponse.DynamicPropertyKeys = keyArrayList;
            miniProgramViewModelDataResponse.DynamicPropertyValues = valArrayList;
        }

        /// <summary>
        /// Same merge as ConvertDynamicHeader, applied to a detail-line response.
        /// </summary>
        protected void ConvertDynamicDetail(DTO dto, MiniProgramViewModelDetailResponse miniProgramViewModelDetailResponse)
        {
            ArrayList keyArrayList;
            ArrayList valArrayList;
            GetDynamicInfo(dto, out keyArrayList, out valArrayList);
            if (miniProgramViewModelDetailResponse.DynamicPropertyKeys == null)
            {
                miniProgramViewModelDetailResponse.DynamicPropertyKeys = new ArrayList();
            }
            if (miniProgramViewModelDetailResponse.DynamicPropertyValues == null)
            {
                miniProgramViewModelDetailResponse.DynamicPropertyValues = new ArrayList();
            }
            for (int i = 0; i < miniProgramViewModelDetailResponse.DynamicPropertyKeys.Count; i++)
            {
                object key = miniProgramViewModelDetailResponse.DynamicPropertyKeys[i];
                bool isOrigExist = false;
                if (!SCMSystem.IsNullOrEmpty(key))
                {
                    for (int j = 0; j < keyArrayList.Count; j++)
                    {
                        if (!SCMSystem.IsNullOrEmpty(keyArrayList[j]) && SCMExt.ToStr(keyArrayList[j], null).Equals(SCMExt.ToStr(key, null), StringComparison.OrdinalIgnoreCase))
                        {
                            isOrigExist = true;
                            break;
                        }
                    }
                    if (!isOrigExist)
                    {
                        keyArrayList.Add(key);
                        valArrayList.Add(miniProgramViewModelDetailResponse.DynamicPropertyValues[i]);
                    }
                }
            }
            miniProgramViewModelDetailResponse.DynamicPropertyKeys = keyArrayList;
            miniProgramViewModelDetailResponse.DynamicPropertyValues = valArrayList;
        }

        /// <summary>
        /// Copies the DTO's key/value pairs by index into fresh lists, which stay empty when the
        /// DTO or either of its lists is null. The values list must be at least as long as the keys
        /// list.
        /// </summary>
        private void GetDynamicInfo(DTO dto, out ArrayList keyArrayList, out ArrayList valArrayList)
        {
            keyArrayList = new ArrayList();
            valArrayList = new ArrayList();
            if (dto != null)
            {
                if (dto.DynamicPropertyKeys != null && dto.DynamicPropertyValues != null)
                {
                    for (int i = 0; i < dto.DynamicPropertyKeys.Count; i++)
                    {
                        object key = dto.DynamicPropertyKeys[i];
                        object val = dto.DynamicPropertyValues[i];
                        keyArrayList.Add(key);
                        valArrayList.Add(val);
                    }
                }
            }
        }
        #endregion

        #region 处理动态属性值
        /// <summary>
        /// Returns the value of the first key that equals the name exactly, case-sensitively, or
        /// null when there is no match or no lists.
        /// </summary>
        protected object GetDynamicFieldValue(MiniProgramResponseBase miniProgramResponseBase, string dynamicFieldName)
        {
            object retVal = null;
            if (miniProgramResponseBase != null && !string.IsNullOrEmpty(dynamicFieldName))
            {
                ArrayList dynamicPropertyKeys = miniProgramResponseBase.DynamicPropertyKeys;
                ArrayList dynamicPropertyValues = miniProgramResponseBase.DynamicPropertyValues;

                if (dynamicPropertyKeys != null && dynamicPropertyValues != null)
                {
                    for (int i = 0; i < dynamicPropertyKeys.Count; i++)
                    {
                        if (dynamicPropertyKeys[i] != null && dynamicPropertyKeys[i].ToString().Equals(dynamicFieldName))
                        {
                            retVal = dynamicPropertyValues[i];
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Appends the pair without looking for an existing key. Because GetDynamicFieldValue stops
        /// at the first match, setting a name that already exists does not change what it reads.
        /// </summary>
        protected void SetDynamicFieldValue(MiniProgramResponseBase miniProgramResponseBase, string dynamicFieldName, object dynamicFieldValue)
        {
            if (miniProgramResponseBase != null)
            {
                if (miniProgramResponseBase.DynamicPropertyKeys == null)
                {
                    miniProgramResponseBase.DynamicPropertyKeys = new ArrayList();
                }

                if (miniProgramResponseBase.DynamicPropertyValues == null)
                {
                    miniProgramResponseBase.DynamicPropertyValues = new ArrayList();
                }

                miniProgramResponseBase.DynamicPropertyKeys.Add(dynamicFieldName);
                miniProgramResponseBase.DynamicPropertyValues.Add(dynamicFieldValue);
            }
        }
        #endregion

        #region 导出单据
        /// <summary>
        /// Writes one worksheet row per detail line of every document, starting at rowIndex. A
        /// document with no detail lines produces no rows. Columns follow the order of
        /// solution.items, so header and detail fields interleave as listed, and header values
        /// repeat on each of a document's rows. For example, documents with 3 and 1 detail lines
        /// fill 4 rows. rowIndex and colIndex are passed by value, so the caller does not see them
        /// advance.
        /// </summary>
        public virtual void SetCellValue(int rowIndex, int colIndex, string[] noShowList, Worksheet cellSheet, MiniProgramViewModelDataListResponse miniProgramViewModelDataListResponse, ViewModelDisplaySolution solution)
        {
            for (int i = 0, rowCount = miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses.Count; i < rowCount; i++)
            {
                for (int j = 0; j < miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[i].MiniProgramViewModelDetailResponses.Count; j++)
                {
                    // Every row restarts at column 0, so the starting colIndex argument is
                    // discarded.
                    colIndex = 0;
                    foreach (ViewModelDisplayItem item in solution.items)
                    {
                        if (item.groupCode == "Header")
                        {
                            // Hidden items are skipped before colIndex advances, so they leave no
                            // empty column.
                            if (noShowList.Contains(item.name))
                            {
                                continue;
                            }
                            if (item.canDisplay && item.display)
                            {
                                var value = GetFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[i], item.name);
                                //格式化值
                                if (item.name.IndexOf("defdecm") >= 0)
                                {
                                    decimal dDefDecm;
                                    if (value != null && decimal.TryParse(value.ToString(), out dDefDecm))
                                    {
                                        value = SCMFormat.FormatDecimal(dDefDecm, item.precision);
                                    }
                                }
                                // Null values are written as empty cells so the column still
                                // advances.
                                cellSheet.Cells[rowIndex, colIndex].PutValue(value == null ? "" : value.ToString());
                                colIndex++;
                            }
                        }
                        if (item.groupCode == "Detail")
                        {
                            if (noShowList.Contains(item.name))
                            {
                                continue;
                            }
                            if (item.canDisplay && item.display)
                            {
                                object value = GetFieldValue(miniProgramViewModelDataListResponse.MiniProgramViewModelDataResponses[i].MiniProgramViewModelDetailResponses[j], item.name);
                                //格式化值
                                if (item.name.IndexOf("defdecm") >= 0)
                                {
                                    decimal dDefDecm;
                                    if (value != null && decimal.TryParse(value.ToString(), out dDefDecm))
                                    {
                                        value = SCMFormat.FormatDecimal(dDefDecm, item.precision);
                                    }
                                }
                                cellSheet.Cells[rowIndex, colIndex].PutValue(value == null ? "" : value.ToString());

                                colIndex++;
                            }
                        }
                    }
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Names containing "pubuserdef" or "priuserdef" are read from the dynamic property lists
        /// and give an empty string when absent. Any other name is read by reflection from a public
        /// property of exactly that name.
        /// </summary>
        protected object GetFieldValue(MiniProgramViewModelDataResponse dto, string fieldName)
        {
            if (fieldName.IndexOf("pubuserdef") >= 0 || fieldName.IndexOf("priuserdef") >= 0)
            {
                if (dto.DynamicPropertyKeys.Contains(fieldName))
                {
                    int i = dto.DynamicPropertyKeys.IndexOf(fieldName);
                    if (i >= 0)
                    {
                        return dto.DynamicPropertyValues[i];
                    }
                }
                return string.Empty;
            }
            else
            {
                return dto.GetType().GetProperty(fieldName).GetValue(dto);
            }
        }

        /// <summary>
        /// Detail-line counterpart of the overload above, with the same user-defined-field and
        /// reflection rules.
        /// </summary>
        protected object GetFieldValue(MiniProgramViewModelDetailResponse dto, string fieldName)
        {
            if (fieldName.IndexOf("pubuserdef") >= 0 || fieldName.IndexOf("priuserdef") >= 0)
            {
                if (dto.DynamicPropertyKeys.Contains(fieldName))
                {
                    int i = dto.DynamicPropertyKeys.IndexOf(fieldName);
                    if (i >= 0)
                    {
                        return dto.DynamicPropertyValues[i];
                    }
                }
                return string.Empty;
            }
            else
            {
                return dto.GetType().GetProperty(fieldName).GetValue(dto);
            }
        }
        #endregion
    }
}
