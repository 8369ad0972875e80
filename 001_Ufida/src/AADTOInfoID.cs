using System.Web;

/// <summary>
/// AADTOInfoID 的摘要说明
/// </summary>
public static class AADTOInfoID
{
    public const string Department = "240";

    public const string Empolyee = "96";

    public const string Warehouse = "78";

    public const string User = "551";

    public const string InCome = "75";

    public const string Inventory = "241";

    public const string AdminGroup = "5";

    public const string DocTypeID = "233";

    public const string AccountID = "224";

    public const string BankAccountID = "94";

    public const string ProjectID = "251";

    public const string Store = "601";

    public const string Member = "607";

    public const string MarketingOrgan = "515";
    
    public const string Process = "2002";

    public const string WorkCenter = "2005";

    public const string ProcessTeam = "2003";

    public const string Equipment = "2001";

    public const string SubmitTask = "2060";
}
