namespace Ufida.T.EAP.Aop.Log.SM
{
    /// <summary>
    /// Whether shared contents are kept under a transaction log.
    /// </summary>
    public class LogModeOption
    {
        private readonly bool transaction;

        public LogModeOption(bool transaction)
        {
            this.transaction = transaction;
        }

        public bool isTransaction()
        {
            return transaction;
        }
    }
}
