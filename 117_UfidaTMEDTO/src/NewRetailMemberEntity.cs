using System.Collections.Generic;
using Ufida.T.AA.DR.DTO;
using Ufida.T.EAP.Domains;
using Ufida.T.PR.DTO;

namespace Ufida.T.ME.DTO
{
    /// <summary>
    /// 零售单据打印用
    /// </summary>
    public class NewRetailMemberEntity
    {
        /// <summary>
        /// 储值卡改变返回的数据
        /// </summary>
        public class MemberChangedReturnDataForNewRetail
        {
            /// <summary>
            /// 储值卡改变返回的折扣
            /// </summary>
            public Dictionary<string, decimal?> MemberDiscoutRateDic { get; set; }

            /// <summary>
            ///  储值卡改变返回的折扣后价格
            /// </summary>
            public Dictionary<string, decimal?> MemberPriceDic { get; set; }

            /// <summary>
            /// 商品对应的折扣
            /// </summary>
            public Dictionary<string, RetailPromotionReturnDTO> SingleDiscountPromotionDic { get; set; }

            /// <summary>
            /// 商品对应的自选减
            /// </summary>
            public Dictionary<string, List<RetailPromotionReturnDTO>> SelfSinglePromotionsDic { get; set; }
        }
    }
}
