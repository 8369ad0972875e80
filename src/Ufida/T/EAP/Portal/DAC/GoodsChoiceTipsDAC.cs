namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The tip of the goods choice (indicator) of the desktop.
    /// </summary>
    public static class GoodsChoiceTipsDAC
    {
        /// <summary>
        /// The key under which the user's click on the tip is kept.
        /// </summary>
        public const string GoodsChoiceTips = "GoodsChoiceTips";
    }
}
