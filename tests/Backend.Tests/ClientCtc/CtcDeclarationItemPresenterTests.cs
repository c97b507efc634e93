using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientCtc
{
    public class CtcDeclarationItemPresenterTests
    {
        // The data element conditions mark the house consignor prohibited: its party control is made read-only, as the item
        // page's own controls for a prohibited element are; an item list takes the read-only condition too, and is disabled
        [Fact]
        public void AProhibitedPartyOrListIsMadeReadOnly()
        {
            var conditions = new List<object>();
            var container = new UnityContainer();
            container.RegisterInstance("listFactory://CtcDeclaration", Fake<IExpandableListFactory>(null));
            var presenter = (CtcDeclarationItemPresenter)Activator.CreateInstance(typeof(CtcDeclarationItemPresenter), typeof(CtcDeclarationItemPresenter)
                .GetConstructors().Single().GetParameters().Select(x => x.ParameterType == typeof(IUnityContainer) ? container : Fake(x.ParameterType, null)).ToArray());
            var consignor = Fake<IPartyPresenter>(call => call.MethodName == "get_Tag" ? "Consignment/HouseConsignment/Consignor"
                : call.MethodName == "SetControlCondition" ? Record(conditions, call.Args[0]) : null);
            ((IList<IConditionalControl>)typeof(CtcDeclarationItemPresenter).GetField("m_ConditionalControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(presenter)).Add(consignor);

            presenter.SetupDataElementConditions(new List<ICtcDataElementConditionLookup>
            {
                new CtcDataElementConditionLookup { Xpath = "Consignment/HouseConsignment/Consignor", Condition = CtcDataElementCondition.Prohibited }
            });

            Assert.Equal(new object[] { ControlConditionEnum.ReadOnly }, conditions);
            var listView = new List<object>();
            var list = (IConditionalControl)Activator.CreateInstance(typeof(ExpandableItemListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject>), typeof(ExpandableItemListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject>)
                .GetConstructors().Single().GetParameters().Select(x => Fake(x.ParameterType, call => call.MethodName == "ToggleReadOnly" ? Record(listView, call.Args[0]) : null)).ToArray());
            list.SetControlCondition(ControlConditionEnum.ReadOnly);
            Assert.Equal(new object[] { true }, listView);
        }

        private static object Record(List<object> list, object value)
        {
            list.Add(value);
            return null;
        }

        private static T Fake<T>(Func<IMethodCallMessage, object> answer)
        {
            return (T)Fake(typeof(T), answer);
        }

        private static object Fake(Type type, Func<IMethodCallMessage, object> answer)
        {
            return new Answering(type, answer).GetTransparentProxy();
        }

        // An interface that answers what the test gives, else a further fake for an interface, the default for a value type
        // and null otherwise
        private class Answering : RealProxy
        {
            private readonly Func<IMethodCallMessage, object> m_Answer;

            public Answering(Type type, Func<IMethodCallMessage, object> answer) : base(type)
            {
                m_Answer = answer;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                var result = m_Answer?.Invoke(call);
                if (result == null && returnType != typeof(void))
                {
                    result = returnType.IsInterface && !returnType.ContainsGenericParameters ? Fake(returnType, null)
                        : returnType.IsValueType && !returnType.ContainsGenericParameters ? Activator.CreateInstance(returnType) : null;
                }

                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
