namespace Resources {
    public partial class AA {
        
        /// <summary>
        ///   查找类似 变更人OID不存在 的本地化字符串。
        /// </summary>
        public static string AA4020_004 {
            get {
                return ResourceManager.GetString("AA4020_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 异动日期为空 的本地化字符串。
        /// </summary>
        public static string AA4020_005 {
            get {
                return ResourceManager.GetString("AA4020_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全月过账需要月份栏 的本地化字符串。
        /// </summary>
        public static string AA4020_006 {
            get {
                return ResourceManager.GetString("AA4020_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 行号截至 ({0}行) 工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_007 {
            get {
                return ResourceManager.GetString("AA4020_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全月过账行号截至 ({0}行) 工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_008 {
            get {
                return ResourceManager.GetString("AA4020_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成本会计期非法 的本地化字符串。
        /// </summary>
        public static string AA4020_009 {
            get {
                return ResourceManager.GetString("AA4020_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成本过账工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_010 {
            get {
                return ResourceManager.GetString("AA4020_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ({0}个单食单品项) 工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_011 {
            get {
                return ResourceManager.GetString("AA4020_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全月过账({0}个单食单品项) 工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_012 {
            get {
                return ResourceManager.GetString("AA4020_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统已经结束过月,不允许过账 的本地化字符串。
        /// </summary>
        public static string AA4020_013 {
            get {
                return ResourceManager.GetString("AA4020_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 过入库储位成本时发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_014 {
            get {
                return ResourceManager.GetString("AA4020_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ({0}年{1}月{2}日) 工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_015 {
            get {
                return ResourceManager.GetString("AA4020_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全月过账({0}年{1}月{2}日) 工作站窗口标题 的本地化字符串。
        /// </summary>
        public static string AA4020_016 {
            get {
                return ResourceManager.GetString("AA4020_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目前已为入库成本阶段,[{0}]已不允许重新做成本过账 的本地化字符串。
        /// </summary>
        public static string AA4020_017 {
            get {
                return ResourceManager.GetString("AA4020_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目前已为出库成本阶段,[{0}]已不允许重新做成本过账 的本地化字符串。
        /// </summary>
        public static string AA4020_018 {
            get {
                return ResourceManager.GetString("AA4020_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 过入库品号储位成本时发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_019 {
            get {
                return ResourceManager.GetString("AA4020_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成本文件发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_020 {
            get {
                return ResourceManager.GetString("AA4020_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成本会计期资料发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_021 {
            get {
                return ResourceManager.GetString("AA4020_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成本储位发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_022 {
            get {
                return ResourceManager.GetString("AA4020_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成本品号储位发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_023 {
            get {
                return ResourceManager.GetString("AA4020_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成本价格调整发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_024 {
            get {
                return ResourceManager.GetString("AA4020_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 处理库存汇总资料发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_025 {
            get {
                return ResourceManager.GetString("AA4020_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重建库存汇总资料发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_026 {
            get {
                return ResourceManager.GetString("AA4020_026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重建库存明细表发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_027 {
            get {
                return ResourceManager.GetString("AA4020_027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除储位月份成本档发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_028 {
            get {
                return ResourceManager.GetString("AA4020_028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除料件月份成本档发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_029 {
            get {
                return ResourceManager.GetString("AA4020_029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除料件储位月份成本档发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_030 {
            get {
                return ResourceManager.GetString("AA4020_030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批单日核对栏位有误 的本地化字符串。
        /// </summary>
        public static string AA4020_031 {
            get {
                return ResourceManager.GetString("AA4020_031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取最大批单日时发生错误,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_032 {
            get {
                return ResourceManager.GetString("AA4020_032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 库存交易档柜位储位重复,请联系系统供应商 的本地化字符串。
        /// </summary>
        public static string AA4020_033 {
            get {
                return ResourceManager.GetString("AA4020_033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该料件没有库存数量 的本地化字符串。
        /// </summary>
        public static string AA4020_034 {
            get {
                return ResourceManager.GetString("AA4020_034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 若有多厂区成本计算,无法过账 的本地化字符串。
        /// </summary>
        public static string AA4020_035 {
            get {
                return ResourceManager.GetString("AA4020_035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 过账核算单价为零 的本地化字符串。
        /// </summary>
        public static string AA4020_036 {
            get {
                return ResourceManager.GetString("AA4020_036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 异动日期与批单日归属期不同，若发票未过账，请先过账后再作成本结算 的本地化字符串。
        /// </summary>
        public static string AA4020_037 {
            get {
                return ResourceManager.GetString("AA4020_037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 在建工程 的本地化字符串。
        /// </summary>
        public static string AA4020_038 {
            get {
                return ResourceManager.GetString("AA4020_038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 品名规格不符 的本地化字符串。
        /// </summary>
        public static string AA4020_039 {
            get {
                return ResourceManager.GetString("AA4020_039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 前期未完成成本过账 的本地化字符串。
        /// </summary>
        public static string AA4030_001 {
            get {
                return ResourceManager.GetString("AA4030_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全月过账前期未完成成本过账 的本地化字符串。
        /// </summary>
        public static string AA4030_002 {
            get {
                return ResourceManager.GetString("AA4030_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 前月未做库存汇总 的本地化字符串。
        /// </summary>
        public static string AA4030_003 {
            get {
                return ResourceManager.GetString("AA4030_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全月过账前月未做库存汇总 的本地化字符串。
        /// </summary>
        public static string AA4030_004 {
            get {
                return ResourceManager.GetString("AA4030_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成本会计月份有误 的本地化字符串。
        /// </summary>
        public static string AA4030_005 {
            get {
                return ResourceManager.GetString("AA4030_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统已经结束过月,不允许过账 的本地化字符串。
        /// </summary>
        public static string AA4030_006 {
            get {
                return ResourceManager.GetString("AA4030_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货成本价格调整-进度 的本地化字符串。
        /// </summary>
        public static string AA4030_007 {
            get {
                return ResourceManager.GetString("AA4030_007", resourceCulture);
            }
        }
        
        public static string AA4030_008 {
            get {
                return ResourceManager.GetString("AA4030_008", resourceCulture);
            }
        }
        
        public static string AA4030_009 {
            get {
                return ResourceManager.GetString("AA4030_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 订单 的本地化字符串。
        /// </summary>
        public static string AA4030_010 {
            get {
                return ResourceManager.GetString("AA4030_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 直送 的本地化字符串。
        /// </summary>
        public static string AA4030_011 {
            get {
                return ResourceManager.GetString("AA4030_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 验收 的本地化字符串。
        /// </summary>
        public static string AA4030_012 {
            get {
                return ResourceManager.GetString("AA4030_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库 的本地化字符串。
        /// </summary>
        public static string AA4030_013 {
            get {
                return ResourceManager.GetString("AA4030_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调拨 的本地化字符串。
        /// </summary>
        public static string AA4030_014 {
            get {
                return ResourceManager.GetString("AA4030_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 报废 的本地化字符串。
        /// </summary>
        public static string AA4030_015 {
            get {
                return ResourceManager.GetString("AA4030_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 领用 的本地化字符串。
        /// </summary>
        public static string AA4030_016 {
            get {
                return ResourceManager.GetString("AA4030_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 盘点 的本地化字符串。
        /// </summary>
        public static string AA4030_017 {
            get {
                return ResourceManager.GetString("AA4030_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货成本价格调整 的本地化字符串。
        /// </summary>
        public static string AA4030_018 {
            get {
                return ResourceManager.GetString("AA4030_018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 生产 的本地化字符串。
        /// </summary>
        public static string AA4030_019 {
            get {
                return ResourceManager.GetString("AA4030_019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 价格调整 的本地化字符串。
        /// </summary>
        public static string AA4030_020 {
            get {
                return ResourceManager.GetString("AA4030_020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批号倒扣 的本地化字符串。
        /// </summary>
        public static string AA4030_0201 {
            get {
                return ResourceManager.GetString("AA4030_0201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成本结算寄库领用 的本地化字符串。
        /// </summary>
        public static string AA4030_021 {
            get {
                return ResourceManager.GetString("AA4030_021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成本结算存货调整 的本地化字符串。
        /// </summary>
        public static string AA4030_022 {
            get {
                return ResourceManager.GetString("AA4030_022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成本结算存货呆滞 的本地化字符串。
        /// </summary>
        public static string AA4030_023 {
            get {
                return ResourceManager.GetString("AA4030_023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货在制Wip 的本地化字符串。
        /// </summary>
        public static string AA4030_024 {
            get {
                return ResourceManager.GetString("AA4030_024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货在制工序 的本地化字符串。
        /// </summary>
        public static string AA4030_025 {
            get {
                return ResourceManager.GetString("AA4030_025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 非BOM料品有设定计价成本 的本地化字符串。
        /// </summary>
        public static string AA7001 {
            get {
                return ResourceManager.GetString("AA7001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正品 的本地化字符串。
        /// </summary>
        public static string AA700101 {
            get {
                return ResourceManager.GetString("AA700101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 次品 的本地化字符串。
        /// </summary>
        public static string AA700102 {
            get {
                return ResourceManager.GetString("AA700102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 验退 的本地化字符串。
        /// </summary>
        public static string AA700103 {
            get {
                return ResourceManager.GetString("AA700103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 其它 的本地化字符串。
        /// </summary>
        public static string AA700104 {
            get {
                return ResourceManager.GetString("AA700104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 结存数量为零但结存金额不为零 的本地化字符串。
        /// </summary>
        public static string AA7002 {
            get {
                return ResourceManager.GetString("AA7002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目性质错误 的本地化字符串。
        /// </summary>
        public static string AA70020 {
            get {
                return ResourceManager.GetString("AA70020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 会计科目没有设定 的本地化字符串。
        /// </summary>
        public static string AA7003 {
            get {
                return ResourceManager.GetString("AA7003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该在制量未设防呆 的本地化字符串。
        /// </summary>
        public static string AA7004 {
            get {
                return ResourceManager.GetString("AA7004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 暂估数量合计 的本地化字符串。
        /// </summary>
        public static string AA700401 {
            get {
                return ResourceManager.GetString("AA700401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 暂估全行关闭扣除量 的本地化字符串。
        /// </summary>
        public static string AA700402 {
            get {
                return ResourceManager.GetString("AA700402", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 生管已开单量 的本地化字符串。
        /// </summary>
        public static string AA700403 {
            get {
                return ResourceManager.GetString("AA700403", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 其他补足的数量 的本地化字符串。
        /// </summary>
        public static string AA700404 {
            get {
                return ResourceManager.GetString("AA700404", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 送货差异量 的本地化字符串。
        /// </summary>
        public static string AA700405 {
            get {
                return ResourceManager.GetString("AA700405", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无财务会计月份 的本地化字符串。
        /// </summary>
        public static string AA7005 {
            get {
                return ResourceManager.GetString("AA7005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 在制数量应为零 的本地化字符串。
        /// </summary>
        public static string AA7006 {
            get {
                return ResourceManager.GetString("AA7006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批单日有误 的本地化字符串。
        /// </summary>
        public static string AA7007 {
            get {
                return ResourceManager.GetString("AA7007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 公式：（期初结存+本期入库）-本期出库-封库量-结存 的本地化字符串。
        /// </summary>
        public static string AA7008 {
            get {
                return ResourceManager.GetString("AA7008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不能重算库存汇总 的本地化字符串。
        /// </summary>
        public static string AA7009 {
            get {
                return ResourceManager.GetString("AA7009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单价为核算单价 的本地化字符串。
        /// </summary>
        public static string AA7010 {
            get {
                return ResourceManager.GetString("AA7010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 年月日 的本地化字符串。
        /// </summary>
        public static string AA7011 {
            get {
                return ResourceManager.GetString("AA7011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量 的本地化字符串。
        /// </summary>
        public static string AA7012 {
            get {
                return ResourceManager.GetString("AA7012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计价成本 的本地化字符串。
        /// </summary>
        public static string AA7013 {
            get {
                return ResourceManager.GetString("AA7013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 原始金额 的本地化字符串。
        /// </summary>
        public static string AA7014 {
            get {
                return ResourceManager.GetString("AA7014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未过账本位币总金额 的本地化字符串。
        /// </summary>
        public static string AA7015 {
            get {
                return ResourceManager.GetString("AA7015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未过账成本总金额 的本地化字符串。
        /// </summary>
        public static string AA7016 {
            get {
                return ResourceManager.GetString("AA7016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 理论成本总金额 的本地化字符串。
        /// </summary>
        public static string AA7017 {
            get {
                return ResourceManager.GetString("AA7017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 滞销期数 的本地化字符串。
        /// </summary>
        public static string AA7018 {
            get {
                return ResourceManager.GetString("AA7018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 暂时没有入账总成本 的本地化字符串。
        /// </summary>
        public static string AA7019 {
            get {
                return ResourceManager.GetString("AA7019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货期初成本 的本地化字符串。
        /// </summary>
        public static string AA7020 {
            get {
                return ResourceManager.GetString("AA7020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 存货账龄天数 的本地化字符串。
        /// </summary>
        public static string AA7021 {
            get {
                return ResourceManager.GetString("AA7021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目为零&amp;科目合计不为零 的本地化字符串。
        /// </summary>
        public static string AA90000101 {
            get {
                return ResourceManager.GetString("AA90000101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 原币不为零&amp;折算科币为零 的本地化字符串。
        /// </summary>
        public static string AA90000102 {
            get {
                return ResourceManager.GetString("AA90000102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 折算本币不为零 的本地化字符串。
        /// </summary>
        public static string AA90000103 {
            get {
                return ResourceManager.GetString("AA90000103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目未设定 的本地化字符串。
        /// </summary>
        public static string AA90000104 {
            get {
                return ResourceManager.GetString("AA90000104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目错误 的本地化字符串。
        /// </summary>
        public static string AA90000105 {
            get {
                return ResourceManager.GetString("AA90000105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目性质错误 的本地化字符串。
        /// </summary>
        public static string AA90000106 {
            get {
                return ResourceManager.GetString("AA90000106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 币别异动数 的本地化字符串。
        /// </summary>
        public static string AA90000107 {
            get {
                return ResourceManager.GetString("AA90000107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 异动数 的本地化字符串。
        /// </summary>
        public static string AA90000108 {
            get {
                return ResourceManager.GetString("AA90000108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本币折算总额 的本地化字符串。
        /// </summary>
        public static string AA90000109 {
            get {
                return ResourceManager.GetString("AA90000109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总账系统作修订,本月已结账年月会变更 的本地化字符串。
        /// </summary>
        public static string AA90000110 {
            get {
                return ResourceManager.GetString("AA90000110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取序号错误 的本地化字符串。
        /// </summary>
        public static string AA90000111 {
            get {
                return ResourceManager.GetString("AA90000111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可过账的标准成本数量 的本地化字符串。
        /// </summary>
        public static string AAA1052SN010 {
            get {
                return ResourceManager.GetString("AAA1052SN010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未输入条码! 的本地化字符串。
        /// </summary>
        public static string AAInventoryBarCodeEmpty {
            get {
                return ResourceManager.GetString("AAInventoryBarCodeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前用户：&lt;b&gt;{0}&lt;/b&gt; 没有平台权限。&lt;br /&gt; 登录BPC平台时，请仔细检查用户名和机构代号！ 的本地化字符串。
        /// </summary>
        public static string AANoUser {
            get {
                return ResourceManager.GetString("AANoUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 自动编码未设置 的本地化字符串。
        /// </summary>
        public static string AutoCodeIsNull {
            get {
                return ResourceManager.GetString("AutoCodeIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该字段不允许输入为空，请选择数据更新 的本地化字符串。
        /// </summary>
        public static string BatchUpdateAllowNoneError {
            get {
                return ResourceManager.GetString("BatchUpdateAllowNoneError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 更新内容超出字段允许范围 的本地化字符串。
        /// </summary>
        public static string BatchUpdateBeyondLengthError {
            get {
                return ResourceManager.GetString("BatchUpdateBeyondLengthError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未批量更新 的本地化字符串。
        /// </summary>
        public static string BatchUpdateNone {
            get {
                return ResourceManager.GetString("BatchUpdateNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批量更新数据完成 的本地化字符串。
        /// </summary>
        public static string BatchUpdateOK {
            get {
                return ResourceManager.GetString("BatchUpdateOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只读字段 的本地化字符串。
        /// </summary>
        public static string BatchUpdateReadOnlyError {
            get {
                return ResourceManager.GetString("BatchUpdateReadOnlyError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 参照字段 的本地化字符串。
        /// </summary>
        public static string BatchUpdateRefCheckError {
            get {
                return ResourceManager.GetString("BatchUpdateRefCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 枚举选项错误，选项值请参照实体类 的本地化字符串。
        /// </summary>
        public static string BatchUpdateWrongEnumError {
            get {
                return ResourceManager.GetString("BatchUpdateWrongEnumError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 参考料品自由度不符合料品设定 的本地化字符串。
        /// </summary>
        public static string BOMFreeItemsNotMatchModle {
            get {
                return ResourceManager.GetString("BOMFreeItemsNotMatchModle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统管理员已经开启在线模式，请确保所有用户关闭离线委托服务后再登录 的本地化字符串。
        /// </summary>
        public static string BusiTipOnline {
            get {
                return ResourceManager.GetString("BusiTipOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 银行账户 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountEdit_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已有交易事件 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountEdit_007 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountEdit_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易事件 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountEdit_008 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountEdit_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 银行账户 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountList_001 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountList_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账户类别 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountList_002 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountList_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 币种 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountList_003 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountList_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 所属银行 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountList_004 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountList_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收支账户类型 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountList_005 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountList_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 禁用标志 的本地化字符串。
        /// </summary>
        public static string ClientTip_BankAccountList_006 {
            get {
                return ResourceManager.GetString("ClientTip_BankAccountList_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料清单-新增 的本地化字符串。
        /// </summary>
        public static string ClientTip_BOMList_001 {
            get {
                return ResourceManager.GetString("ClientTip_BOMList_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料清单-编辑 的本地化字符串。
        /// </summary>
        public static string ClientTip_BOMList_002 {
            get {
                return ResourceManager.GetString("ClientTip_BOMList_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料清单-修订 的本地化字符串。
        /// </summary>
        public static string ClientTip_BOMList_003 {
            get {
                return ResourceManager.GetString("ClientTip_BOMList_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料清单复制 与原先一样，请修改复制者 的本地化字符串。
        /// </summary>
        public static string ClientTip_BOMList_004 {
            get {
                return ResourceManager.GetString("ClientTip_BOMList_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未指定料品编码，无法复制 的本地化字符串。
        /// </summary>
        public static string ClientTip_BOMList_005 {
            get {
                return ResourceManager.GetString("ClientTip_BOMList_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重新计算成本定额 的本地化字符串。
        /// </summary>
        public static string ClientTip_BomList_008 {
            get {
                return ResourceManager.GetString("ClientTip_BomList_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 每日要货批量计算 的本地化字符串。
        /// </summary>
        public static string ClientTip_BomList_009 {
            get {
                return ResourceManager.GetString("ClientTip_BomList_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料清单更改审核 的本地化字符串。
        /// </summary>
        public static string ClientTip_BomList_010 {
            get {
                return ResourceManager.GetString("ClientTip_BomList_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批量变更有效日期 的本地化字符串。
        /// </summary>
        public static string ClientTip_BomList_011 {
            get {
                return ResourceManager.GetString("ClientTip_BomList_011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批量终止 的本地化字符串。
        /// </summary>
        public static string ClientTip_BomList_012 {
            get {
                return ResourceManager.GetString("ClientTip_BomList_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 管控资产管理费用分摊 的本地化字符串。
        /// </summary>
        public static string ClientTip_BomList_013 {
            get {
                return ResourceManager.GetString("ClientTip_BomList_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 业务类型 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeEdit_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_001 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_002 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 业务内容 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_003 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否提供附件 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_004 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 附件说明 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_005 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 凭证类型 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_006 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收支类型 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_007 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 允许修改 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_008 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 禁用标志 已启用 的本地化字符串。
        /// </summary>
        public static string ClientTip_BusiTypeList_009 {
            get {
                return ResourceManager.GetString("ClientTip_BusiTypeList_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 资金流量项目 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_001 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码未连续 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_002 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 业务属性类型 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_003 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 科目类型及科目性质 的本地化字符串。
        /// </summary>
        public static string ClientTip_CashFlowItem_004 {
            get {
                return ResourceManager.GetString("ClientTip_CashFlowItem_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下载失败，原因： 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_001 {
            get {
                return ResourceManager.GetString("ClientTip_Common_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存成功 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_008 {
            get {
                return ResourceManager.GetString("ClientTip_Common_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保存失败 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_009 {
            get {
                return ResourceManager.GetString("ClientTip_Common_009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成功 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_010 {
            get {
                return ResourceManager.GetString("ClientTip_Common_010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码不能为空 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_012 {
            get {
                return ResourceManager.GetString("ClientTip_Common_012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编码重复 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_013 {
            get {
                return ResourceManager.GetString("ClientTip_Common_013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 参数设置有问题，请查看是否用户登录未成功；如非，请检查&lt;appSettings&gt;中的DT_TPA_Url值。 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_014 {
            get {
                return ResourceManager.GetString("ClientTip_Common_014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 第 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_015 {
            get {
                return ResourceManager.GetString("ClientTip_Common_015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 行 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_016 {
            get {
                return ResourceManager.GetString("ClientTip_Common_016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 真的要升级此记录到正式数据吗? 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_017 {
            get {
                return ResourceManager.GetString("ClientTip_Common_017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Affirmance {
            get {
                return ResourceManager.GetString("ClientTip_Common_Affirmance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Cancel {
            get {
                return ResourceManager.GetString("ClientTip_Common_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 复制 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Copy {
            get {
                return ResourceManager.GetString("ClientTip_Common_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只能选择一条记录来复制 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Copys {
            get {
                return ResourceManager.GetString("ClientTip_Common_Copys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Delets {
            get {
                return ResourceManager.GetString("ClientTip_Common_Delets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 禁用标志 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Disable {
            get {
                return ResourceManager.GetString("ClientTip_Common_Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编辑退出 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_EditExit {
            get {
                return ResourceManager.GetString("ClientTip_Common_EditExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发生错误 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Error {
            get {
                return ResourceManager.GetString("ClientTip_Common_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定退出编辑? 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_ExitTip {
            get {
                return ResourceManager.GetString("ClientTip_Common_ExitTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统提示 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Information {
            get {
                return ResourceManager.GetString("ClientTip_Common_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输入词 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Input {
            get {
                return ResourceManager.GetString("ClientTip_Common_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确定要删除此条记录吗？\n打\"是\"将会删除此条记录，不可恢復！ 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_IsDelete {
            get {
                return ResourceManager.GetString("ClientTip_Common_IsDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 } 已被使用,下列单据已使用此料件\nApitem={0}\nApmyf={1}\nApothe={2}\nApsch={3}\nApsfc={4}\n 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_iSHasused {
            get {
                return ResourceManager.GetString("ClientTip_Common_iSHasused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 名称 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Name {
            get {
                return ResourceManager.GetString("ClientTip_Common_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 否 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_No {
            get {
                return ResourceManager.GetString("ClientTip_Common_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不允许删除 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_NoDelete {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不允许编辑 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_NoEdit {
            get {
                return ResourceManager.GetString("ClientTip_Common_NoEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确 定 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_OK {
            get {
                return ResourceManager.GetString("ClientTip_Common_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只能选择一条记录来编辑 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_OnlyOneEdit {
            get {
                return ResourceManager.GetString("ClientTip_Common_OnlyOneEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分页改变 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_PageChanged {
            get {
                return ResourceManager.GetString("ClientTip_Common_PageChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 比较状态 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_PricesUpdate_003 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PricesUpdate_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 降 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_PricesUpdate_004 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PricesUpdate_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 升 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_PricesUpdate_005 {
            get {
                return ResourceManager.GetString("ClientTip_Common_PricesUpdate_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 记录已经被删除 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_RecordDeleted {
            get {
                return ResourceManager.GetString("ClientTip_Common_RecordDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Setting {
            get {
                return ResourceManager.GetString("ClientTip_Common_Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是 的本地化字符串。
        /// </summary>
        public static string ClientTip_Common_Yes {
            get {
                return ResourceManager.GetString("ClientTip_Common_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运行下载程序 的本地化字符串。
        /// </summary>
        public static string ClientTip_CommonSummary_001 {
            get {
                return ResourceManager.GetString("ClientTip_CommonSummary_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该文件已经存在 的本地化字符串。
        /// </summary>
        public static string ClientTip_CommonSummary_002 {
            get {
                return ResourceManager.GetString("ClientTip_CommonSummary_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 另存为 的本地化字符串。
        /// </summary>
        public static string ClientTip_CommonSummary_003 {
            get {
                return ResourceManager.GetString("ClientTip_CommonSummary_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成功导出 {0} 笔记录 的本地化字符串。
        /// </summary>
        public static string ClientTip_CommonSummary_004 {
            get {
                return ResourceManager.GetString("ClientTip_CommonSummary_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 费用项目 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemEdit_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 代码 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_001 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正负值 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_002 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 备注 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_003 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计算方式 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_004 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预留字段一 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_005 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预留字段二 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_006 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预留字段三 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_007 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预留字段四 的本地化字符串。
        /// </summary>
        public static string ClientTip_CostItemList_008 {
            get {
                return ResourceManager.GetString("ClientTip_CostItemList_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 币种 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyEdit_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 期末汇率 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyList_001 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyList_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 汇率方向 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyList_002 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyList_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 平均汇率 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyList_003 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyList_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全局参数 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyList_004 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyList_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 默认汇率类型以及本国货币已经被设定，请取消勾选后方可取消领用外币,相关设定请查看全局参数管理 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyList_007 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyList_007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 禁用标志 已启用 的本地化字符串。
        /// </summary>
        public static string ClientTip_CurrencyList_008 {
            get {
                return ResourceManager.GetString("ClientTip_CurrencyList_008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [最后异动日期]格式错误 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPrices_001 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPrices_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [料件库存客户核价完成率%]格式错误 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPrices_002 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPrices_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ([料件库存客户材料成本理论价格] +[料件库存客户加工费理论价格])不等于[料件库存客户价格] 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPrices_003 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPrices_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入数据需保存至相应的模板(xlsx)文件中，其导入数据第一个sheet需为您所使用的数据 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPrices_004 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPrices_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请单据总数量大于5万条，请将导入文件另存为Excel 97－2003版本 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPrices_005 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPrices_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请日期栏位：格式不正确 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPricesUpdate_001 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPricesUpdate_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 员工工号栏位：《{0}》找不到员工，请检查该员工在当前营运据点是否存在。 的本地化字符串。
        /// </summary>
        public static string ClientTip_CustomerInventoryPricesUpdate_002 {
            get {
                return ResourceManager.GetString("ClientTip_CustomerInventoryPricesUpdate_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 部门信息 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentEdit_001 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentEdit_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检查公式：本行料件核价完成率必须为1且（折扣率 OR 加价率 OR 固定价格）必须存在（且只存在一种形式）。 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentEdit_002 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentEdit_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 定价类型为手工定价且本行客户核价未维护 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentEdit_003 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentEdit_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [最后异动日期]栏位：格式不正确 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPrices_001 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPrices_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 [料件库存营运据点核价完成率%]栏位：格式不正确 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPrices_002 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPrices_002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检查公式：([料件库存营运据点材料成本理论价格] +[料件库存营运据点加工费理论价格])不等于[料件库存营运据点价格] 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPrices_003 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPrices_003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 导入数据需保存至相应的模板(xlsx)文件中，其导入数据第一个sheet需为您所使用的数据 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPrices_004 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPrices_004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请单据总数量大于5万条，请将导入文件另存为Excel 97－2003版本 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPrices_005 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPrices_005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请日期栏位：格式不正确 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPricesUpdate_001 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPricesUpdate_001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 员工工号栏位：《{0}》找不到员工，请检查该员工在当前营运据点是否存在。 的本地化字符串。
        /// </summary>
        public static string ClientTip_DepartmentInventoryPricesUpdate_002 {
            get {
                return ResourceManager.GetString("ClientTip_DepartmentInventoryPricesUpdate_002", resourceCulture);
            }
        }
    }
}
