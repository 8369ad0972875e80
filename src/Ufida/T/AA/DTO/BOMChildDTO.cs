using System;

namespace Ufida.T.AA.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// A child (material) row of a bill of materials.
    /// </summary>
    [Serializable]
    public class BOMChildDTO : DTO
    {
        /// <summary>
        /// The id of the BOM the row belongs to.
        /// </summary>
        public object Idbom { get; set; }

        /// <summary>
        /// The child's own BOM (a material made from other materials) and its id.
        /// </summary>
        public BOMDTO ChildBOM { get; set; }

        public object IdchildBOM { get; set; }
    }
}
