/*
 * Holds what service lookup resolves: the interface type, the implementing class type and the
 * method to invoke. All three start null. RestServiceLocatorV1.Locate sets only MethodInfo and
 * ServiceClassType, and for GET_URL_ methods leaves both null.
 */
using System;
using System.Reflection;

namespace Ufida.T.EAP.Rest
{
    public class ServiceReflectionInfo
    {
        private Type _interfaceType = null;

        private Type _serviceClassType = null;

        private MethodInfo _methodInfo = null;

        public Type InterfaceType
        {
            get
            {
                return this._interfaceType;
            }
            set
            {
                this._interfaceType = value;
            }
        }

        public Type ServiceClassType
        {
            get
            {
                return this._serviceClassType;
            }
            set
            {
                this._serviceClassType = value;
            }
        }

        public MethodInfo MethodInfo
        {
            get
            {
                return this._methodInfo;
            }
            set
            {
                this._methodInfo = value;
            }
        }
    }
}
