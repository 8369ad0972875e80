namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The columns of the company's cloud order (IBCompany.GetCloudOrderInfo).
    /// </summary>
    public class CompanyInfoTableField
    {
        public static readonly CompanyInfoTableField USERCLAUSE = new CompanyInfoTableField("userclause");

        public static readonly CompanyInfoTableField USERDATE = new CompanyInfoTableField("userdate");

        private CompanyInfoTableField(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
