/*
 * Presents and edits a single air waybill inside a WinForms host: the constructor wires the
 * commands, hosts the MVVM view, attaches field validation rules to the view model and subscribes
 * to deletion events. Open records which related entity and waybill type to load, and
 * RetryCommandHandler fetches the header on a background worker and loads it into the view model.
 * The save, print, PDF, barcode and security-declaration commands all go through DoSave, which
 * passes the view model's data to m_AirWaybillHeader, validates it, sends it to the transportation
 * service and may offer to send an updated FWB message. Most commands end by publishing
 * CloseViewEvent, and the m_Deleting and m_AirWaybillSaved flags stop HostClosing from asking to
 * save a second time.
 */
using System;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View;
using CYRETIX.Sequoia.Client.Export.AirwayBill.UiValidationRules;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Events;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.Wpf.ToolTipValidation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Microsoft.Practices.Composite.Events;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill
{
    public class AirwayBillPresenter : IAirwayBillPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Logger

        /// <summary>
        /// One logger is shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Instance Variables

        /// <summary>
        /// The hosted MVVM view; its ViewModel holds the editable AwbHeader model that every
        /// validation rule, save and load in this class works on.
        /// </summary>
        private readonly IAirwayBillMvvmView m_ViewToHost;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// The domain header being edited; it is null until RetryCommandHandler fetches one or
        /// DoSave creates a new one, and DoSave, deletion, the deleted-event check and
        /// GetAirWaybillReference all read it.
        /// </summary>
        private IAirWaybillHeader m_AirWaybillHeader;
        /// <summary>
        /// Set true while a delete is in progress or has succeeded, so that HostClosing does not
        /// offer to save a waybill that is being removed; the delete handler resets it on failure.
        /// </summary>
        private bool m_Deleting;
        private readonly ITransportationServiceClient m_TransportationService;
        /// <summary>
        /// Kept so the deleted-event subscription can be removed on delete and on HostClosed, and
        /// replaced if a delete fails.
        /// </summary>
        private SubscriptionToken m_AirWaybillDeletedEventSubscriptionToken;
        /// <summary>
        /// Set by Open; it is the key used to fetch the waybill, the parent of the identifier sent
        /// for printing and PDF generation, and the payload of the barcode and security-declaration
        /// events.
        /// </summary>
        private IEntityIdentifier m_RelatedEntityIdentifier;
        /// <summary>
        /// Set by Open; chooses which fetch method RetryCommandHandler calls and which barcode
        /// label type is requested.
        /// </summary>
        private AirWaybillType m_AirWaybillType;
        /// <summary>
        /// Set true after a successful server save so that HostClosing skips its save prompt from
        /// then on.
        /// </summary>
        private bool m_AirWaybillSaved;
        private IAirwayBillLookupController m_AirwayBillLookupController;

        #endregion

        #region Public Properties

        public IAirwayBillWinformsHostingView View { get; private set; }
        public ICommand ShowFwbDetailCommand { get; private set; }
        /// <summary>
        /// These command properties have public setters, but SetupCommands assigns all of them
        /// during construction.
        /// </summary>
        public ICommand DeleteCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand PrintCommand { get; set; }
        public ICommand GeneratePdfCommand { get; set; }
        public ICommand OpenBarcodeLabelCommand { get; set; }
        public ICommand OpenConsignmentSecurityDeclarationCommand { get; set; }
        public ICommand RetryCommand { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The order of the steps matters: the injected services are stored first because
        /// SetupCommands, AttachValidationRules and the lookup controller hook-up all read these
        /// fields, and the view is hosted before the rules and events are attached.
        /// </summary>
        public AirwayBillPresenter(IAirwayBillWinformsHostingView view, IAirwayBillMvvmView viewToHost,
                                   IDomainEntitiesProvider domainEntitiesProvider,
                                   IDelegateCommandFactory delegateCommandFactory,
                                   ISequoiaEntityLookupService lookupService,
                                   IAirwayBillLookupController airwayBillLookupController,
                                   IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory,
                                   IEventAggregator eventAggregator, IValidationDialogService validationDialogService)
        {
            m_ViewToHost = viewToHost;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;

            // The transportation client is taken from the factory once and reused by every fetch,
            // save, print, PDF, delete and FWB send in this presenter.
            m_TransportationService = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
            m_AirwayBillLookupController = airwayBillLookupController;

            View = view;

            SetupCommands(delegateCommandFactory);

            View.HostControl(m_ViewToHost, this);

            AttachValidationRules();

            BindToEvents();

            m_AirwayBillLookupController.HookUpToAirWayBillViewModel(m_ViewToHost.ViewModel);
        }

        private void BindToEvents()
        {
            // The token is stored so DeleteCommandHandler and HostClosed can unsubscribe this
            // exact handler later.
            m_AirWaybillDeletedEventSubscriptionToken =
                m_EventAggregator.GetEvent<AirWaybillDeletedEvent>().Subscribe(AirWaybillDeletedEventHandler);
        }

        /// <summary>
        /// Compares by Id only; while no header has been loaded or created, every deletion event is
        /// ignored.
        /// </summary>
        private void AirWaybillDeletedEventHandler(IEntityIdentifier airWaybillIdentifier)
        {
            // Close the view if it has been deleted.
            if (m_AirWaybillHeader != null && m_AirWaybillHeader.Id == airWaybillIdentifier.Id)
            {
                // Publishing the view itself lets whoever hosts it find and close this particular
                // editor.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// Hooks up the dimension text box formatters.
        /// Cannot be done there and then because there is no AwbHeader available at that point so we have to do
        /// it once the Awb header is fetched from the database.
        /// </summary>
        /// <param name="parentIdentifier"></param>
        public void HookUpDimensionFormatter(IEntityIdentifier parentIdentifier)
        {
            // Delegates to the lookup controller, which was already hooked to the view model in
            // the constructor.
            m_AirwayBillLookupController.HookUpDimensionFormatter(parentIdentifier);
        }

        private void AttachValidationRules()
        {
            // Rules are attached to the sub-models of the view model's AwbHeader; the lookup-based
            // rules receive m_LookupService, so that field must be set before this method runs.
            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new Box12MustBeValidCurrencyRule(m_LookupService));

            // The three zero-value rules also receive the whole AwbHeader model, so each can read
            // header-level state besides the one RoutingInformation property it is attached to.
            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new RoutingInformationValueCannotBeZeroIfSendFwbIsTrueRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.ValueForCarriage), m_ViewToHost.ViewModel.AwbHeader));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new RoutingInformationValueCannotBeZeroIfSendFwbIsTrueRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.ValueForCustoms), m_ViewToHost.ViewModel.AwbHeader));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new RoutingInformationValueCannotBeZeroIfSendFwbIsTrueRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.AmountOfInsurance), m_ViewToHost.ViewModel.AwbHeader));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new MustBeValidUnlocationIataPortRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstDestinationPort), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new MustBeValidUnlocationIataPortRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new MustBeValidUnlocationIataPortRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationPort), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new MustBeValidAirCarrierCodeRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstCarrier), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new MustBeValidAirCarrierCodeRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationCarrier), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new MustBeValidAirCarrierCodeRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationCarrier), m_LookupService));

            // Each carrier and port pair is registered in both directions, once with each field as
            // the first argument, and the last argument is the resource text naming the second
            // field.
            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationCarrier), Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort), Resources.FirstOnwardDestinationPort));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort), Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationCarrier), Resources.FirstOnwardDestinationCarrier));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationCarrier), Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationPort), Resources.SecondOnwardDestinationPort));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationPort), Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationCarrier), Resources.SecondOnwardDestinationCarrier));

            // These two registrations link SecondOnwardDestinationPort to
            // FirstOnwardDestinationPort and FirstOnwardDestinationPort to FirstDestinationPort,
            // so the ports form a chain in route order.
            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort), Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstDestinationPort), Resources.FirstDestinationPort));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.SecondOnwardDestinationPort), Utilities.GetMemberName<RoutingInformationModel>(x => x.FirstOnwardDestinationPort), Resources.FirstOnwardDestinationPort));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FlightDate), Utilities.GetMemberName<RoutingInformationModel>(x => x.RequestedFlight), Resources.RequestedFlight));

            // The pattern wants two letters or digits, three digits, an optional digit, an
            // optional capital letter, a slash and two digits; for example "AB123/05" and
            // "AB1234C/05" match, while "ab123/05" does not because only capitals are accepted.
            // Failures are warnings.
            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new ValueMustMatchRegularExpressionRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.FlightDate), @"^[A-Z0-9]{2}[0-9]{3}[0-9]?[A-Z]?\/{1}[0-9]{2}$", Resources.FlightDateShouldBeValidRuleMessage, ValidationSeverity.Warning));

            m_ViewToHost.ViewModel.AwbHeader.RoutingInformation.AddValidationRule(new ValueMustMatchRegularExpressionRule(Utilities.GetMemberName<RoutingInformationModel>(x => x.RequestedFlight), @"^[A-Z0-9]{2}[0-9]{3}[0-9]?[A-Z]?\/{1}[0-9]{2}$", Resources.FlightDateShouldBeValidRuleMessage, ValidationSeverity.Warning));

            // The same rule is attached to both the prepaid and the collect valuation charge, and
            // each copy is given the header model.
            m_ViewToHost.ViewModel.AwbHeader.Charges.AddValidationRule(new Box25ShouldOnlyBePopulatedIfBox16IsGreaterThanZeroRule(Utilities.GetMemberName<ChargesModel>(x => x.PrepaidValuationCharge), m_ViewToHost.ViewModel.AwbHeader));

            m_ViewToHost.ViewModel.AwbHeader.Charges.AddValidationRule(new Box25ShouldOnlyBePopulatedIfBox16IsGreaterThanZeroRule(Utilities.GetMemberName<ChargesModel>(x => x.CollectValuationCharge), m_ViewToHost.ViewModel.AwbHeader));

            // Accepts seven digits, optionally followed by a slash and four more digits, so
            // "1234567" and "1234567/1234" match but "123456" does not; a mismatch is only a
            // warning.
            m_ViewToHost.ViewModel.AwbHeader.AddValidationRule(new ValueMustMatchRegularExpressionRule(Utilities.GetMemberName<AwbHeaderModel>(x => x.AgentIataCode), @"^[0-9]{7}$|^[0-9]{7}\/[0-9]{4}$", Resources.IataCodeMustBeValidFormatRuleMessage, ValidationSeverity.Warning));

            // Nine separate rule instances are created, one for each of SpecialHandlingCode1 to
            // SpecialHandlingCode9, so every slot is checked against the lookup service on its
            // own.
            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode1), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode2), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode3), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode4), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode5), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode6), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode7), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode8), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SpecialHandlingCodes.AddValidationRule(new MustBeValidSpecialHandlingCodeRule(Utilities.GetMemberName<SpecialHandlingCodesModel>(x => x.SpecialHandlingCode9), m_LookupService));

            m_ViewToHost.ViewModel.AwbHeader.SignatureDetails.AddValidationRule(new SignatureDateMustBeValidDateTimeRule(Utilities.GetMemberName<SignatureModel>(x => x.Date)));

            // Other charges only get rules for the items present at this point; unlike the rating
            // lines, no handler is attached here for other-charge items added later.
            foreach (OtherChargeModel otherChargeModel in m_ViewToHost.ViewModel.AwbHeader.Charges.OtherCharges)
            {
                AttachValidationRulesToOtherCharges(otherChargeModel, m_ViewToHost.ViewModel.AwbHeader);
            }

            // Rating lines that already exist get their rules here, and lines added afterwards get
            // them through the CollectionChanged handler attached below.
            foreach (RatingLineModel ratingLineModel in m_ViewToHost.ViewModel.AwbHeader.RatingDetail.RatingLines)
            {
                AttachValidationRulesToRatingLine(ratingLineModel);
            }

            m_ViewToHost.ViewModel.AwbHeader.RatingDetail.InternalRatingLines.CollectionChanged +=
                OnRatingLinesCollectionChanged;
        }

        /// <summary>
        /// NewItems is filled for both Add and Replace actions, so a line that replaces another
        /// also gets the full rule set; Remove and Reset give null NewItems and are skipped.
        /// </summary>
        private void OnRatingLinesCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only concerned with added item to the rating lines collection.
            // Remove and clear do not require validation rules to be added.
            if (e.NewItems != null)
            {
                // Add the validation rules to the new rating line item.
                foreach (RatingLineModel item in e.NewItems)
                {
                    AttachValidationRulesToRatingLine(item);
                }
            }
        }

        /// <summary>
        /// Each other-charge line gets three rules; the header model is passed in so the amount
        /// rule can check header-level state.
        /// </summary>
        private void AttachValidationRulesToOtherCharges(OtherChargeModel otherChargeModel, AwbHeaderModel awbHeaderModel)
        {
            otherChargeModel.AddValidationRule(new MustBeValidOtherChargeCode(Utilities.GetMemberName<OtherChargeModel>(x => x.Iata), m_LookupService));

            // The Iata field is tied to the Due field, and the member name of Due is also used as
            // the text that names it.
            otherChargeModel.AddValidationRule(new CanOnlyBePopulatedWhenOtherFieldCompletedRule(Utilities.GetMemberName<OtherChargeModel>(x => x.Iata), Utilities.GetMemberName<OtherChargeModel>(x => x.Due), Utilities.GetMemberName<OtherChargeModel>(x => x.Due)));

            otherChargeModel.AddValidationRule(new OtherChargeAmountCannotBeZeroWhenAirWaybillIsMasterAndSendFwbIsTrueRule(Utilities.GetMemberName<OtherChargeModel>(x => x.Amount), awbHeaderModel));
        }

        /// <summary>
        /// Thirteen rules are attached to every line; the rules that take the AwbHeader can check
        /// the line's position among the header's rating lines.
        /// </summary>
        private void AttachValidationRulesToRatingLine(RatingLineModel ratingLine)
        {
            ratingLine.AddValidationRule(new FirstRatingLineMustBeNumericRule(m_ViewToHost.ViewModel.AwbHeader));

            ratingLine.AddValidationRule(new RatingLineMustBeThreeAlphaIfNotNumericRule(m_ViewToHost.ViewModel.AwbHeader));

            ratingLine.AddValidationRule(new NullableDecimalValueCannotBeZeroIfEnteredRule(Utilities.GetMemberName<RatingLineModel>(x => x.GrossWeight)));

            ratingLine.AddValidationRule(new NullableDecimalValueCannotBeZeroIfEnteredRule(Utilities.GetMemberName<RatingLineModel>(x => x.ChargableWeight)));

            ratingLine.AddValidationRule(new NullableDecimalValueCannotBeZeroIfEnteredRule(Utilities.GetMemberName<RatingLineModel>(x => x.RatePerKilo)));

            ratingLine.AddValidationRule(new NullableDecimalValueCannotBeZeroIfEnteredRule(Utilities.GetMemberName<RatingLineModel>(x => x.Charge)));

            // Commodity passes if it has 4 to 7 digits ("1234"), one digit followed by up to two
            // capitals ("1" or "1AB"), or one capital followed by one to three digits ("N12"); any
            // other value gives a warning.
            ratingLine.AddValidationRule(new ValueMustMatchRegularExpressionRule(Utilities.GetMemberName<RatingLineModel>(x => x.Commodity), "^[0-9]{4,7}$|^[0-9]{1}[A-Z]{0,2}$|^[A-Z]{1}[0-9]{1,3}$", Resources.CommodityMustBeValidFormatRuleMessage, ValidationSeverity.Warning));

            ratingLine.AddValidationRule(new RatingLineShouldContainNegativeRatePerKiloIfClassCodeIsYRule());

            ratingLine.AddValidationRule(new RatingLineChargableWeightCannotBeLessThanGrossWeightRule());

            ratingLine.AddValidationRule(new RatingLinePiecesCannotBeZeroRule());

            ratingLine.AddValidationRule(new RatingLineRatePerKiloMustNotBeANegativeValueOnFirstRatingLine(m_ViewToHost.ViewModel.AwbHeader));

            ratingLine.AddValidationRule(new RatingLineGrossWeightMustNotBeNetativeValueRule());

            ratingLine.AddValidationRule(new RatingLineChargableRateMustNotBeNegativeValueRule());

            ratingLine.AddValidationRule(new RateLineChargeMustNotBeNegativeValueOnFirstRatingLineRules(m_ViewToHost.ViewModel.AwbHeader));
        }

        private void SetupCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // ShowFwbDetailCommand is the only command with a typed parameter; the rest take an
            // object they ignore.
            ShowFwbDetailCommand = delegateCommandFactory.CreateDelegateCommand<ShowFwbType>(ShowFwbCommandHandler);

            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);

            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);

            PrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);

            GeneratePdfCommand = delegateCommandFactory.CreateDelegateCommand<object>(GeneratePdfCommandHandler);

            OpenBarcodeLabelCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenBarcodeLabelCommandHandler);

            // Only this command passes an extra action string to the factory.
            OpenConsignmentSecurityDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenConsignmentSecurityDeclarationCommandHandler, "action://export/createCsd");
        }

        /// <summary>
        /// Handles the OpenConsignmentSecurityDeclaration command.
        /// </summary>
        /// <param name="obj"></param>
        private void OpenConsignmentSecurityDeclarationCommandHandler(object obj)
        {
            // Saving without send validation comes first; if it fails, the event is not raised and
            // the view stays open for correction.
            if (!DoSave(false))
            {
                return;
            }

            // Raise an event that will be picked up by other projects.
            m_EventAggregator.GetEvent<OpenConsignmentSecurityDeclarationEvent>().Publish(m_RelatedEntityIdentifier);

            // Close this view.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Handles the OpenBarcodeLabel command.
        /// </summary>
        private void OpenBarcodeLabelCommandHandler(object obj)
        {
            // Save the current AWB
            if (!DoSave(false))
            {
                // A failed save stops here, so no label is requested and the editor is not closed.
                return;
            }

            // Call the barcode label printing logic
            BarcodeLabelType labelType = m_AirWaybillType == AirWaybillType.Master
                                             ? BarcodeLabelType.MasterAirWaybill
                                             : BarcodeLabelType.HouseAirWaybill;

            // Master waybills map to the master label type, while House and MasterHouse both get
            // the house label type.
            m_EventAggregator.GetEvent<OpenBarCodeLabelTypeEvent>().Publish(new OpenBarCodeLabelRequest
                                                                                {
                                                                                    BarcodeLabelType = labelType,
                                                                                    EntityIdentifier = m_RelatedEntityIdentifier
                                                                                });

            // Close the AWB
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Handles the Print Command.
        /// </summary>
        private void PrintCommandHandler(object obj)
        {
            // Save the current AWB
            if (!DoSave(true))
            {
                // Printing calls DoSave with true, so send-level rules are checked as well as save
                // rules, but only when the view model is dirty.
                return;
            }

            // The service receives a new identifier built from the waybill type and the related
            // entity rather than the header entity itself.
            IAirWaybillIdentifier airWaybillIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillIdentifier>();
            airWaybillIdentifier.AirWaybillType = m_AirWaybillType;
            airWaybillIdentifier.Parent = m_RelatedEntityIdentifier;

            try
            {
                // Pass the identifier to the service layer.
                m_TransportationService.PrintAirWaybill(airWaybillIdentifier);

                // The confirmation is shown only if PrintAirWaybill returned without throwing.
                m_MessageBoxService.Alert(Resources.AirWaybill, Resources.AirWaybillReportPrintedConfirmationMessage, null);
            }
            catch (FaultException<AirWaybillValidationFault> validationFault)
            {
                // Each message in the fault becomes one FailedValidationResult so the validation
                // dialog lists them all.
                m_ValidationDialogService.CheckAndNotify(validationFault.Detail.ValidationErrors.Select(x => new FailedValidationResult
                {
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.ValidationFault
                }).ToList());
            }
            catch (FaultException<MessagingBadgeNotConfiguredFault> messagingBadgeNotConfiguredFault)
            {
                // A messaging-badge fault is reported with the caption and message texts used for
                // a failed FWB send, plus the detail text from the fault.
                m_MessageBoxService.Alert(Resources.SendFwbMessageFailedCaption,
                                          Resources.SendFwbMessageFailedMessage,
                                          messagingBadgeNotConfiguredFault.Detail.Message, DialogIcon.Warning);
            }
            finally
            {
                // The view closes after success and after either caught fault; for any other
                // exception it is still closed before the exception propagates.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// Handles the GeneratePdf command.
        /// </summary>
        private void GeneratePdfCommandHandler(object obj)
        {
            // Save the current AWB
            if (!DoSave(true))
            {
                // Same flow as printing: a save with send validation, then the service call, then
                // the view is closed in every case.
                return;
            }

            IAirWaybillIdentifier airWaybillIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillIdentifier>();
            airWaybillIdentifier.AirWaybillType = m_AirWaybillType;
            airWaybillIdentifier.Parent = m_RelatedEntityIdentifier;

            try
            {
                // Pass the identifier to the service layer.
                m_TransportationService.GenerateAirWaybill(airWaybillIdentifier);
                // The confirmation is shown only if GenerateAirWaybill returned without throwing.
                m_MessageBoxService.Alert(Resources.AirWaybill, Resources.AirWaybillPdfGeneratedConfirmationMessage, null);
            }
            catch (FaultException<AirWaybillValidationFault> validationFault)
            {
                m_ValidationDialogService.CheckAndNotify(validationFault.Detail.ValidationErrors.Select(x => new FailedValidationResult
                {
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.ValidationFault
                }).ToList());
            }
            catch (FaultException<MessagingBadgeNotConfiguredFault> messagingBadgeNotConfiguredFault)
            {
                m_MessageBoxService.Alert(Resources.SendFwbMessageFailedCaption,
                                          Resources.SendFwbMessageFailedMessage,
                                          messagingBadgeNotConfiguredFault.Detail.Message, DialogIcon.Warning);
            }
            finally
            {
                // As with printing, the editor closes whether the PDF was generated or a fault was
                // reported.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        private void SaveCommandHandler(object obj)
        {
            // On a failed save the view stays open so the user can correct the errors shown.
            if (DoSave(false))
            {
                // Close the editor.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// Returns true when there is nothing to save or when the server save succeeds, and false
        /// when local validation or the server's validation fault rejects the waybill; any other
        /// exception from the service is not caught here.
        /// </summary>
        private bool DoSave(bool isCalledWhenPrinting)
        {
            // A clean view model counts as saved without contacting the server, so neither
            // validation pass runs in that case, even when printing.
            if (!m_ViewToHost.ViewModel.IsDirty)
            {
                return true;
            }

            if (m_AirWaybillHeader == null)
            {
                // A waybill opened without an existing header gets a new entity here, which the
                // following steps fill and send.
                m_AirWaybillHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillHeader>();
            }

            // The view model is handed the header before validation runs, because
            // ValidateAirWaybill checks m_AirWaybillHeader and not the view model.
            m_ViewToHost.ViewModel.Save(m_AirWaybillHeader, m_DomainEntitiesProvider, m_LookupService);

            if (!ValidateAirWaybill(isCalledWhenPrinting))
            {
                return false;
            }

            try
            {
                IAirWaybillHeader savedAirWaybill = m_TransportationService.SaveAirWaybill(m_AirWaybillHeader);

                // The FWB prompt appears only when the saved header's FwbStatus is present and its
                // Id equals this fixed GUID; a null status skips the check.
                if (savedAirWaybill.FwbStatus != null && savedAirWaybill.FwbStatus.Id == new Guid("D18DC4F1-FEFD-4498-AACA-EF61A9389386"))
                {
                    PromptAndSendUpdatedFwbMessage(savedAirWaybill);
                }
                // This flag is set only after the service call and the optional FWB prompt have
                // completed, and from then on HostClosing will not prompt again.
                m_AirWaybillSaved = true;
                return true;
            }
            catch (FaultException<AirWaybillValidationFault> validationFault)
            {
                m_ValidationDialogService.CheckAndNotify(validationFault.Detail.ValidationErrors.Select(x => new FailedValidationResult
                                                                                              {
                                                                                                  ErrorMessage = x,
                                                                                                  ErrorType = FailedValidationType.ValidationFault
                                                                                              }).ToList());
                return false;
            }
        }

        /// <summary>
        /// The updated FWB message is sent only when the user answers Yes; any other answer sends
        /// nothing.
        /// </summary>
        private void PromptAndSendUpdatedFwbMessage(IAirWaybillHeader airWaybillHeader)
        {
            if (m_MessageBoxService.PromptQuestion(Resources.AirwayBillPresenterPromptSendUpdatedFwbMessageTitle,
                                                   Resources.AirwayBillPresenterPromptSendUpdatedFwbMessageQuestion,
                                                   Resources.AirwayBillPresenterPromptSendUpdatedFwbMessageDescription) ==
                PromptQuestionResult.Yes)
            {
                m_TransportationService.SendFwbMessage(airWaybillHeader);
            }
        }

        /// <summary>
        /// Save rules always run, and send rules are added only when validateSend is true, which is
        /// the case for printing and PDF generation.
        /// </summary>
        private bool ValidateAirWaybill(bool validateSend)
        {
            ValidationContext validationContext = new ValidationContext
                                                              {
                                                                  ValidationLevel = ValidationLevel.AllRules,
                                                                  ValidationMode = ValidationMode.All,
                                                                  ValidationType = ValidationType.Save
                                                              };

            // Only the message texts are kept, so two failures with the same text count as one
            // once Distinct is applied below.
            IList<string> errorsToReport =
                m_AirWaybillHeader.Validate(validationContext).Select(x => x.ErrorMessage).ToList();

            if (validateSend)
            {
                validationContext = new ValidationContext
                                        {
                                            ValidationLevel = ValidationLevel.AllRules,
                                            ValidationMode = ValidationMode.All,
                                            ValidationType = ValidationType.Send
                                        };

                IList<string> sendValidationErrorsToReport =
                    m_AirWaybillHeader.Validate(validationContext).Select(x => x.ErrorMessage).ToList();

                // Merges both lists and removes duplicate texts while keeping first-seen order;
                // for example save errors ["A","B"] and send errors ["B","C"] give ["A","B","C"].
                errorsToReport = errorsToReport.Concat(sendValidationErrorsToReport).Distinct().ToList();
            }

            // An empty list means the waybill passed, and no dialog is shown.
            if (errorsToReport.Any())
            {
                m_ValidationDialogService.CheckAndNotify(errorsToReport.Select(x => new FailedValidationResult
                                                                                        {
                                                                                            ErrorMessage = x,
                                                                                            ErrorType = FailedValidationType.ValidationFault
                                                                                        }).ToList());
                return false;
            }

            return true;
        }

        private void DeleteCommandHandler(object obj)
        {
            // The prompt shows the reference built by GetAirWaybillReference, and any answer other
            // than Yes leaves the waybill untouched.
            if (m_MessageBoxService.PromptDelete(GetAirWaybillReference()) != PromptDeleteResult.Yes)
                return;

            try
            {
                // Set before the service call so HostClosing skips its save prompt when the view
                // is closed below.
                m_Deleting = true;

                // Unsubscribing first means AirWaybillDeletedEventHandler cannot publish a second
                // CloseViewEvent for this view if a deletion event for this id arrives; the catch
                // block subscribes again if the delete fails.
                m_EventAggregator.GetEvent<AirWaybillDeletedEvent>().Unsubscribe(m_AirWaybillDeletedEventSubscriptionToken);

                // The service is given an identifier derived from the current header entity, not
                // the entity itself.
                m_TransportationService.DeleteAirWaybill(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_AirWaybillHeader));

                // Close the editor.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (Exception ex)
            {
                // Any exception, from the unsubscribe, the service call or the close event,
                // restores the flag, logs the error, warns the user and restores the deletion
                // subscription, so the editor stays usable.
                m_Deleting = false;

                Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete the collection note.").Exception(ex));

                m_MessageBoxService.Alert(Resources.AirwayBillPresenterDeleteCaption, Resources.AirwayBillPresenterDeleteInstruction, Resources.AirwayBillPresenterDeleteMessageText, DialogIcon.Warning);

                m_AirWaybillDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<AirWaybillDeletedEvent>().Subscribe(AirWaybillDeletedEventHandler);
            }
        }

        /// <summary>
        /// Joins prefix, master and house number with hyphens, skipping empty parts: prefix "123",
        /// master "45678901", house "H1" gives "123-45678901-H1", and with an empty prefix and
        /// master "M1" it gives "M1-H1".
        /// </summary>
        private string GetAirWaybillReference()
        {
            StringBuilder reference = new StringBuilder();
            reference.Append(m_AirWaybillHeader.AirWaybillPrefix);

            // When nothing has been appended yet, the master number is added with no hyphen;
            // otherwise a hyphen is added only in front of a non-empty master number.
            reference.Append(reference.Length > 0
                                 ? string.Format("{0}",
                                                 (!string.IsNullOrEmpty(m_AirWaybillHeader.AirWaybillMaster))
                                                     ? string.Format("-{0}", m_AirWaybillHeader.AirWaybillMaster)
                                                     : string.Empty)
                                 : m_AirWaybillHeader.AirWaybillMaster);

            // The house number follows the same rule, so a reference never begins with a hyphen.
            reference.Append(reference.Length > 0
                                 ? string.Format("{0}",
                                                 (!string.IsNullOrEmpty(m_AirWaybillHeader.AirWaybillHouse))
                                                     ? string.Format("-{0}", m_AirWaybillHeader.AirWaybillHouse)
                                                     : string.Empty)
                                 : m_AirWaybillHeader.AirWaybillHouse);
            return reference.ToString();
        }

        private void RetryCommandHandler(object obj)
        {
            // The view stays busy until the completion callback clears the flag on either the
            // success or the error path.
            View.IsBusy = true;

            new WrappedBackgroundWorkerProvider().GetBackgroundWorker((object sender, DoWorkEventArgs args) =>
                {
                    // The type and related identifier set by Open decide which service call runs,
                    // so Open must be called before this command; an unrecognised type throws.
                    switch (m_AirWaybillType)
                    {
                        case AirWaybillType.Master:
                            // The fetched header is stored in the field here as well as returned,
                            // so later saves, deletes and deletion events work on this instance.
                            m_AirWaybillHeader = m_TransportationService.GetMasterAirWaybill(m_RelatedEntityIdentifier);
                            break;
                        case AirWaybillType.House:
                            m_AirWaybillHeader = m_TransportationService.GetHouseAirWaybill(m_RelatedEntityIdentifier);
                            break;
                        case AirWaybillType.MasterHouse:
                            m_AirWaybillHeader = m_TransportationService.GetMasterHouseAirWaybill(m_RelatedEntityIdentifier);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("m_AirWaybillType");
                    }

                    args.Result = m_AirWaybillHeader;
                },
                (object sender, RunWorkerCompletedEventArgs args) =>
                {
                    // A non-null Error is treated as a failed fetch: the view is switched to its
                    // error state with a fixed activity name, message and error code, and nothing
                    // is loaded.
                    if (args.Error != null)
                    {
                        View.ActivityName = Resources.AirWaybillPresenterFetchAirWaybillActivityName;
                        View.ErrorMessage = Resources.AirWaybillPresenterFetchAirWaybillErrorMessage;
                        View.ErrorCode = ErrorCodes.AirWayBillFetchError;
                        View.IsBusy = false;
                        View.IsError = true;

                        // The log records the entity type and id of the related entity that the
                        // fetch was made for.
                        Logger.Error(x => x.Message("Failed to retreive AirWaybill related to {0} with ID: [{1}]", m_RelatedEntityIdentifier.EntityType, m_RelatedEntityIdentifier.Id).Exception(args.Error));

                        return;
                    }

                    // Load the awb.
                    IAirWaybillHeader airWaybillHeader = args.Result as IAirWaybillHeader;

                    // The result is cast with as, so the view model receives null if the result is
                    // not an IAirWaybillHeader.
                    m_ViewToHost.ViewModel.Load(airWaybillHeader);

                    View.IsBusy = false;
                }).RunWorkerAsync();
        }

        /// <summary>
        /// View Fwb data.
        /// </summary>
        /// <param name="typeOfFwbDataToShow"></param>
        private void ShowFwbCommandHandler(ShowFwbType typeOfFwbDataToShow)
        {
            // The command parameter is passed unchanged to the view model's own
            // ShowFwbDataCommand.
            m_ViewToHost.ViewModel.Commands.ShowFwbDataCommand.Execute(typeOfFwbDataToShow);
        }

        /// <summary>
        /// Only Master waybills may have SendFwbMessage set to the requested value; for every other
        /// type the user is alerted and the flag is forced to false, even when send is false.
        /// </summary>
        public void UpdateSendFwbStatus(bool send)
        {
            if (m_ViewToHost.ViewModel.AwbHeader.AirWaybillType == AirWaybillType.Master)
            {
                m_ViewToHost.ViewModel.AwbHeader.SendFwbMessage = send;
            }
            else
            {
                // Prompt the user that this should only happen for masters.
                m_MessageBoxService.Alert(Resources.FwbStatusCaption, Resources.FwbStatusMessage, Resources.FwbStatusInformation);
                m_ViewToHost.ViewModel.AwbHeader.SendFwbMessage = false;
            }
        }

        #endregion

        #region IAirwayBillPresenter Members

        /// <summary>
        /// Open loads nothing; it only stores the two values that RetryCommandHandler reads when it
        /// fetches the waybill.
        /// </summary>
        public void Open(IEntityIdentifier entityIdentifier, AirWaybillType airWaybillType)
        {
            m_RelatedEntityIdentifier = entityIdentifier;
            m_AirWaybillType = airWaybillType;
        }

        #endregion

        #region HostClosed Implmentation

        public void HostClosed()
        {
            // The token is checked for null before unsubscribing so that a missing subscription
            // does not reach Unsubscribe.
            if (m_AirWaybillDeletedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<AirWaybillDeletedEvent>().Unsubscribe(m_AirWaybillDeletedEventSubscriptionToken);
            }
        }

        #endregion

        #region HostClosing Implementation

        /// <summary>
        /// Prompts the user to save unsaved changes before closing.
        /// </summary>
        /// <param name="cancel"></param>
        public void HostClosing(ref bool cancel)
        {
            // If the AWB has been deleted or saved, then do nothing
            if (m_Deleting || m_AirWaybillSaved)
            {
                return;
            }

            // Only prompt if changes have been made.
            if (m_ViewToHost.ViewModel.IsDirty)
            {
                // Yes tries a save without send validation and cancels the close if that save
                // fails, Cancel always cancels, and any other answer falls through.
                switch (m_MessageBoxService.PromptSave("AirWaybill"))
                {
                    case PromptSaveResult.Yes:
                        cancel = !DoSave(false);
                        break;

                    case PromptSaveResult.Cancel:
                        cancel = true;
                        break;
                }
            }
        }
        #endregion
    }
}
