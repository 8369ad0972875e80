using System.Configuration;

namespace Ufida.T.BAP.Web.Config
{
    /// <summary>
    /// The configuration of the subsystem a page runs under; a page given none uses an empty one.
    /// </summary>
    public class SubsystemElement : ConfigurationElement
    {
    }
}
