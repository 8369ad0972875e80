using System;

namespace Ufida.T.Tool.Sync.DTO
{
    /// <summary>
    /// GLSyncService 外部调用的参数: 模块、方法与各参数的 JSON
    /// </summary>
    [Serializable]
    public class WSMethodParameter
    {
        public string Module { get; set; }

        public string Method { get; set; }

        public string[] Parameters { get; set; }
    }
}
