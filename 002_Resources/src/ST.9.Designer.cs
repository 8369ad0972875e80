namespace Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class ST {

        public static string ST9001138 {
            get {
                return ResourceManager.GetString("ST9001138", resourceCulture);
            }
        }

        public static string ST9001139 {
            get {
                return ResourceManager.GetString("ST9001139", resourceCulture);
            }
        }

        public static string ST9001140 {
            get {
                return ResourceManager.GetString("ST9001140", resourceCulture);
            }
        }

        public static string ST9001166 {
            get {
                return ResourceManager.GetString("ST9001166", resourceCulture);
            }
        }

        public static string ST9001167 {
            get {
                return ResourceManager.GetString("ST9001167", resourceCulture);
            }
        }

        public static string ST9001168 {
            get {
                return ResourceManager.GetString("ST9001168", resourceCulture);
            }
        }

        public static string ST9001169 {
            get {
                return ResourceManager.GetString("ST9001169", resourceCulture);
            }
        }

        public static string ST90011701 {
            get {
                return ResourceManager.GetString("ST90011701", resourceCulture);
            }
        }

        public static string ST90011702 {
            get {
                return ResourceManager.GetString("ST90011702", resourceCulture);
            }
        }

        public static string ST90011703 {
            get {
                return ResourceManager.GetString("ST90011703", resourceCulture);
            }
        }

        public static string ST9001171 {
            get {
                return ResourceManager.GetString("ST9001171", resourceCulture);
            }
        }

        public static string ST9001172 {
            get {
                return ResourceManager.GetString("ST9001172", resourceCulture);
            }
        }

        public static string ST9001173 {
            get {
                return ResourceManager.GetString("ST9001173", resourceCulture);
            }
        }

        public static string ST9002020 {
            get {
                return ResourceManager.GetString("ST9002020", resourceCulture);
            }
        }

        public static string ST9002022 {
            get {
                return ResourceManager.GetString("ST9002022", resourceCulture);
            }
        }

        public static string ST9003020 {
            get {
                return ResourceManager.GetString("ST9003020", resourceCulture);
            }
        }

        public static string ST9003022 {
            get {
                return ResourceManager.GetString("ST9003022", resourceCulture);
            }
        }

        public static string ST9004020 {
            get {
                return ResourceManager.GetString("ST9004020", resourceCulture);
            }
        }

        public static string ST9004022 {
            get {
                return ResourceManager.GetString("ST9004022", resourceCulture);
            }
        }

        public static string ST9022124 {
            get {
                return ResourceManager.GetString("ST9022124", resourceCulture);
            }
        }

        public static string ST9022125 {
            get {
                return ResourceManager.GetString("ST9022125", resourceCulture);
            }
        }

        public static string ST9022126 {
            get {
                return ResourceManager.GetString("ST9022126", resourceCulture);
            }
        }

        public static string ST9900001 {
            get {
                return ResourceManager.GetString("ST9900001", resourceCulture);
            }
        }

        public static string ST9900020 {
            get {
                return ResourceManager.GetString("ST9900020", resourceCulture);
            }
        }

        public static string ST9900048 {
            get {
                return ResourceManager.GetString("ST9900048", resourceCulture);
            }
        }

        public static string STClientTip_Voucher_LengthError {
            get {
                return ResourceManager.GetString("STClientTip_Voucher_LengthError", resourceCulture);
            }
        }

        public static string STCreateFail {
            get {
                return ResourceManager.GetString("STCreateFail", resourceCulture);
            }
        }

        public static string STDeleteLinkerManageUser {
            get {
                return ResourceManager.GetString("STDeleteLinkerManageUser", resourceCulture);
            }
        }

        public static string STPDA1022124 {
            get {
                return ResourceManager.GetString("STPDA1022124", resourceCulture);
            }
        }

        public static string STPDA1022125 {
            get {
                return ResourceManager.GetString("STPDA1022125", resourceCulture);
            }
        }

        public static string STPDA1022126 {
            get {
                return ResourceManager.GetString("STPDA1022126", resourceCulture);
            }
        }

        public static string STRetailDispathcError0 {
            get {
                return ResourceManager.GetString("STRetailDispathcError0", resourceCulture);
            }
        }

        public static string STRetailDispathcError1 {
            get {
                return ResourceManager.GetString("STRetailDispathcError1", resourceCulture);
            }
        }

        public static string STRetailDispathcError2 {
            get {
                return ResourceManager.GetString("STRetailDispathcError2", resourceCulture);
            }
        }

        public static string STRetailDispathcError3 {
            get {
                return ResourceManager.GetString("STRetailDispathcError3", resourceCulture);
            }
        }

        public static string STRetailDispathcError4 {
            get {
                return ResourceManager.GetString("STRetailDispathcError4", resourceCulture);
            }
        }

        public static string STSelectDelegateReveiveVoucherCurrencyTip {
            get {
                return ResourceManager.GetString("STSelectDelegateReveiveVoucherCurrencyTip", resourceCulture);
            }
        }

        public static string STSelectDelegateReveiveVoucherTip {
            get {
                return ResourceManager.GetString("STSelectDelegateReveiveVoucherTip", resourceCulture);
            }
        }

        public static string STSelectProductReceiveVoucherTip {
            get {
                return ResourceManager.GetString("STSelectProductReceiveVoucherTip", resourceCulture);
            }
        }

        public static string STSelectPurchaseVoucherTip {
            get {
                return ResourceManager.GetString("STSelectPurchaseVoucherTip", resourceCulture);
            }
        }

        public static string STSelectSALEVoucherTip {
            get {
                return ResourceManager.GetString("STSelectSALEVoucherTip", resourceCulture);
            }
        }

        public static string STSelectTransVoucherTip {
            get {
                return ResourceManager.GetString("STSelectTransVoucherTip", resourceCulture);
            }
        }
    }
}
