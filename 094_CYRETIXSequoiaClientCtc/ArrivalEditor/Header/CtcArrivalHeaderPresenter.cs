// Written for the build: the presenter of the arrival editor's header (CtcArrivalHeaderView), which CtcModule registers and the
// arrival and arrival template editors set up; no file of the first commit holds it. It is written in the form of the unloading
// information presenter: the destination trader and office of destination lookups come from the arrival's lookup behaviours
// (registered by CtcModule), the authorisations list from the expandable list factory, and the goods location from the
// declaration editor's goods location presenter.
using System;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Ctc.ExpandableLists;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Header
{
    /// <summary>
    /// The constructor resolves the lookups, the authorisation list and the commands, then
    /// registers with the view. SetupPresenter binds everything to one arrival view object, and
    /// TearDown closes the view and the child presenters.
    /// </summary>
    public class CtcArrivalHeaderPresenter : ICtcArrivalHeaderPresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ILookupBehaviour<CtcArrivalViewObject> m_DestinationTraderLookupBehaviour;
        private readonly ILookupBehaviour<CtcArrivalViewObject> m_CustomsOfficeOfDestinationLookupBehaviour;
        private readonly IExpandableListControllerPresenter<ICtcArrivalAuthorisation, CtcArrivalAuthorisationViewObject> m_AuthorisationListPresenter;
        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;
        private CtcArrivalViewObject m_ViewObject;

        public CtcArrivalHeaderPresenter(ICtcArrivalHeaderView view,
                                         ILookupBehaviourFactory<CtcArrivalViewObject> lookupBehaviourFactory,
                                         ICtcDeclarationHeaderExpandableListFactory expandableListFactory,
                                         IGoodsLocationPresenter goodsLocationPresenter,
                                         IDelegateCommandFactory commandFactory,
                                         IEventAggregator eventAggregator,
                                         IDomainEntitiesProvider domainEntitiesProvider)
        {
            View = view;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_GoodsLocationPresenter = goodsLocationPresenter;

            // Each behaviour is found by a key made of the interface name and a suffix, for
            // example "IAccountLookup-DestinationTrader"; the key must match the registration
            // exactly or Resolve cannot find it.
            m_DestinationTraderLookupBehaviour = lookupBehaviourFactory.Resolve($"{nameof(IAccountLookup)}-DestinationTrader");
            m_CustomsOfficeOfDestinationLookupBehaviour = lookupBehaviourFactory.Resolve($"{nameof(IOfficeOfDestinationLookup)}-ArrivalOfficeOfDestination");
            m_AuthorisationListPresenter = expandableListFactory.ResolveList<ICtcArrivalAuthorisation, CtcArrivalAuthorisationViewObject>();

            // The view is given the behaviours' own commands, so pressing a lookup button runs the
            // lookup directly. The behaviours get their view object only in SetupPresenter.
            DestinationTraderLookupCommand = m_DestinationTraderLookupBehaviour.LookupCommand;
            CustomsOfficeOfDestinationLookupCommand = m_CustomsOfficeOfDestinationLookupBehaviour.LookupCommand;
            OpenTraderAtDestinationAccountCommand = commandFactory.CreateDelegateCommand<object>(OpenTraderAtDestinationAccountCommandHandler);

            // All commands are assigned before this call, so a view that reads them as soon as it
            // receives the presenter finds them set.
            View.SetPresenter(this);
        }

        public ICommand RetryCommand => null;

        public ICommand CustomsOfficeOfDestinationLookupCommand { get; }

        public ICommand DestinationTraderLookupCommand { get; }

        public ICommand OpenTraderAtDestinationAccountCommand { get; }

        public ICtcArrivalHeaderView View { get; }

        /// <summary>
        /// Must run before the header is used. Lookups get the view object first, then the
        /// authorisation list and goods location are built and placed on the view, and the field
        /// bindings are set last.
        /// </summary>
        public void SetupPresenter(CtcArrivalViewObject viewObject)
        {
            m_ViewObject = viewObject;

            m_DestinationTraderLookupBehaviour.SetViewObject(viewObject);
            m_CustomsOfficeOfDestinationLookupBehaviour.SetViewObject(viewObject);

            // The list receives both the entity's authorisations and the view object's wrapped
            // collection, so edits reach both; it accepts at most nine authorisation records.
            m_AuthorisationListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Authorisations",
                    EntityFriendlyName = "Authorisation record",
                    GridBuilderName = GridBuilderNames.CtcArrivalAuthorisationGridBuilderName,
                    ViewObject = viewObject,
                    MaximumNumberOfItems = 9,
                    Tag = "Authorisation",
                    ModuleName = Resources.ModuleName
                },
                viewObject.WrappedEntity.Authorisations,
                viewObject.Authorisations);
            View.SetAuthorisationGrid(m_AuthorisationListPresenter.View);

            m_GoodsLocationPresenter.SetViewObject(viewObject.GoodsLocation);
            View.SetCtcGoodsLocationControl(m_GoodsLocationPresenter.View);

            View.SetBindingSource(viewObject);
        }

        public void ToggleArrivalDateReadOnly(bool isReadOnly)
        {
            View.ToggleArrivalDateTimeReadOnly(isReadOnly);
        }

        /// <summary>
        /// The view is closed first, then the authorisation list and the goods location presenter;
        /// the null checks let this run even if a collaborator was never created.
        /// </summary>
        public void TearDown()
        {
            View.HostClosed();
            m_AuthorisationListPresenter?.TearDown();
            m_GoodsLocationPresenter?.HostClosed();
        }

        /// <summary>
        /// The command argument is ignored. Nothing happens before SetupPresenter or while no
        /// destination trader is chosen; otherwise an OpenAccountByIdEvent is published with an
        /// account identifier built from the trader's id.
        /// </summary>
        private void OpenTraderAtDestinationAccountCommandHandler(object obj)
        {
            if (m_ViewObject?.DestinationTraderId == null)
                return;

            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.DestinationTraderId.Value));
        }
    }
}
