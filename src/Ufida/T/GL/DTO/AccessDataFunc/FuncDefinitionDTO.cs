using System;

namespace Ufida.T.GL.DTO.AccessDataFunc
{
    /// <summary>
    /// The definition of one data-access function of the report formulas (name, title).
    /// </summary>
    [Serializable]
    public class FuncDefinitionDTO
    {
        public string Code { get; set; }

        /// <summary>
        /// The function's name as a formula calls it.
        /// </summary>
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The call's form with its arguments.
        /// </summary>
        public string Format { get; set; }

        public string Function { get; set; }

        /// <summary>
        /// An example call.
        /// </summary>
        public string Demo { get; set; }

        /// <summary>
        /// Whether the function's help (ReferenceUrl) is shown.
        /// </summary>
        public bool IsVisible { get; set; }

        public string ReferenceUrl { get; set; }
    }
}
