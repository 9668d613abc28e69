using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace DalveRio.Tests.Terminal
{
    /// <summary>
    /// Implements an interface that the caller hands in (a repository, a configuration source) by
    /// sending every call to one handler: (member name, arguments) -> result.
    /// </summary>
    public class Fake<T> : RealProxy where T : class
    {
        private readonly Func<string, object[], object> _handler;

        private Fake(Func<string, object[], object> handler) : base(typeof(T))
        {
            _handler = handler;
        }

        public static T Of(Func<string, object[], object> handler)
        {
            return (T)new Fake<T>(handler).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var result = _handler(call.MethodName, call.InArgs);
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
