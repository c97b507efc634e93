using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using Xunit;

namespace Backend.Tests.ClientCustomsUK
{
    public class ItineraryControllerTests
    {
        // A read-only (locked) declaration gets a disabled itinerary grid; an editable one gets an enabled grid
        [Fact]
        public void ReadOnlyDisablesTheItineraryGridAndEditableEnablesIt()
        {
            var enabled = new List<bool>();
            var controller = new Controller((IToolbarGridPresenter<ItineraryViewObject>)new Grid(enabled).GetTransparentProxy());

            controller.SetReadOnly(true);
            controller.SetReadOnly(false);

            Assert.Equal(new[] { false, true }, enabled);
        }

        private class Controller : ItineraryController
        {
            public Controller(IToolbarGridPresenter<ItineraryViewObject> grid)
                : base(null, null, AnsweringProxy.For<IDelegateCommandFactory>())
            {
                RoutingGridPresenter = grid;
            }
        }

        // A grid presenter that records the values its Enabled property is given
        private class Grid : RealProxy
        {
            private readonly List<bool> m_Enabled;

            public Grid(List<bool> enabled) : base(typeof(IToolbarGridPresenter<ItineraryViewObject>))
            {
                m_Enabled = enabled;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName == "set_Enabled")
                {
                    m_Enabled.Add((bool)call.Args[0]);
                }

                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
