using System;

namespace Ufida.T.AA.FI.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 资产属性; 按编码比较, 资产类别按属性分组时以此排序
    /// </summary>
    [Serializable]
    public class AssetPropDTO : DTO, IComparable
    {
        public int CompareTo(object obj)
        {
            AssetPropDTO other = obj as AssetPropDTO;
            return other == null ? 1 : string.CompareOrdinal(Code, other.Code);
        }
    }
}
