using System;

namespace Ufida.T.GL.DTO.AI.json
{
    /// <summary>
    /// A request to check whether an order with a machine-readable code already exists.
    /// </summary>
    [Serializable]
    public class ReqIsexists
    {
    }
}
