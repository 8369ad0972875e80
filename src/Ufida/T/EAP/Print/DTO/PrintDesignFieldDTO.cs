using System;

namespace Ufida.T.EAP.Print.DTO
{
    /// <summary>
    /// A field of a voucher offered in the print design, shown or hidden by its visible flag.
    /// </summary>
    [Serializable]
    public class PrintDesignFieldDTO
    {
    }
}
