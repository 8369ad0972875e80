// Stand-in for the platform's basic-settings centre (not rebuilt): it holds no settings, so the
// cloud settings (CSPConstant) come from the local configuration, where they point at this
// machine.
namespace Lanmeria.TP.EAP.Core.Service
{
    public class BasicSetting1Service
    {
        /// <summary>
        /// The settings of the group; the centre is not here, so the answer has no value.
        /// </summary>
        public WebResult GetBasicSetting1Info(int groupId)
        {
            return new WebResult(null);
        }
    }
}
