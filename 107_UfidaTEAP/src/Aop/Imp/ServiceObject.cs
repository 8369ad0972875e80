/*
 * An attribute with one setting, the service type, which is STATEFUL unless it is set otherwise.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ufida.T.EAP.Aop.Imp
{
    [Serializable()]
    public sealed class ServiceObject : Attribute
    {
        private ServiceType serviceType = ServiceType.STATEFUL;

        public ServiceType ServiceType
        {
            get { return serviceType; }
            set { serviceType = value; }
        }
    }
}
