using System;

namespace Ufida.T.AA.DTO.BaseInfo
{
    /// <summary>
    /// The free item enum DTO that IBaseInfoService.CreateFreeItem takes.
    /// </summary>
    [Serializable]
    public class FreeItemEnumDTO
    {
    }
}
