using System;

namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// The search a plan belongs to.
    /// </summary>
    [Serializable]
    public class SearchInfo
    {
        public object ID { get; set; }

        public string Name { get; set; }
    }
}
