using System;
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct;
using System.Collections;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// 消费寄存移动BS
    /// </summary>
    [Serializable]
    public class MemberMBDTO
    {
        /// <summary>
        /// 消费卡明细实体
        /// </summary>
        public class ReturnDetailsEntity
        {
            /// <summary>
            /// 基础信息表字段对应隐藏列下标
            /// </summary>
            public List<object> Hiddens { get; set; }
            /// <summary>
            /// 列头数据
            /// </summary>
            public List<object> Columns { get; set; }
            /// <summary>
            /// 明细数据
            /// </summary>
            public List<List<object>> Data { get; set; }

            /// <summary>
            /// The parameterless form leaves every list null; callers must assign them before using
            /// them.
            /// </summary>
            public ReturnDetailsEntity()
            {
            }
            /// <summary>
            /// Hiddens is left null here. Both lists are stored by reference, so later changes by
            /// the caller show through.
            /// </summary>
            public ReturnDetailsEntity(List<object> columns, List<List<object>> data)
            {
                this.Columns = columns;
                this.Data = data;
            }
        }

        /// <summary>
        /// 新增会员子表信息返回实体
        /// </summary>
        [Serializable]
        public class MbSubCardEntity
        {
            /// <summary>
            /// 是否成功
            /// </summary>
            public bool IsSucceed { get; set; }
            /// <summary>
            /// 错误提示信息
            /// </summary>
            public string ErrorMsg { get; set; }
            /// <summary>
            /// 返回数据
            /// </summary>
            public object Data { get; set; }
        }

        /// <summary>
        /// 会员资料开项目套卡
        /// </summary>
        [Serializable]
        public class ServiceProjectPackage
        {
            /// <summary>
            /// ID
            /// </summary>
            public int ID { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 代码
            /// </summary>
            public string Code { get; set; }
            /// <summary>
            /// 有效期
            /// </summary>
            public int? ValidPeriod { get; set; }
            /// <summary>
            /// 是否有限套卡
            /// </summary>
            public bool IsLimit { get; set; }
            /// <summary>
            /// 套卡价格
            /// </summary>
            public decimal? Price { get; set; }
            /// <summary>
            /// 生效日期
            /// </summary>
            public DateTime? EffectiveDate
            {
                // Recomputed on every read from the clock, so two reads can differ and a
                // serialized copy carries whatever instant it was read at. It only has a value
                // when ValidPeriod is set; with no period the card has neither start nor end date.
                get
                {
                    if (ValidPeriod != null)
                    {
                        return DateTime.Now;
                    }

                    return null;
                }
            }
            /// <summary>
            /// 失效日期
            /// </summary>
            public DateTime? ExpirationDate
            {
                // ValidPeriod counts months. Example: read on 31 January with ValidPeriod 1, the
                // result is 28 or 29 February, because AddMonths clamps to the last day of the
                // month. A zero period makes expiry equal to the effective instant, and a negative
                // one puts it in the past.
                get
                {
                    if (ValidPeriod != null)
                    {
                        // EffectiveDate makes its own clock read, so the expiry can be a few ticks
                        // later than the EffectiveDate value a caller read just before.
                        if (EffectiveDate != null)
                        {
                            return EffectiveDate.Value.AddMonths(ValidPeriod.Value);
                        }
                    }

                    return null;
                }
            }
            /// <summary>
            /// 是否停用
            /// </summary>
            public bool Disabled { get; set; }

            /// <summary>
            /// Starts as an empty list, so a package with no projects reads as empty, not null.
            /// </summary>
            private IList<ServiceProject> serviceProjectDetail = new List<ServiceProject>();
            /// <summary>
            /// 服务项目明细
            /// </summary>
            public IList<ServiceProject> ServiceProjectDetail
            {
                get { return serviceProjectDetail; }
                // A null assignment is ignored, so the list is never null and callers can add or
                // iterate without checking. Once set, the list is the caller's instance and is not
                // copied.
                set
                {
                    if (value == null)
                        return;
                    serviceProjectDetail = value;
                }
            }
        }

        /// <summary>
        /// 服务项目
        /// </summary>
        [Serializable]
        public class ServiceProject
        {
            /// <summary>
            /// ID
            /// </summary>
            public int ID { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 代码
            /// </summary>
            public string Code { get; set; }
            /// <summary>
            /// 标准价
            /// </summary>
            public decimal? UnitPrice { get; set; }
            /// <summary>
            /// 服务次数
            /// </summary>
            public int? Quantity { get; set; }
            /// <summary>
            /// 服务费用
            /// </summary>
            public decimal? ServiceFee { get; set; }
            /// <summary>
            /// 技师提成比
            /// </summary>
            public decimal? ServicerPerfRate { get; set; }
            /// <summary>
            /// 销售人员提成比
            /// </summary>
            public decimal? SalesmanPerfRate { get; set; }
            /// <summary>
            /// 是否停用
            /// </summary>
            public bool? Disabled { get; set; }
            /// <summary>
            /// 有效期
            /// </summary>
            public int? ValidPeriod { get; set; }
            /// <summary>
            /// 是否会员积分项目
            /// </summary>
            public bool IsIntegral { get; set; }
            /// <summary>
            /// 生效日期
            /// </summary>
            public DateTime? EffectiveDate
            {
                // Same rule as the package: now when a ValidPeriod exists, otherwise null,
                // recalculated on each read.
                get
                {
                    if (ValidPeriod != null)
                    {
                        return DateTime.Now;
                    }

                    return null;
                }
            }
            /// <summary>
            /// 失效日期
            /// </summary>
            public DateTime? ExpirationDate
            {
                // ValidPeriod is added as months to the current time. Example: with ValidPeriod 12
                // read on 29 February, the result is 28 February of the next year.
                get
                {
                    if (ValidPeriod != null)
                    {
                        if (EffectiveDate != null)
                        {
                            return EffectiveDate.Value.AddMonths(ValidPeriod.Value);
                        }
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// POS提交保存项目寄存
        /// </summary>
        [Serializable]

        public class ProjectStorageSaveData
        {
            /// <summary>
            /// 门店编码
            /// </summary>
            public object IdStore{ get; set; }
            /// <summary>
            /// 会员
            /// </summary>
            public object IdMember { get; set; }
            /// <summary>
            /// 服务类型
            /// </summary>
            public object IdServiceClass{ get; set; }
            /// <summary>
            /// 开卡消费金额
            /// </summary>
            public decimal? StorageAmount{ get; set; }
            /// <summary>
            /// POS编号
            /// </summary>
            public string PosCode{ get; set; }
            /// <summary>
            /// 交班表Code
            /// </summary>
            public string ShiftVoucherCode { get; set; }
            /// <summary>
            /// 生效日期
            /// </summary>
            public DateTime EffectiveDate { get; set; }
            /// <summary>
            /// 失效日期
            /// </summary>
            public DateTime ExpirationDate { get; set; }
            /// <summary>
            /// 服务明细
            /// </summary>
            public List<ProjectDetialPosData> ProjectDetial { get; set; } = new List<ProjectDetialPosData>();

            /// <summary>
            /// 提成明细
            /// </summary>

            public List<CommissionDetialPosData> CommissionDetial { get; set; } = new List<CommissionDetialPosData>();
        }

        /// <summary>
        /// 开卡服务明细
        /// </summary>
        [Serializable]
        public class ProjectDetialPosData
        {
            /// <summary>
            /// 服务项目
            /// </summary>
            public object IdServiceProject { get; set; }

            /// <summary>
            /// 开卡卡项次数
            /// </summary>
            public int? Quantity { get; set; }

            /// <summary>
            /// 开卡卡项单价
            /// </summary>
            public decimal? UnitPrice { get; set; }
            /// <summary>
            /// 是否赠送
            /// </summary>
            public bool IsPresent { get; set; }

            /// <summary>
            /// 开卡业务员
            /// </summary>

            public string IdPerson { get; set; }

            /// <summary>
            /// 开卡业绩比例
            /// </summary>
            public decimal? Percentage { get; set; }

            /// <summary>
            /// 开卡业绩金额
            /// </summary>

            public decimal? CommissionAmount { get; set; }
        }

        /// <summary>
        /// 提成明细
        /// </summary>
        [Serializable]
        public class CommissionDetialPosData
        {
            /// <summary>
            /// 开卡业务员
            /// </summary>

            public string IdPerson { get; set; }

            /// <summary>
            /// 开卡业绩比例
            /// </summary>
            public decimal? Percentage { get; set; }

            /// <summary>
            /// 开卡业绩金额
            /// </summary>

            public decimal? CommissionAmount { get; set; }
        }

        /// <summary>
        /// POS 核销项目寄存请求参数
        /// </summary>
        [Serializable]
        public class ProjectStorageUseData
        {
            /// <summary>
            /// 门店Id
            /// </summary>
            public object IdStore { get; set; }
            /// <summary>
            /// 会员Id
            /// </summary>
            public object IdMember { get; set; }
            /// <summary>
            /// POS编码
            /// </summary>
            public string PosCode { get; set; }

            /// <summary>
            /// 服务工单编码
            /// </summary>
            public string WorkOrder { get; set; }
            /// <summary>
            /// 套卡信息
            /// </summary>
            public List<PackageInfo> PackageInfo { get; set; }
        }
        /// <summary>
        /// 套卡信息
        /// </summary>
        [Serializable] 
        public class PackageInfo
        {
            /// <summary>
            /// 套卡ID
            /// </summary>
            public int? PackageID { get; set; }
            /// <summary>
            /// 套卡编码
            /// </summary>
            public string PackageCode { get; set; }
            /// <summary>
            /// 套卡名称
            /// </summary>
            public string PackageName { get; set; }
            /// <summary>
            /// 是否是有期限套卡
            /// </summary>
            public bool PackageIsLimit { get; set; }
            /// <summary>
            /// 项目信息
            /// </summary>
            public List<ProjectInfo> ProjectInfo { get; set; }
        }

        /// <summary>
        /// 项目信息
        /// </summary>
        [Serializable]
        public class ProjectInfo
        {
            /// <summary>
            /// 主键
            /// </summary>
            public int IDKey { get; set; }
            /// <summary>
            /// 项目ID
            /// </summary>
            public int? ProjectID { get; set; }
            /// <summary>
            /// 项目编码
            /// </summary>
            public string ProjectCode { get; set; }
            /// <summary>
            /// 项目名称
            /// </summary>
            public string ProjectName { get; set; }
            /// <summary>
            /// 项目购买总次数
            /// </summary>
            public decimal? ProjectBuyTimes { get; set; }
            /// <summary>
            /// 项目已使用次数
            /// </summary>
            public decimal? ProjectUsedTimes { get; set; }
            /// <summary>
            /// 项目核销次数
            /// </summary>
            public decimal? UseQuantity { get; set; }
            /// <summary>
            /// 服务人员ID
            /// </summary>
            public int? IdServicePerson { get; set; }

            /// <summary>
            /// 服务费用
            /// </summary>
            public decimal? ProjectServiceFee { get; set; }

            /// <summary>
            /// 技师提成百分比
            /// </summary>
            public decimal? ProjectServicerPerfRate { get; set; }

            /// <summary>
            /// 技师提成业绩
            /// </summary>
            public decimal? ProjectServicerPerfFee { get; set; }
        }

        /// <summary>
        /// 查询数据范围
        /// </summary>
        public enum DataRangeEnum
        {
            /// <summary>
            /// 全部
            /// </summary>
            ALL = 1,
            /// <summary>
            /// 使用中
            /// </summary>
            InUse = 2,
            /// <summary>
            /// 停用
            /// </summary>
            StopUsing = 3,
        }
    }
}
