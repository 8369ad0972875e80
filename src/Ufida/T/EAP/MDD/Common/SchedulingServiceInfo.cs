namespace Ufida.T.EAP.MDD.Common
{
    /// <summary>
    /// A scheduled service: the type it belongs to and the method it runs.
    /// </summary>
    public class SchedulingServiceInfo
    {
        public string TypeUid { get; set; }

        public string MethodUid { get; set; }

        public bool equals(string typeUid)
        {
            return TypeUid == typeUid;
        }
    }
}
