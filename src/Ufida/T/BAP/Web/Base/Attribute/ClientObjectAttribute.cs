using System;

namespace Ufida.T.BAP.Web.Base.Attribute
{
    /// <summary>
    /// Names the script object (e.g. "Ufida.T.AA.DR.Client.MemberEdit") that drives a
    /// controller's page in the browser; the page creates it with the controller's client
    /// parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ClientObjectAttribute : System.Attribute
    {
        public ClientObjectAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
