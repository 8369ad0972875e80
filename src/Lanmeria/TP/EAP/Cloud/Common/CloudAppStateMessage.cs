namespace Lanmeria.TP.EAP.Cloud.Common
{
    /// <summary>
    /// The message that the cloud organisation of a data source changed its state.
    /// </summary>
    public class CloudAppStateMessage
    {
        public CloudAppStateMessage(string dataSource, string accessToken, string expiredTime, string state, string reason)
        {
            DataSource = dataSource;
            AccessToken = accessToken;
            ExpiredTime = expiredTime;
            State = state;
            Reason = reason;
        }

        public string DataSource { get; private set; }

        public string AccessToken { get; private set; }

        public string ExpiredTime { get; private set; }

        public string State { get; private set; }

        public string Reason { get; private set; }
    }
}
