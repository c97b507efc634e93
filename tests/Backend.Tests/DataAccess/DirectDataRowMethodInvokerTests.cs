/*
 * Checks that DirectDataRowMethodInvoker passes each named value to the row setter whose parameter
 * type fits it. It does this by handing the invoker a RealProxy that stands in for
 * IConsolidationDirectDataRow and logs each call instead of running it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.DataAccess;
using CYRETIX.Sequoia.DirectDataAccess;
using Xunit;

namespace Backend.Tests.DataAccess
{
    public class DirectDataRowMethodInvokerTests
    {
        // a consolidation row that records the setter overloads called on it
        class RecordingRow : RealProxy
        {
            public readonly List<string> Calls = new List<string>();

            public RecordingRow() : base(typeof(IConsolidationDirectDataRow)) { }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                // Each entry is the method name plus the plain name of its first parameter's type,
                // so a Guid? or any other nullable parameter reads as "Nullable`1".
                Calls.Add(call.MethodName + "(" + call.MethodBase.GetParameters()[0].ParameterType.Name + ")");
                return new ReturnMessage(GetTransparentProxy(), null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void ConsolidationUpdateValuesGoToTheSetterOverloadOfTheirType()
        {
            // UpdateConsolidation hands each named value to the direct data row setter that takes its type
            var row = new RecordingRow();
            var invoker = new DirectDataRowMethodInvoker((IDirectDataRow)row.GetTransparentProxy(), typeof(IConsolidationDirectDataRow));

            invoker.SetMethodValue("ConsolidationStateID", ConsolidationStateEnum.ConsolidationCreated);
            // A null value still finds a setter: the test expects the nullable overload to take
            // it.
            invoker.SetMethodValue("ConsignorAccountID", null);
            invoker.SetMethodValue("ConsolidationCategoryID", Guid.NewGuid());

            Assert.Equal(new[] { "ConsolidationStateID(ConsolidationStateEnum)", "ConsignorAccountID(Nullable`1)", "ConsolidationCategoryID(Nullable`1)" }, row.Calls);
            // A string under a name whose setter takes a Guid is expected to end in
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => invoker.SetMethodValue("ConsolidationCategoryID", "not a guid"));
        }
    }
}
