using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using Xunit;

namespace Backend.Tests.ClientCtc
{
    public class CtcArrivalViewObjectTests
    {
        // The arrival header's "Simplified procedure" combo writes "Yes"/"No" (or nothing) into IsSimplifiedDisplayValue; the arrival
        // that is saved and sent is the wrapped entity, so the choice must reach ICtcArrival.IsSimplified, and the edit marks the
        // arrival dirty so that closing the editor asks to save it
        [Fact]
        public void SimplifiedProcedureChoiceReachesTheArrivalAndMarksItDirty()
        {
            var arrival = Entity<ICtcArrival>();
            var viewObject = new CtcArrivalViewObject(arrival) { IsDirty = false };

            viewObject.IsSimplifiedDisplayValue = "Yes";
            Assert.True(arrival.IsSimplified);
            Assert.True(viewObject.IsDirty);

            viewObject.IsSimplifiedDisplayValue = "No";
            Assert.False(arrival.IsSimplified);

            viewObject.IsSimplifiedDisplayValue = null;
            Assert.Null(arrival.IsSimplified);
        }

        // The transit movement editor asks to save on close when the movement is dirty; a status update pushed from the server while
        // the editor is open (status, status time, MRN) must not wipe out the user's unsaved edits
        [Fact]
        public void StatusRefreshKeepsUnsavedMovementEditsDirty()
        {
            var viewObject = new CtcMovementViewObject(Entity<ICtcMovement>());
            Assert.False(viewObject.IsDirty);

            viewObject.TransportIdentity = "AB12CDE";
            Assert.True(viewObject.IsDirty);

            viewObject.Status = "Goods released for transit";
            viewObject.StatusDateTime = new DateTime(2024, 3, 1, 10, 30, 0);
            viewObject.MovementReferenceNumber = "24GB00000000000017";

            Assert.True(viewObject.IsDirty);
        }

        private static T Entity<T>()
        {
            return (T)new PropertyBag(typeof(T)).GetTransparentProxy();
        }

        // An entity interface whose properties hold what is set on them; an unset interface-typed property is another such entity
        private class PropertyBag : RealProxy
        {
            private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

            public PropertyBag(Type type) : base(type)
            {
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var name = call.MethodName;
                object result = null;
                if (name.StartsWith("set_"))
                {
                    m_Values[name.Substring(4)] = call.Args[0];
                }
                else if (name.StartsWith("get_") && !m_Values.TryGetValue(name.Substring(4), out result))
                {
                    var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                    result = type.IsInterface && !type.IsGenericType ? new PropertyBag(type).GetTransparentProxy()
                           : type.IsValueType ? Activator.CreateInstance(type) : null;
                    m_Values[name.Substring(4)] = result;
                }

                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
