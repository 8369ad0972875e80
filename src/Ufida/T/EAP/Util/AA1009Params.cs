namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// The request of master-data query AA1009: the settings of an archive type.
    /// </summary>
    public class AA1009Params
    {
        /// <summary>
        /// The archive type (e.g. "FinancesCenterDTO") or the group of types asked about.
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// The most rows answered.
        /// </summary>
        public int top { get; set; }
    }
}
