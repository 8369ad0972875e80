namespace Resources {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class AA {
        
        /// <summary>
        ///   查找类似 建议您先行搜索，缩小搜索范围，可以提高检索速度。 的本地化字符串。
        /// </summary>
        public static string AA_VendorInventoryPricesSearch_000 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPricesSearch_000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 编辑时无法修改供应商、总部、商品，可删除后重新新增。 的本地化字符串。
        /// </summary>
        public static string AA_VendorInventoryPricesUpdate_000 {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPricesUpdate_000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 折扣则入库单价=含税订货单价*折扣，折扣大于0并且不能大于1，最大小数支持6位 的本地化字符串。
        /// </summary>
        public static string AA_VendorInventoryPricesUpdate_Discount {
            get {
                return ResourceManager.GetString("AA_VendorInventoryPricesUpdate_Discount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 商品编号为空 的本地化字符串。
        /// </summary>
        public static string AA_VendorInvPrice_InventoryNull {
            get {
                return ResourceManager.GetString("AA_VendorInvPrice_InventoryNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 供应商不是总部 的本地化字符串。
        /// </summary>
        public static string AA_VendorInvPrice_NotHeadquarters {
            get {
                return ResourceManager.GetString("AA_VendorInvPrice_NotHeadquarters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 订货单位为空 的本地化字符串。
        /// </summary>
        public static string AA_VendorInvPrice_UnitNull {
            get {
                return ResourceManager.GetString("AA_VendorInvPrice_UnitNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 供应商编号为空 的本地化字符串。
        /// </summary>
        public static string AA_VendorInvPrice_VendorNull {
            get {
                return ResourceManager.GetString("AA_VendorInvPrice_VendorNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 供应商类型错误 的本地化字符串。
        /// </summary>
        public static string AA_VendorInvPrice_VendorTypeError {
            get {
                return ResourceManager.GetString("AA_VendorInvPrice_VendorTypeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 审核日期不为空。 的本地化字符串。
        /// </summary>
        public static string AA_VendorUnAuditedTips {
            get {
                return ResourceManager.GetString("AA_VendorUnAuditedTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 禁用以下仓库的储位仓库：{0} 的本地化字符串。
        /// </summary>
        public static string AA_WareHouse_DisableInvLocation_LocationAccount {
            get {
                return ResourceManager.GetString("AA_WareHouse_DisableInvLocation_LocationAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DST材料出库仓必须是DST仓 的本地化字符串。
        /// </summary>
        public static string AA_Warehouse_DST001 {
            get {
                return ResourceManager.GetString("AA_Warehouse_DST001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库外部代码不允许重复： {0} 的本地化字符串。
        /// </summary>
        public static string AA_WareHouse_ExternalCodeDuplicate {
            get {
                return ResourceManager.GetString("AA_WareHouse_ExternalCodeDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不是外部仓库的仓库不能包含仓库代码 的本地化字符串。
        /// </summary>
        public static string AA_Warehouse_NotExternalWarehouseCode {
            get {
                return ResourceManager.GetString("AA_Warehouse_NotExternalWarehouseCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库名称 不能为空 的本地化字符串。
        /// </summary>
        public static string AA_WareHouse_Store {
            get {
                return ResourceManager.GetString("AA_WareHouse_Store", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库不能停用 的本地化字符串。
        /// </summary>
        public static string AA_WareHouse_StoreDisble {
            get {
                return ResourceManager.GetString("AA_WareHouse_StoreDisble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 建议使用外部代码作为仓库编码，更加容易区分别名 的本地化字符串。
        /// </summary>
        public static string AA_WarehouseEdit_000 {
            get {
                return ResourceManager.GetString("AA_WarehouseEdit_000", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 勾选发货仓时，属性必须包含销售 的本地化字符串。
        /// </summary>
        public static string AA_WarehouseEdit_IsSendWarehouse {
            get {
                return ResourceManager.GetString("AA_WarehouseEdit_IsSendWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 发货仓必须停用串货检查 的本地化字符串。
        /// </summary>
        public static string AA_WarehouseEdit_SendWarehouseCheckAddress {
            get {
                return ResourceManager.GetString("AA_WarehouseEdit_SendWarehouseCheckAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 支付密钥必须和支付密钥（V3）相同 的本地化字符串。
        /// </summary>
        public static string AA_WeixinPayKeyValidate {
            get {
                return ResourceManager.GetString("AA_WeixinPayKeyValidate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作中心 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter {
            get {
                return ResourceManager.GetString("AA_WorkCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下线工作中心
        ///请检查系统参数： PMS 工单流转扫码强制扫码员工产线 并进行开启 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter_AA111017 {
            get {
                return ResourceManager.GetString("AA_WorkCenter_AA111017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请先关闭必扫产线，再进行停用 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter_AA111018 {
            get {
                return ResourceManager.GetString("AA_WorkCenter_AA111018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 生产部门 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter001 {
            get {
                return ResourceManager.GetString("AA_WorkCenter001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作中心代码 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter002 {
            get {
                return ResourceManager.GetString("AA_WorkCenter002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择工作中心类型 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter003 {
            get {
                return ResourceManager.GetString("AA_WorkCenter003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择工作中心类型不为加工或库存类型 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter004 {
            get {
                return ResourceManager.GetString("AA_WorkCenter004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择计提工号 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter005 {
            get {
                return ResourceManager.GetString("AA_WorkCenter005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计提工号不能重复 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter006 {
            get {
                return ResourceManager.GetString("AA_WorkCenter006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护工作中心名称 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter007 {
            get {
                return ResourceManager.GetString("AA_WorkCenter007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护工作中心代码 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter008 {
            get {
                return ResourceManager.GetString("AA_WorkCenter008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作时间必须等于小时数与8的乘积 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter010 {
            get {
                return ResourceManager.GetString("AA_WorkCenter010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 所属部门为空 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter011 {
            get {
                return ResourceManager.GetString("AA_WorkCenter011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划人数不能为0 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter012 {
            get {
                return ResourceManager.GetString("AA_WorkCenter012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单价不能为0 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter015 {
            get {
                return ResourceManager.GetString("AA_WorkCenter015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 金额不能为0 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter016 {
            get {
                return ResourceManager.GetString("AA_WorkCenter016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划数量不能为0 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter017 {
            get {
                return ResourceManager.GetString("AA_WorkCenter017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护成本 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter018 {
            get {
                return ResourceManager.GetString("AA_WorkCenter018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护工位 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter019 {
            get {
                return ResourceManager.GetString("AA_WorkCenter019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择产线 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter020 {
            get {
                return ResourceManager.GetString("AA_WorkCenter020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护班组 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter021 {
            get {
                return ResourceManager.GetString("AA_WorkCenter021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护工时标识 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter022 {
            get {
                return ResourceManager.GetString("AA_WorkCenter022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请先启用工作中心： {0}，才能启用下线 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter023 {
            get {
                return ResourceManager.GetString("AA_WorkCenter023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上线工作中心： {0}，未关闭强制扫码，不允许停用
        ///请检查系统参数： PMS 工单流转扫码强制扫码员工产线 并进行开启 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenter024 {
            get {
                return ResourceManager.GetString("AA_WorkCenter024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统分类 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass000 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型代码不能为空 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass006 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型名称不能为空 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass007 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统分类类型不是工作中心 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass008 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统代码不能修改 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass009 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本分类层级允许最大层级为3 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass010 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择上级分类 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass011 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加工工时中有小于8小时的数据 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass051 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加工工时中有分钟数大于等于60的数据 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass052 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 准备工时中有小于8小时的数据 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass053 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 准备工时中有分钟数大于等于60的数据 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass054 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请填写班组 的本地化字符串。
        /// </summary>
        public static string AA_WorkCenterClass073 {
            get {
                return ResourceManager.GetString("AA_WorkCenterClass073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作时长必须大于0 的本地化字符串。
        /// </summary>
        public static string AA_WorkinghoursMorethanZero {
            get {
                return ResourceManager.GetString("AA_WorkinghoursMorethanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成功 的本地化字符串。
        /// </summary>
        public static string AA00000 {
            get {
                return ResourceManager.GetString("AA00000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作失败 的本地化字符串。
        /// </summary>
        public static string AA001 {
            get {
                return ResourceManager.GetString("AA001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据格式错误 的本地化字符串。
        /// </summary>
        public static string AA01 {
            get {
                return ResourceManager.GetString("AA01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 登录账户为空 的本地化字符串。
        /// </summary>
        public static string AA01001 {
            get {
                return ResourceManager.GetString("AA01001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号不能为空 的本地化字符串。
        /// </summary>
        public static string AA01002 {
            get {
                return ResourceManager.GetString("AA01002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号不能包含非法字符 的本地化字符串。
        /// </summary>
        public static string AA01003 {
            get {
                return ResourceManager.GetString("AA01003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ERP参数[{0}]不存在 的本地化字符串。
        /// </summary>
        public static string AA01004 {
            get {
                return ResourceManager.GetString("AA01004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ERP参数[{0}]值不正确,合法值为[{1}] 的本地化字符串。
        /// </summary>
        public static string AA01005 {
            get {
                return ResourceManager.GetString("AA01005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 参数值内容不正确 的本地化字符串。
        /// </summary>
        public static string AA01006 {
            get {
                return ResourceManager.GetString("AA01006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 密码不能为空 的本地化字符串。
        /// </summary>
        public static string AA01007 {
            get {
                return ResourceManager.GetString("AA01007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 密码不能包含非法字符 的本地化字符串。
        /// </summary>
        public static string AA01008 {
            get {
                return ResourceManager.GetString("AA01008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 密码不能大于{0}个字符 的本地化字符串。
        /// </summary>
        public static string AA01009 {
            get {
                return ResourceManager.GetString("AA01009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 密码不能小于{0}个字符 的本地化字符串。
        /// </summary>
        public static string AA01010 {
            get {
                return ResourceManager.GetString("AA01010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择员工 的本地化字符串。
        /// </summary>
        public static string AA01011 {
            get {
                return ResourceManager.GetString("AA01011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 行日志类型不被支持 的本地化字符串。
        /// </summary>
        public static string AA01012 {
            get {
                return ResourceManager.GetString("AA01012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 日志对象为空 的本地化字符串。
        /// </summary>
        public static string AA01013 {
            get {
                return ResourceManager.GetString("AA01013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 企业参数-{0}-不能更改为允许修改 的本地化字符串。
        /// </summary>
        public static string AA01014 {
            get {
                return ResourceManager.GetString("AA01014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 表单类型没有找到 的本地化字符串。
        /// </summary>
        public static string AA01015 {
            get {
                return ResourceManager.GetString("AA01015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 格式为yyyy/mm/dd的日期 的本地化字符串。
        /// </summary>
        public static string AA01016 {
            get {
                return ResourceManager.GetString("AA01016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要删除的{0} 的本地化字符串。
        /// </summary>
        public static string AA01017 {
            get {
                return ResourceManager.GetString("AA01017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除成功 的本地化字符串。
        /// </summary>
        public static string AA01018 {
            get {
                return ResourceManager.GetString("AA01018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 删除失败 的本地化字符串。
        /// </summary>
        public static string AA01019 {
            get {
                return ResourceManager.GetString("AA01019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 节点不完整,可能是DMS数据库问题 的本地化字符串。
        /// </summary>
        public static string AA02 {
            get {
                return ResourceManager.GetString("AA02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Api数据解析没有找到JSON数据节点 的本地化字符串。
        /// </summary>
        public static string AA02001 {
            get {
                return ResourceManager.GetString("AA02001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 登录账户不存在 的本地化字符串。
        /// </summary>
        public static string AA020016 {
            get {
                return ResourceManager.GetString("AA020016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求发送数据为空 的本地化字符串。
        /// </summary>
        public static string AA02002 {
            get {
                return ResourceManager.GetString("AA02002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求内容解析为空 的本地化字符串。
        /// </summary>
        public static string AA02003 {
            get {
                return ResourceManager.GetString("AA02003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型转换异常 的本地化字符串。
        /// </summary>
        public static string AA02004 {
            get {
                return ResourceManager.GetString("AA02004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型转换异常 的本地化字符串。
        /// </summary>
        public static string AA02005 {
            get {
                return ResourceManager.GetString("AA02005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 必填数据为空 的本地化字符串。
        /// </summary>
        public static string AA02006 {
            get {
                return ResourceManager.GetString("AA02006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求失败 的本地化字符串。
        /// </summary>
        public static string AA02007 {
            get {
                return ResourceManager.GetString("AA02007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求格式错误 的本地化字符串。
        /// </summary>
        public static string AA02008 {
            get {
                return ResourceManager.GetString("AA02008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有接口访问权限 的本地化字符串。
        /// </summary>
        public static string AA02009 {
            get {
                return ResourceManager.GetString("AA02009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 企业编码必填 的本地化字符串。
        /// </summary>
        public static string AA02011 {
            get {
                return ResourceManager.GetString("AA02011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 企业AppKey为空 的本地化字符串。
        /// </summary>
        public static string AA02012 {
            get {
                return ResourceManager.GetString("AA02012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加签为空 的本地化字符串。
        /// </summary>
        public static string AA02013 {
            get {
                return ResourceManager.GetString("AA02013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择打印模板 的本地化字符串。
        /// </summary>
        public static string AA02014 {
            get {
                return ResourceManager.GetString("AA02014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据格式错误 的本地化字符串。
        /// </summary>
        public static string AA02015 {
            get {
                return ResourceManager.GetString("AA02015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打印模板不存在 的本地化字符串。
        /// </summary>
        public static string AA02016 {
            get {
                return ResourceManager.GetString("AA02016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打印参数格式错误 的本地化字符串。
        /// </summary>
        public static string AA02017 {
            get {
                return ResourceManager.GetString("AA02017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打印过程中发生异常 的本地化字符串。
        /// </summary>
        public static string AA02018 {
            get {
                return ResourceManager.GetString("AA02018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 验签项为空 的本地化字符串。
        /// </summary>
        public static string AA02019 {
            get {
                return ResourceManager.GetString("AA02019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 验签失败 的本地化字符串。
        /// </summary>
        public static string AA02020 {
            get {
                return ResourceManager.GetString("AA02020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打印模板数量为空 的本地化字符串。
        /// </summary>
        public static string AA02021 {
            get {
                return ResourceManager.GetString("AA02021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打印参数为空 的本地化字符串。
        /// </summary>
        public static string AA02022 {
            get {
                return ResourceManager.GetString("AA02022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库ID不正确 的本地化字符串。
        /// </summary>
        public static string AA02023 {
            get {
                return ResourceManager.GetString("AA02023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流公司错误 的本地化字符串。
        /// </summary>
        public static string AA02024 {
            get {
                return ResourceManager.GetString("AA02024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 货位错误 的本地化字符串。
        /// </summary>
        public static string AA02025 {
            get {
                return ResourceManager.GetString("AA02025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预上架储位任务单下载失败 的本地化字符串。
        /// </summary>
        public static string AA02026 {
            get {
                return ResourceManager.GetString("AA02026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 打印数据不能为空 的本地化字符串。
        /// </summary>
        public static string AA02028 {
            get {
                return ResourceManager.GetString("AA02028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标签采集任务无效或者已过期，请重试: {0} 的本地化字符串。
        /// </summary>
        public static string AA02029 {
            get {
                return ResourceManager.GetString("AA02029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 同商品同批次的标签不允许维护不同的有效期日期:{0} 的本地化字符串。
        /// </summary>
        public static string AA02030 {
            get {
                return ResourceManager.GetString("AA02030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未配置收货储位 的本地化字符串。
        /// </summary>
        public static string AA02031 {
            get {
                return ResourceManager.GetString("AA02031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 待保存的标签详情为空 的本地化字符串。
        /// </summary>
        public static string AA02032 {
            get {
                return ResourceManager.GetString("AA02032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标签业务赋码中的标签，其余商品业务相关的标签数量只能为1个 的本地化字符串。
        /// </summary>
        public static string AA02033 {
            get {
                return ResourceManager.GetString("AA02033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标签采集不支持批量保存 的本地化字符串。
        /// </summary>
        public static string AA02034 {
            get {
                return ResourceManager.GetString("AA02034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该标签已被使用: {0}{1} 的本地化字符串。
        /// </summary>
        public static string AA02035 {
            get {
                return ResourceManager.GetString("AA02035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护收货仓{0}的收货策略规则 的本地化字符串。
        /// </summary>
        public static string AA02036 {
            get {
                return ResourceManager.GetString("AA02036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标签业务逻辑处理异常 的本地化字符串。
        /// </summary>
        public static string AA02037 {
            get {
                return ResourceManager.GetString("AA02037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统获取不到收货质量状态，请使用手持机设置默认值 的本地化字符串。
        /// </summary>
        public static string AA02038 {
            get {
                return ResourceManager.GetString("AA02038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查询条件错误 的本地化字符串。
        /// </summary>
        public static string AA02039 {
            get {
                return ResourceManager.GetString("AA02039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查询条件中的外部单据号必填 的本地化字符串。
        /// </summary>
        public static string AA02040 {
            get {
                return ResourceManager.GetString("AA02040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有该仓库的收货策略规则，请维护 的本地化字符串。
        /// </summary>
        public static string AA02041 {
            get {
                return ResourceManager.GetString("AA02041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求已被拒绝 的本地化字符串。
        /// </summary>
        public static string AA0299 {
            get {
                return ResourceManager.GetString("AA0299", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 企业参数[{0}]已被禁止修改 的本地化字符串。
        /// </summary>
        public static string AA03 {
            get {
                return ResourceManager.GetString("AA03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流单号匹配物流公司与快递单号规则失败 的本地化字符串。
        /// </summary>
        public static string AA0301 {
            get {
                return ResourceManager.GetString("AA0301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 根据订售关系设置:逐条校验库存，商品{0}，实际上架数量{1}，系统库存可售数量为0，不能上架 的本地化字符串。
        /// </summary>
        public static string AA03011211 {
            get {
                return ResourceManager.GetString("AA03011211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未查到仓库 的本地化字符串。
        /// </summary>
        public static string AA0302 {
            get {
                return ResourceManager.GetString("AA0302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未查到储位 的本地化字符串。
        /// </summary>
        public static string AA0303 {
            get {
                return ResourceManager.GetString("AA0303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有找到物流公司 的本地化字符串。
        /// </summary>
        public static string AA0304 {
            get {
                return ResourceManager.GetString("AA0304", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据格式错误 的本地化字符串。
        /// </summary>
        public static string AA0306 {
            get {
                return ResourceManager.GetString("AA0306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批次数据格式错误 的本地化字符串。
        /// </summary>
        public static string AA0307 {
            get {
                return ResourceManager.GetString("AA0307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流公司不存在 的本地化字符串。
        /// </summary>
        public static string AA0308 {
            get {
                return ResourceManager.GetString("AA0308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统单号错误 的本地化字符串。
        /// </summary>
        public static string AA03088 {
            get {
                return ResourceManager.GetString("AA03088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 外部单号格式错误 的本地化字符串。
        /// </summary>
        public static string AA0309 {
            get {
                return ResourceManager.GetString("AA0309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据自增序列号配置错误 的本地化字符串。
        /// </summary>
        public static string AA0310 {
            get {
                return ResourceManager.GetString("AA0310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 库存格式错误 的本地化字符串。
        /// </summary>
        public static string AA03100 {
            get {
                return ResourceManager.GetString("AA03100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 属性错误 的本地化字符串。
        /// </summary>
        public static string AA03101 {
            get {
                return ResourceManager.GetString("AA03101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批次格式不正确 的本地化字符串。
        /// </summary>
        public static string AA03102 {
            get {
                return ResourceManager.GetString("AA03102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 三方物流单号格式不正确 的本地化字符串。
        /// </summary>
        public static string AA03103 {
            get {
                return ResourceManager.GetString("AA03103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 货位启用参数与货位九宫格分配方式一起不生效 der 的本地化字符串。
        /// </summary>
        public static string AA03104 {
            get {
                return ResourceManager.GetString("AA03104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 出库单明细行数不能 的本地化字符串。
        /// </summary>
        public static string AA03105 {
            get {
                return ResourceManager.GetString("AA03105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 客户退出推送盘点系统 的本地化字符串。
        /// </summary>
        public static string AA03106 {
            get {
                return ResourceManager.GetString("AA03106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调用盘点系统接口异常 的本地化字符串。
        /// </summary>
        public static string AA03107 {
            get {
                return ResourceManager.GetString("AA03107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无采购订单，无法入库 的本地化字符串。
        /// </summary>
        public static string AA03108 {
            get {
                return ResourceManager.GetString("AA03108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标签中的物流信息错误 的本地化字符串。
        /// </summary>
        public static string AA0311 {
            get {
                return ResourceManager.GetString("AA0311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 商品不存在 的本地化字符串。
        /// </summary>
        public static string AA0312 {
            get {
                return ResourceManager.GetString("AA0312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 商品属性{0}中的子属性不存在 的本地化字符串。
        /// </summary>
        public static string AA0313 {
            get {
                return ResourceManager.GetString("AA0313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 限制收获数量，针对一条采购&lt;br /&gt;商品采购了{0}个，当前入库数量{1}，最多收获数量为{2} 的本地化字符串。
        /// </summary>
        public static string AA0314 {
            get {
                return ResourceManager.GetString("AA0314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库数量错误 的本地化字符串。
        /// </summary>
        public static string AA0315 {
            get {
                return ResourceManager.GetString("AA0315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 包裹{0}不存在 的本地化字符串。
        /// </summary>
        public static string AA0316 {
            get {
                return ResourceManager.GetString("AA0316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 订单号或商品编码对应商品已装箱 的本地化字符串。
        /// </summary>
        public static string AA0317 {
            get {
                return ResourceManager.GetString("AA0317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 单据上明细货位与传入货位不一致 的本地化字符串。
        /// </summary>
        public static string AA0318 {
            get {
                return ResourceManager.GetString("AA0318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 配送公司为空 的本地化字符串。
        /// </summary>
        public static string AA0319 {
            get {
                return ResourceManager.GetString("AA0319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 配送批次查询列表失败 的本地化字符串。
        /// </summary>
        public static string AA0320 {
            get {
                return ResourceManager.GetString("AA0320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库单不存在&lt;br /&gt;入库单号：{0} 的本地化字符串。
        /// </summary>
        public static string AA0321 {
            get {
                return ResourceManager.GetString("AA0321", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型不是采购单，不支持入库&lt;br /&gt;入库单号：{0} 的本地化字符串。
        /// </summary>
        public static string AA0322 {
            get {
                return ResourceManager.GetString("AA0322", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 关闭&lt;br /&gt;入库单号：{0} 的本地化字符串。
        /// </summary>
        public static string AA0323 {
            get {
                return ResourceManager.GetString("AA0323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 退入仓库和入库仓库不一致&lt;br /&gt;入库单号：{0}&lt;br /&gt;退入仓库：{1}&lt;br /&gt;此次入库仓库：{2} 的本地化字符串。
        /// </summary>
        public static string AA0324 {
            get {
                return ResourceManager.GetString("AA0324", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流方式为京东青龙时严格控制物流单号与派车批次号一致 的本地化字符串。
        /// </summary>
        public static string AA0325 {
            get {
                return ResourceManager.GetString("AA0325", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流公司必填 的本地化字符串。
        /// </summary>
        public static string AA0326 {
            get {
                return ResourceManager.GetString("AA0326", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流单号必填 的本地化字符串。
        /// </summary>
        public static string AA0327 {
            get {
                return ResourceManager.GetString("AA0327", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 京东青龙专用物流方式使用 的本地化字符串。
        /// </summary>
        public static string AA0328 {
            get {
                return ResourceManager.GetString("AA0328", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 京东青龙专用物流方式使用 的本地化字符串。
        /// </summary>
        public static string AA0329 {
            get {
                return ResourceManager.GetString("AA0329", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 京东青龙物流方式建议使用  的本地化字符串。
        /// </summary>
        public static string AA0330 {
            get {
                return ResourceManager.GetString("AA0330", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只有京东青龙的物流方式 的本地化字符串。
        /// </summary>
        public static string AA0331 {
            get {
                return ResourceManager.GetString("AA0331", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无采购订单无法入库 的本地化字符串。
        /// </summary>
        public static string AA0332 {
            get {
                return ResourceManager.GetString("AA0332", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数量为0不允许开单出库 的本地化字符串。
        /// </summary>
        public static string AA0333 {
            get {
                return ResourceManager.GetString("AA0333", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可分配库存不足 的本地化字符串。
        /// </summary>
        public static string AA0334 {
            get {
                return ResourceManager.GetString("AA0334", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总出库数量大于入库数量,请检查 的本地化字符串。
        /// </summary>
        public static string AA033401 {
            get {
                return ResourceManager.GetString("AA033401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调用盘点系统的库存上传接口失败 的本地化字符串。
        /// </summary>
        public static string AA033402 {
            get {
                return ResourceManager.GetString("AA033402", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物流单号无效 的本地化字符串。
        /// </summary>
        public static string AA0335 {
            get {
                return ResourceManager.GetString("AA0335", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 处理成功 的本地化字符串。
        /// </summary>
        public static string AA0336 {
            get {
                return ResourceManager.GetString("AA0336", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 处理失败 的本地化字符串。
        /// </summary>
        public static string AA0337 {
            get {
                return ResourceManager.GetString("AA0337", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 类型无法修改 的本地化字符串。
        /// </summary>
        public static string AA0338 {
            get {
                return ResourceManager.GetString("AA0338", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 采购订单金额与预付款金额不一致 的本地化字符串。
        /// </summary>
        public static string AA0339 {
            get {
                return ResourceManager.GetString("AA0339", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收款单合计金额与收款金额不一致 的本地化字符串。
        /// </summary>
        public static string AA0340 {
            get {
                return ResourceManager.GetString("AA0340", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统分类顶级不允许维护属性个性化维度 的本地化字符串。
        /// </summary>
        public static string AA0341 {
            get {
                return ResourceManager.GetString("AA0341", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请检 的本地化字符串。
        /// </summary>
        public static string AA0342 {
            get {
                return ResourceManager.GetString("AA0342", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 明细数据不明确必填 的本地化字符串。
        /// </summary>
        public static string AA0343 {
            get {
                return ResourceManager.GetString("AA0343", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 明细数据外部单号必须全部存在 的本地化字符串。
        /// </summary>
        public static string AA0344 {
            get {
                return ResourceManager.GetString("AA0344", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运单已取消,请检查 的本地化字符串。
        /// </summary>
        public static string AA0345 {
            get {
                return ResourceManager.GetString("AA0345", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 出库状态为取消的数据无法修改 的本地化字符串。
        /// </summary>
        public static string AA0346 {
            get {
                return ResourceManager.GetString("AA0346", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 依据包裹健关联查询的出库商品合计数量过大 的本地化字符串。
        /// </summary>
        public static string AA03461 {
            get {
                return ResourceManager.GetString("AA03461", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 非法的订单标签 的本地化字符串。
        /// </summary>
        public static string AA0347 {
            get {
                return ResourceManager.GetString("AA0347", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调用物流接口失败 的本地化字符串。
        /// </summary>
        public static string AA0348 {
            get {
                return ResourceManager.GetString("AA0348", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 配送批次号错误 的本地化字符串。
        /// </summary>
        public static string AA0349 {
            get {
                return ResourceManager.GetString("AA0349", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 包裹{0}已经集齐 的本地化字符串。
        /// </summary>
        public static string AA0350 {
            get {
                return ResourceManager.GetString("AA0350", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 非法包裹编码 的本地化字符串。
        /// </summary>
        public static string AA0351 {
            get {
                return ResourceManager.GetString("AA0351", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 拣货数量大于平台的调度数量 的本地化字符串。
        /// </summary>
        public static string AA03511 {
            get {
                return ResourceManager.GetString("AA03511", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据已经操作集齐调用{0}失败,原因:{1} 的本地化字符串。
        /// </summary>
        public static string AA03512 {
            get {
                return ResourceManager.GetString("AA03512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓库代码错误 的本地化字符串。
        /// </summary>
        public static string AA0352 {
            get {
                return ResourceManager.GetString("AA0352", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未查询得到单据数据 的本地化字符串。
        /// </summary>
        public static string AA03521 {
            get {
                return ResourceManager.GetString("AA03521", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 库存更改成功，电商库存同步失败 的本地化字符串。
        /// </summary>
        public static string AA0352101 {
            get {
                return ResourceManager.GetString("AA0352101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 入库数量大于7天内出库数量 的本地化字符串。
        /// </summary>
        public static string AA03522 {
            get {
                return ResourceManager.GetString("AA03522", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 商品编号错误 的本地化字符串。
        /// </summary>
        public static string AA03523 {
            get {
                return ResourceManager.GetString("AA03523", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  工作中心错误 的本地化字符串。
        /// </summary>
        public static string AA03524 {
            get {
                return ResourceManager.GetString("AA03524", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工单日期错误 的本地化字符串。
        /// </summary>
        public static string AA03525 {
            get {
                return ResourceManager.GetString("AA03525", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计划数量错误 的本地化字符串。
        /// </summary>
        public static string AA03526 {
            get {
                return ResourceManager.GetString("AA03526", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 毛重错误 的本地化字符串。
        /// </summary>
        public static string AA03527 {
            get {
                return ResourceManager.GetString("AA03527", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 优先级数量 的本地化字符串。
        /// </summary>
        public static string AA03528 {
            get {
                return ResourceManager.GetString("AA03528", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系列号管控必须选择单件 的本地化字符串。
        /// </summary>
        public static string AA03529 {
            get {
                return ResourceManager.GetString("AA03529", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下线产品序列号 的本地化字符串。
        /// </summary>
        public static string AA0353 {
            get {
                return ResourceManager.GetString("AA0353", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料可选为半成品/成品/工单成品/虚拟件 的本地化字符串。
        /// </summary>
        public static string AA03530 {
            get {
                return ResourceManager.GetString("AA03530", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似  批次 的本地化字符串。
        /// </summary>
        public static string AA0353001 {
            get {
                return ResourceManager.GetString("AA0353001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工序数据错误 的本地化字符串。
        /// </summary>
        public static string AA03531 {
            get {
                return ResourceManager.GetString("AA03531", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 下线工作中心(在线生产) 的本地化字符串。
        /// </summary>
        public static string AA0354 {
            get {
                return ResourceManager.GetString("AA0354", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工单{0}不存在 的本地化字符串。
        /// </summary>
        public static string AA0355 {
            get {
                return ResourceManager.GetString("AA0355", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工单{0}配置工序号与系列号不允许重复 的本地化字符串。
        /// </summary>
        public static string AA0356 {
            get {
                return ResourceManager.GetString("AA0356", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未查找到资源系列号{0} 的本地化字符串。
        /// </summary>
        public static string AA0357 {
            get {
                return ResourceManager.GetString("AA0357", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 只有工单状态为已加工才可更新资源系列号明细的生产工序编码 的本地化字符串。
        /// </summary>
        public static string AA0358 {
            get {
                return ResourceManager.GetString("AA0358", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系列号{0}已经被绑定：{1}，请扫描新的条码 的本地化字符串。
        /// </summary>
        public static string AA0359 {
            get {
                return ResourceManager.GetString("AA0359", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 上线工作中心(在线生产) 的本地化字符串。
        /// </summary>
        public static string AA0360 {
            get {
                return ResourceManager.GetString("AA0360", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有可提交登账的入账单 的本地化字符串。
        /// </summary>
        public static string AA0361 {
            get {
                return ResourceManager.GetString("AA0361", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 明细数据类型为采购时必填 的本地化字符串。
        /// </summary>
        public static string AA0362 {
            get {
                return ResourceManager.GetString("AA0362", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未查询得到入账单 的本地化字符串。
        /// </summary>
        public static string AA0363 {
            get {
                return ResourceManager.GetString("AA0363", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作集齐发生异常 的本地化字符串。
        /// </summary>
        public static string AA0364 {
            get {
                return ResourceManager.GetString("AA0364", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前订单不支持发货 的本地化字符串。
        /// </summary>
        public static string AA0365 {
            get {
                return ResourceManager.GetString("AA0365", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 序列号绑定失败 的本地化字符串。
        /// </summary>
        public static string AA0366 {
            get {
                return ResourceManager.GetString("AA0366", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 唯一编码与序列号绑定失败 的本地化字符串。
        /// </summary>
        public static string AA0367 {
            get {
                return ResourceManager.GetString("AA0367", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调度时间数量 的本地化字符串。
        /// </summary>
        public static string AA0368 {
            get {
                return ResourceManager.GetString("AA0368", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预下架库存分配推荐错误 的本地化字符串。
        /// </summary>
        public static string AA0369 {
            get {
                return ResourceManager.GetString("AA0369", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请求方式不支持 的本地化字符串。
        /// </summary>
        public static string AA0370 {
            get {
                return ResourceManager.GetString("AA0370", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据账套丢失 的本地化字符串。
        /// </summary>
        public static string AA0371 {
            get {
                return ResourceManager.GetString("AA0371", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 字符串转文件流格式错误 的本地化字符串。
        /// </summary>
        public static string AA0372 {
            get {
                return ResourceManager.GetString("AA0372", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 物料属性不能修改 的本地化字符串。
        /// </summary>
        public static string AA0373 {
            get {
                return ResourceManager.GetString("AA0373", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仅虚拟件允许修改虚拟件分配方式 的本地化字符串。
        /// </summary>
        public static string AA0374 {
            get {
                return ResourceManager.GetString("AA0374", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 虚拟件分配方式为上线分配时，不能选择商品属性包 的本地化字符串。
        /// </summary>
        public static string AA0375 {
            get {
                return ResourceManager.GetString("AA0375", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 商品暂不允许停用 的本地化字符串。
        /// </summary>
        public static string AA0376 {
            get {
                return ResourceManager.GetString("AA0376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 条码{0}重复扫描 的本地化字符串。
        /// </summary>
        public static string AA0377 {
            get {
                return ResourceManager.GetString("AA0377", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系列号管控的商品只能使用单品码 的本地化字符串。
        /// </summary>
        public static string AA0378 {
            get {
                return ResourceManager.GetString("AA0378", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 虚拟件调度反算入库数量错误 的本地化字符串。
        /// </summary>
        public static string AA0379 {
            get {
                return ResourceManager.GetString("AA0379", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消单子并删除采集数据失败 的本地化字符串。
        /// </summary>
        public static string AA0380 {
            get {
                return ResourceManager.GetString("AA0380", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 功能权限不正确 的本地化字符串。
        /// </summary>
        public static string AA0381 {
            get {
                return ResourceManager.GetString("AA0381", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请选择要配置的权限 的本地化字符串。
        /// </summary>
        public static string AA0382 {
            get {
                return ResourceManager.GetString("AA0382", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 权限不能为空 的本地化字符串。
        /// </summary>
        public static string AA0383 {
            get {
                return ResourceManager.GetString("AA0383", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 群组名称不正确 的本地化字符串。
        /// </summary>
        public static string AA0384 {
            get {
                return ResourceManager.GetString("AA0384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 序列号与商品编码不匹配 的本地化字符串。
        /// </summary>
        public static string AA0385 {
            get {
                return ResourceManager.GetString("AA0385", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作中心编号不能为空 的本地化字符串。
        /// </summary>
        public static string AA0386 {
            get {
                return ResourceManager.GetString("AA0386", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不允许挪入当前储位 的本地化字符串。
        /// </summary>
        public static string AA0387 {
            get {
                return ResourceManager.GetString("AA0387", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不允许修改填写日期和业务日期 的本地化字符串。
        /// </summary>
        public static string AA0388 {
            get {
                return ResourceManager.GetString("AA0388", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前单据存在待分配的调拨分配单 的本地化字符串。
        /// </summary>
        public static string AA0389 {
            get {
                return ResourceManager.GetString("AA0389", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加工金额错误 的本地化字符串。
        /// </summary>
        public static string AA0390 {
            get {
                return ResourceManager.GetString("AA0390", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 明细数据类型必填 的本地化字符串。
        /// </summary>
        public static string AA0391 {
            get {
                return ResourceManager.GetString("AA0391", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 明细数据商品或者工作中心不能同时填 的本地化字符串。
        /// </summary>
        public static string AA0392 {
            get {
                return ResourceManager.GetString("AA0392", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 收回对象开单人和当前操作人不是同一人 的本地化字符串。
        /// </summary>
        public static string AA0393 {
            get {
                return ResourceManager.GetString("AA0393", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 调用下推操作数据库失败 的本地化字符串。
        /// </summary>
        public static string AA0394 {
            get {
                return ResourceManager.GetString("AA0394", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该WMS月结代码已经存在 的本地化字符串。
        /// </summary>
        public static string AA0395 {
            get {
                return ResourceManager.GetString("AA0395", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 或者关闭WMS月结代码 的本地化字符串。
        /// </summary>
        public static string AA0396 {
            get {
                return ResourceManager.GetString("AA0396", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 分配出库数量错误 的本地化字符串。
        /// </summary>
        public static string AA0397 {
            get {
                return ResourceManager.GetString("AA0397", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请先将待完成条码挪入储位 的本地化字符串。
        /// </summary>
        public static string AA0398 {
            get {
                return ResourceManager.GetString("AA0398", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 仓储系统未找到对应的入库单 的本地化字符串。
        /// </summary>
        public static string AA0399 {
            get {
                return ResourceManager.GetString("AA0399", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请维护商品颜色 的本地化字符串。
        /// </summary>
        public static string AA04 {
            get {
                return ResourceManager.GetString("AA04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 程式名称或支援物件为空 的本地化字符串。
        /// </summary>
        public static string AA0400 {
            get {
                return ResourceManager.GetString("AA0400", resourceCulture);
            }
        }
        
        public static string AA0401 {
            get {
                return ResourceManager.GetString("AA0401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无效操作 的本地化字符串。
        /// </summary>
        public static string AA04010 {
            get {
                return ResourceManager.GetString("AA04010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 日志类型错误 的本地化字符串。
        /// </summary>
        public static string AA04011 {
            get {
                return ResourceManager.GetString("AA04011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 目前的作用范围不支援表头程式 的本地化字符串。
        /// </summary>
        public static string AA0402 {
            get {
                return ResourceManager.GetString("AA0402", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 范围类型有误 的本地化字符串。
        /// </summary>
        public static string AA0403 {
            get {
                return ResourceManager.GetString("AA0403", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择的范围类型为Function,功能名称不能为空 的本地化字符串。
        /// </summary>
        public static string AA0404 {
            get {
                return ResourceManager.GetString("AA0404", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 选择的范围类型为Assembly,程式名称不能为空 的本地化字符串。
        /// </summary>
        public static string AA0405 {
            get {
                return ResourceManager.GetString("AA0405", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作令牌验证失败 的本地化字符串。
        /// </summary>
        public static string AA0408 {
            get {
                return ResourceManager.GetString("AA0408", resourceCulture);
            }
        }
    }
}
