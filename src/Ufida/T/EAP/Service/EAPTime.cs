namespace Ufida.T.EAP.Service
{
    /// <summary>
    /// A heart-beat tick of the connection manager: the milliseconds since the last one.
    /// </summary>
    public class EAPTime
    {
        public EAPTime(long elapsedTime)
        {
            ElapsedTime = elapsedTime;
        }

        public long ElapsedTime { get; private set; }
    }
}
