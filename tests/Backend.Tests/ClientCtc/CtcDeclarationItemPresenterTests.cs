/*
 * One test checks how a data element condition reaches controls: CtcDeclarationItemPresenter and
 * an ExpandableItemListControllerPresenter are each built by reflection from their single
 * constructor with recording fakes. The item presenter gets a fake party presenter added to its
 * private m_ConditionalControls list, is given a Prohibited condition, and the test reads the
 * SetControlCondition calls logged on that party. The list presenter is then given ReadOnly
 * directly, and its fakes' ToggleReadOnly calls are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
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
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientCtc
{
    public class CtcDeclarationItemPresenterTests
    {
        // The data element conditions mark the house consignor prohibited: its party control is made read-only, as the item
        // page's own controls for a prohibited element are; an item list takes the read-only condition too, and is disabled
        [Fact]
        public void AProhibitedPartyOrListIsMadeReadOnly()
        {
            var calls = new List<IMethodCallMessage>();
            // The consignor logs into a list of its own, so its SetControlCondition calls are not
            // mixed with the presenter's other fakes.
            var consignorCalls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            container.RegisterInstance("listFactory://CtcDeclaration", Fake<IExpandableListFactory>(calls));
            var presenter = (CtcDeclarationItemPresenter)Activator.CreateInstance(typeof(CtcDeclarationItemPresenter), typeof(CtcDeclarationItemPresenter)
                .GetConstructors().Single().GetParameters().Select(x => x.ParameterType == typeof(IUnityContainer) ? container : Fake(x.ParameterType, calls)).ToArray());
            // Its get_Tag answers the same path as the condition's Xpath below; every other call
            // answers null.
            var consignor = Fake<IPartyPresenter>(consignorCalls, call => call.MethodName == "get_Tag" ? "Consignment/HouseConsignment/Consignor" : null);
            ((IList<IConditionalControl>)typeof(CtcDeclarationItemPresenter).GetField("m_ConditionalControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(presenter)).Add(consignor);

            // A Prohibited condition on the consignor's path is expected to arrive at the party as
            // ReadOnly.
            presenter.SetupDataElementConditions(new List<ICtcDataElementConditionLookup>
            {
                new CtcDataElementConditionLookup { Xpath = "Consignment/HouseConsignment/Consignor", Condition = CtcDataElementCondition.Prohibited }
            });

            // Exactly one SetControlCondition call, with ReadOnly, must reach the consignor.
            Assert.Equal(new object[] { ControlConditionEnum.ReadOnly }, consignorCalls.Where(x => x.MethodName == "SetControlCondition").Select(x => x.Args[0]));
            var listCalls = new List<IMethodCallMessage>();
            // Every constructor parameter of the list presenter is a fake logging into listCalls.
            var list = (IConditionalControl)Activator.CreateInstance(typeof(ExpandableItemListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject>), typeof(ExpandableItemListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject>)
                .GetConstructors().Single().GetParameters().Select(x => Fake(x.ParameterType, listCalls)).ToArray());
            list.SetControlCondition(ControlConditionEnum.ReadOnly);
            // Exactly one ToggleReadOnly call, with true, must be recorded for the list.
            Assert.Equal(new object[] { true }, listCalls.Where(x => x.MethodName == "ToggleReadOnly").Select(x => x.Args[0]));
        }
    }
}
