namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// The answer of master-data query AA1009: the settings ("1" on) of the type asked about.
    /// </summary>
    public class AA1009Returns
    {
        /// <summary>
        /// Whether inventory accounting is open.
        /// </summary>
        public string BSC_008 { get; set; }

        /// <summary>
        /// Whether stores carry properties.
        /// </summary>
        public string BSC_012 { get; set; }
    }
}
