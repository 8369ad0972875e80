namespace Ufida.T.EAP.Portal.UIP
{
    public static class WorkPlanManager
    {
        /// <summary>
        /// The form of the user's work plan.
        /// </summary>
        public static object GetWorkPlanForm(string name) { return PortalServer.Instance.GetWorkPlanForm(name); }
    }
}
