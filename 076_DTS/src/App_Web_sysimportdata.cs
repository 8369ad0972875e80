/// <summary>
/// Holds upload entries, each pairing a voucher name with a file upload control, disposal type,
/// title and upload string, and finds an entry by voucher name; UpLoadInfo carries the data and
/// UpLoadCollection stores it.
/// </summary>
public class UpLoadCollection : System.Collections.CollectionBase
{
    /// <summary>
    /// Scans in insertion order and returns the first entry whose name matches exactly, or null;
    /// Add allows duplicate names, so later duplicates are never returned here.
    /// </summary>
    public UpLoadInfo this[string voucherName]
    {
        get
        {
            foreach (UpLoadInfo upInfo in base.List)
            {
                if (upInfo.VoucherName == voucherName)
                {
                    return upInfo;
                }
            }
            return null;
        }
    }

    public void Add(UpLoadInfo ulInfo)
    {
        List.Add(ulInfo);
    }

    /// <summary>
    /// UpLoadInfo does not override Equals, so this matches the same instance, not an equal voucher
    /// name.
    /// </summary>
    public void Remove(UpLoadInfo ulInfo)
    {
        List.Remove(ulInfo);
    }

    public UpLoadCollection()
    {
    }
}
public class UpLoadInfo
{
    public string VoucherName;
    public System.Web.UI.WebControls.FileUpload FUpload;
    public int DisposalType;
    public string Title;
    public string Upfiles;

    /// <summary>
    /// Fields left unset keep their defaults: null, and 0 for DisposalType.
    /// </summary>
    public UpLoadInfo(string voucherName)
    {
        VoucherName = voucherName;
    }

    public UpLoadInfo(string voucherName, int disposalType)
    {
        VoucherName = voucherName;
        DisposalType = disposalType;
    }

    public UpLoadInfo(string voucherName, int disposalType, string title)
    {
        VoucherName = voucherName;
        DisposalType = disposalType;
        Title = title;
    }
}
