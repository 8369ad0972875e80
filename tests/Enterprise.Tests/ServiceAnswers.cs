using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;

namespace Enterprise.Tests
{
    /// <summary>
    /// A service of the tests' registry whose interface is larger than the tests need: a class
    /// deriving from this one is made as a proxy that answers each call by the class's public
    /// static method of the call's name and number of arguments, and every other call as the
    /// service stand-in does.
    /// </summary>
    [ServiceAnswersProxy]
    public abstract class ServiceAnswers : ContextBoundObject
    {
    }

    public class ServiceAnswersProxyAttribute : ProxyAttribute
    {
        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new Answers(serverType).GetTransparentProxy();
        }

        private class Answers : RealProxy, IRemotingTypeInfo
        {
            private readonly Type type;

            public Answers(Type type) : base(type)
            {
                this.type = type;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type toType, object o)
            {
                return true;
            }

            public override IMessage Invoke(IMessage message)
            {
                if (message is IConstructionCallMessage)
                {
                    return EnterpriseServicesHelper.CreateConstructionReturnMessage((IConstructionCallMessage)message, (MarshalByRefObject)GetTransparentProxy());
                }
                IMethodCallMessage call = (IMethodCallMessage)message;
                // Of overloads with as many arguments, the one of the call's parameter types.
                MethodInfo[] named = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Where(m => m.Name == call.MethodName && m.GetParameters().Length == call.ArgCount).ToArray();
                MethodInfo answer = named.FirstOrDefault(m => m.GetParameters().Select(p => p.ParameterType)
                    .SequenceEqual(call.MethodBase.GetParameters().Select(p => p.ParameterType))) ?? named.FirstOrDefault();
                object result = answer != null
                    ? answer.Invoke(null, call.Args)
                    : ServiceStandIn.UnimplementedService.Answer((MethodInfo)call.MethodBase, call.Args);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
