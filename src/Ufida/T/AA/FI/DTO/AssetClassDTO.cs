using System;

namespace Ufida.T.AA.FI.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 资产类别: 其资产属性、图片与卡片样式
    /// </summary>
    [Serializable]
    public class AssetClassDTO : DTO
    {
        public AssetPropDTO AssetProp { get; set; }

        public string ImageFile { get; set; }

        public DTO CardStyle { get; set; }
    }
}
