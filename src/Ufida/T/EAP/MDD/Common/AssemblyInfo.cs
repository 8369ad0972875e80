namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// Where the service loader looks for the projects of services in debug mode.
    /// </summary>
    public sealed class AssemblyInfo
    {
        public const string RootOfDefaultInDebugMode = "bin";

        private AssemblyInfo()
        {
        }
    }
}
