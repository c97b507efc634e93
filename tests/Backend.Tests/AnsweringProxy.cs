/*
 * Builds test implementations of interfaces on remoting's RealProxy. For returns the transparent
 * proxy, and every call made on it arrives in Invoke as a message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Backend.Tests
{
    // An implementation of an interface that answers the calls named in its table, and the default of the return type otherwise
    internal sealed class AnsweringProxy : RealProxy
    {
        private readonly IDictionary<string, object> m_Answers;

        private AnsweringProxy(Type type, IDictionary<string, object> answers) : base(type)
        {
            m_Answers = answers ?? new Dictionary<string, object>();
        }

        public static T For<T>(IDictionary<string, object> answers = null)
        {
            return (T)new AnsweringProxy(typeof(T), answers).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var returnType = ((MethodInfo)call.MethodBase).ReturnType;
            object result;
            // Answers are looked up by method name alone, so every overload of a name gets the
            // same answer.
            if (!m_Answers.TryGetValue(call.MethodName, out result))
            {
                // Unlisted methods return a fresh default for value types (0 for an int, false for
                // a bool) and null for reference types and for void.
                result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            }

            // The reply carries no out or ref arguments (null, 0).
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
