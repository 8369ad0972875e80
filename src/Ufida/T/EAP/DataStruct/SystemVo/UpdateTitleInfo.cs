using System;

namespace Ufida.T.EAP.DataStruct.SystemVo
{
    /// <summary>
    /// A title the voucher designer changed: the DTO property (of the voucher's DTO) it is the
    /// title of, and the new title, saved to every template that shows the property.
    /// </summary>
    [Serializable]
    public class UpdateTitleInfo
    {
        public string VoucherName { get; set; }

        public string DtoName { get; set; }

        public string DTOProp { get; set; }

        public string Title { get; set; }
    }
}
