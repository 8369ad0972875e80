namespace Ufida.T.EAP.Aop.Filter
{
    /// <summary>
    /// The data context of a route: the correlation id its sessions are checked against.
    /// </summary>
    public class MyDataContext
    {
        private readonly string route;

        public MyDataContext(string route)
        {
            this.route = route;
        }

        /// <summary>
        /// The route's session correlation id; a route of its own has none.
        /// </summary>
        public object SessionCorrelationID
        {
            get { return null; }
        }
    }
}
