/*
 * Builds fake interface implementations for tests from a RealProxy whose Invoke records each call
 * into a caller-supplied list and then answers it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Backend.Tests
{
    // An implementation of an interface whose calls are recorded; it answers what the test gives, else a recorder for an
    // interface, the default for a value type and null otherwise
    internal sealed class CallRecorder : RealProxy
    {
        /// <summary>
        /// This list is shared with the test and with every recorder made for an interface return
        /// value, so nested calls land in the same list. The lock guards it against calls from
        /// several threads.
        /// </summary>
        private readonly List<IMethodCallMessage> m_Calls;
        private readonly Func<IMethodCallMessage, object> m_Answer;

        private CallRecorder(Type type, List<IMethodCallMessage> calls, Func<IMethodCallMessage, object> answer) : base(type)
        {
            m_Calls = calls;
            m_Answer = answer;
        }

        public static T Fake<T>(List<IMethodCallMessage> calls, Func<IMethodCallMessage, object> answer = null)
        {
            return (T)Fake(typeof(T), calls, answer);
        }

        public static object Fake(Type type, List<IMethodCallMessage> calls, Func<IMethodCallMessage, object> answer = null)
        {
            return new CallRecorder(type, calls, answer).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            lock (m_Calls)
            {
                m_Calls.Add(call);
            }

            var returnType = ((MethodInfo)call.MethodBase).ReturnType;
            // A null answer counts as no answer, so a method returning an interface cannot be
            // answered with null. An int method then returns 0, and an interface method gets a new
            // recorder without the answer function.
            var result = m_Answer?.Invoke(call);
            if (result == null && returnType != typeof(void))
            {
                result = returnType.IsInterface && !returnType.IsGenericParameter ? Fake(returnType, m_Calls)
                    : returnType.IsValueType && !returnType.ContainsGenericParameters ? Activator.CreateInstance(returnType) : null;
            }

            // No out arguments are passed back, only the result.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
