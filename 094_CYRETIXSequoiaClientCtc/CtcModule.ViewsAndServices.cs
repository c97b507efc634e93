/*
 * Registers with the Unity container the client-side types the CTC module builds at run time:
 * service clients, find screens, the movement, declaration, arrival and unloading remarks editors,
 * their grids, sanitisers, message viewers, validation and templates. The message information
 * provider factory and the two validation controllers are held as one instance per container.
 * Every other mapping uses Unity's default lifetime, so each resolve creates a new object. Many
 * classes share one interface, such as ISequoiaEntityGridBuilder, ICtcMessageDetailPresenter or
 * the sanitiser interfaces, and are told apart only by their registration name, so the string or
 * constant used here is the key that resolving code must pass. Grids follow a repeated pattern of
 * a named builder plus presenter and view mappings closed over one view-object type. Besides the
 * credential service, nothing is resolved here.
 */
using System.Collections.Generic;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory.DeclarationSanitisers;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Header;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Items;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeletionDialog;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor;
using CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor;
using CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.Managers.NctsFallbackProfileManager;
using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
using CYRETIX.Sequoia.Client.Ctc.Managers.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.Managers.SecurityIndicator;
using CYRETIX.Sequoia.Client.Ctc.Managers.PotentialGuaranteeAmount;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders;
using CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Items;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Validation;
using CYRETIX.Sequoia.Client.Ctc.Validation.Dialog;
using CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog;
using CYRETIX.Sequoia.Client.Ctc.TemplateManagers;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Header;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Sanitisers;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories.UnloadingRemarksSanitisers;
using CYRETIX.Sequoia.Client.Ctc.SetTransitStatus;
using CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.UnloadingInformationView;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.CreateArrivalFromTemplate;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.CreateDeclarationFromTemplate;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor;
using CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor;
using CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport;
using CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog;
using CYRETIX.Sequoia.Client.Infrastructure.FindEntities;
using CYRETIX.Sequoia.Client.Infrastructure.ReusableErrorDialog;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message009;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcDeclarationTask;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcArrivalTask;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcUnloadingRemarksTask;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ctc.GridBuilders;
using CYRETIX.Sequoia.Client.Ctc.FindArrivalTemplate;
using CYRETIX.Sequoia.Client.Ctc.FindDeclarationTemplate;
using CYRETIX.Sequoia.Client.Ctc.FindTransitMovement;
using CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation;
using CYRETIX.Sequoia.Client.Ctc.LookupManagement;
using CYRETIX.Sequoia.Client.Ctc.DeclarationInitialiser;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.DeclarationReplicator;
using CYRETIX.Sequoia.Server.Client.CtcBuilderService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.FindEntities;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Operator;
using CYRETIX.Sequoia.Controls.WinForms.ReusableErrorDialog;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message055;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message056;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message057;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message060;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message043;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message025;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message182;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message035;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message051;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Managers;
using CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog.ArrivalTemplate;

namespace CYRETIX.Sequoia.Client.Ctc
{
    public partial class CtcModule : IModule
    {
        #region Private Methods

        /// <summary>
        /// Must run before anything resolves the types mapped below, because Unity cannot build an
        /// interface that has no mapping and fails the resolve. Order inside the method matters
        /// only where the same interface and name are mapped twice, since Unity keeps the later
        /// mapping.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // The only resolve in this method, so the credential service must already be
            // registered when the module starts. GetCredential is called separately for each of
            // the four clients below, at registration time, and the value it returns is stored in
            // that client's parameter dictionary.
            var credentialService = m_Container.Resolve<ICredentialService>();

            // Rather than letting Unity choose constructor arguments, the injection factory is
            // given a dictionary that pairs parameter names with values: the endpoint name, here
            // "endPointCtcServiceNetTcp", and the credential. The three clients below follow the
            // same form and differ only in contract, class and endpoint name.
            m_Container.RegisterType<ICtcServiceClient, CtcServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                        {
                            {"configurationEndPointName", "endPointCtcServiceNetTcp"},
                            {"credential", credentialService.GetCredential()}
                        }
                    )
                );

            // Each client gets its own dictionary and its own GetCredential call, so no dictionary
            // instance is shared between the four registrations.
            m_Container.RegisterType<ICtcBuilderServiceClient, CtcBuilderServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                        {
                            {"configurationEndPointName", "endPointCtcBuilderServiceNetTcp"},
                            {"credential", credentialService.GetCredential()}
                        }
                    )
                );

            // A consumer that asks for ILookupServiceClient gets a LookupServiceClient built by
            // the factory from "endPointLookupServiceNetTcp" and the stored credential, not one
            // built by Unity's default constructor choice.
            m_Container.RegisterType<ILookupServiceClient, LookupServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                        {
                            {"configurationEndPointName", "endPointLookupServiceNetTcp"},
                            {"credential", credentialService.GetCredential()}
                        }
                    )
                );

            // The NCTS client is the fourth and last; any client interface resolved before this
            // method runs finds no mapping.
            m_Container.RegisterType<INctsServiceClient, NctsServiceClient>(
                new AutoResolvingConstructorInjectionFactory(
                    new Dictionary<string, object>
                    {
                        { "configurationEndPointName", "endPointNctsServiceNetTcp" },
                        { "credential", credentialService.GetCredential() }
                    }
                    )
                );

            #region CTCMovement

            // Named mappings are not defaults: resolving ISequoiaEntityGridBuilder without a name
            // finds none of the builders in this method. The movement find builder is stored under
            // the constant FindCtcDeclarationGridBuilderName, so whatever needs
            // FindCtcMovementGridBuilder must resolve with that constant's value.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindCtcMovementGridBuilder>(
                GridBuilderNames.FindCtcDeclarationGridBuilderName);
            // Unity does not fill in IQuerySplitViewControl<T> for other type arguments from this
            // line, so each find presenter interface below gets its own closed pair.
            m_Container.RegisterType
                <IQuerySplitViewControl<IFindTransitMovementPresenter>,
            QuerySplitViewControl<IFindTransitMovementPresenter>>();

            // The status bar grid presenter and view are closed over CtcMovementFindViewObject,
            // the view-object type of the movement find grid.
            m_Container.RegisterType
                <IStatusBarGridPresenter<CtcMovementFindViewObject>,
                StatusBarGridPresenter<CtcMovementFindViewObject>
                >();
            m_Container.RegisterType<IStatusBarGridView<CtcMovementFindViewObject>,
                StatusBarGridView<CtcMovementFindViewObject>>();
            m_Container.RegisterType<IFindTransitMovementPresenter,
                FindTransitMovementPresenter>(
                    "presenter://findTransitMovement");

            // The C# literal holds one escaped backslash, so the runtime name is inputPresenter, a
            // colon, one backslash, and then the namespace-qualified class name, with no separator
            // added. The input view below builds its name the same way with the inputView prefix.
            m_Container.RegisterType<IQueryInputPresenter,
                CtcMovementStatusInputPresenter>(
                    "inputPresenter:\\" +
                    typeof(CtcMovementStatusInputPresenter).FullName);

            m_Container.RegisterType<IQueryInputView,
                CtcMovementStatusInputPresenterView>(
                    "inputView:\\" +
                    typeof(CtcMovementStatusInputPresenterView).FullName);

            // The escaped literal yields operator:\\ctcMovementStatus\equals at run time, with two
            // backslashes after the colon and one before equals. The does-not-equal operator below
            // ends in doesNotEqual instead. Both map IQueryOperator, so the name alone chooses the
            // operator.
            m_Container.RegisterType<IQueryOperator,
                CtcMovementStatusEqualsOperator>(
                    "operator:\\\\ctcMovementStatus\\equals");

            m_Container.RegisterType<IQueryOperator,
                CtcMovementStatusDoesNotEqualOperator>(
                    "operator:\\\\ctcMovementStatus\\doesNotEqual");

            #endregion

            // The declaration template and arrival template find screens repeat the movement find
            // set: a named grid builder, a split view control, a status bar grid presenter and
            // view closed over their own view object, and a named find presenter.
            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindCtcDeclarationTemplateGridBuilder>(
                GridBuilderNames.FindCtcDeclarationTemplateGridBuilderName);
            m_Container.RegisterType
                <IQuerySplitViewControl<IFindDeclarationTemplatePresenter>,
            QuerySplitViewControl<IFindDeclarationTemplatePresenter>>();

            m_Container.RegisterType
                <IStatusBarGridPresenter<CtcDeclarationTemplateFindViewObject>,
                StatusBarGridPresenter<CtcDeclarationTemplateFindViewObject>
                >();
            m_Container.RegisterType<IStatusBarGridView<CtcDeclarationTemplateFindViewObject>,
                StatusBarGridView<CtcDeclarationTemplateFindViewObject>>();
            m_Container.RegisterType<IFindDeclarationTemplatePresenter,
                FindDeclarationTemplatePresenter>(
                    "presenter://findDeclarationTemplate");

            m_Container.RegisterType<ISequoiaEntityGridBuilder, FindCtcArrivalTemplateGridBuilder>(
                GridBuilderNames.FindCtcArrivalTemplateGridBuilderName);
            m_Container.RegisterType
                <IQuerySplitViewControl<IFindArrivalTemplatePresenter>,
            QuerySplitViewControl<IFindArrivalTemplatePresenter>>();

            m_Container.RegisterType
                <IStatusBarGridPresenter<CtcArrivalTemplateFindViewObject>,
                StatusBarGridPresenter<CtcArrivalTemplateFindViewObject>
                >();
            m_Container.RegisterType<IStatusBarGridView<CtcArrivalTemplateFindViewObject>,
                StatusBarGridView<CtcArrivalTemplateFindViewObject>>();
            m_Container.RegisterType<IFindArrivalTemplatePresenter,
                FindArrivalTemplatePresenter>(
                    "presenter://findArrivalTemplates");

            // Unnamed mappings give one default class per interface; with the default lifetime,
            // two resolves produce two separate presenters and views.
            m_Container.RegisterType<ITransitMovementCreationPresenter,
                TransitMovementCreationPresenter>();
            m_Container.RegisterType<ITransitMovementCreationView,
                TransitMovementCreationView>();

            m_Container.RegisterType<ICtcTransitMovementEditorHostPresenter,
                CtcTransitMovementEditorHostPresenter>();
            m_Container.RegisterType<ICtcTransitMovementEditorHostView,
                CtcTransitMovementEditorHostView>();

            // Any resolve of ICtcPlaceOfActionPresenter yields CtcLoadingPlaceOfActionPresenter,
            // the only class mapped to that interface in this method.
            m_Container
                .RegisterType
                <ICtcPlaceOfActionPresenter,
                CtcLoadingPlaceOfActionPresenter>();
            m_Container.RegisterType<ICtcPlaceOfActionView, CtcPlaceOfActionView>();
            m_Container.RegisterType<ICtcPlaceOfActionManager, CtcPlaceOfActionManager>();

            m_Container.RegisterType<INctsFallbackProfileManager, NctsFallbackProfileManager>();

            // Page presenters share ICtcMovementEditorPagePresenter and are told apart by name.
            // The doubled backslash in the literal is one at run time, giving
            // transitMovementPagePresenter:\movementDetails and
            // transitMovementPagePresenter:\documents.
            m_Container.RegisterType
                <ICtcMovementEditorPagePresenter,
                MovementDetailsPagePresenter>("transitMovementPagePresenter:\\movementDetails");
            m_Container.RegisterType
                <ICtcMovementEditorPagePresenter,
                MovementDocumentsPagePresenter>("transitMovementPagePresenter:\\documents");

            // Each page view has its own interface with one unnamed mapping, so resolving it needs
            // no name.
            m_Container.RegisterType<IMovementDetailsPageView,
                MovementDetailsPageView>();
            m_Container.RegisterType<IMovementDocumentsPageView,
                MovementDocumentsPageView>();

            // This page presenter's name starts with transitMovementPageView rather than the
            // transitMovementPagePresenter prefix of the two above; code that picks page
            // presenters by name has to use this exact string.
            m_Container.RegisterType
                <ICtcMovementEditorPagePresenter,
                MovementExternalReferencesPagePresenter>(
                    "transitMovementPageView:\\externalReferences");
            m_Container.RegisterType<IMovementExternalReferencesPageView,
                MovementExternalReferencesPageView>();

            m_Container
                .RegisterType
                <IToolbarGridPresenter<CtcMovementExternalReferencesViewObject>,
                ToolbarGridPresenter<CtcMovementExternalReferencesViewObject>>();
            m_Container
                .RegisterType
                <IToolbarGridView<CtcMovementExternalReferencesViewObject>,
                ToolbarGridView<CtcMovementExternalReferencesViewObject>>();
            // GridBuilders qualifies the class by the CYRETIX.Sequoia.Client.Ctc.GridBuilders
            // namespace, which resolves from the enclosing namespace; this builder is keyed by a
            // literal rather than a GridBuilderNames constant.
            m_Container.RegisterType
                <ISequoiaEntityGridBuilder,
                GridBuilders.CtcMovementExternalReferenceGridBuilder>(
                    "grid://ctcMovementExternalReferencesGridBuilder");
            // Unlike the other IGridView mappings, this closes IGridView and GridViewControl over
            // the grid builder class itself, not a view-object type, so it answers only a request
            // for IGridView<CtcMovementExternalReferenceGridBuilder>.
            m_Container
                .RegisterType
                <IGridView<GridBuilders.CtcMovementExternalReferenceGridBuilder>,
                GridViewControl<GridBuilders.CtcMovementExternalReferenceGridBuilder>>();

            // Movement goods use the same toolbar grid presenter and view pair as external
            // references, closed over CtcMovementGoodsViewObject, with the builder named by a
            // GridBuilderNames constant.
            m_Container.RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcMovementGoodsGridBuilder>(GridBuilderNames.CtcMovementGoodsGridBuilderName);
            m_Container
            .RegisterType
            <IToolbarGridPresenter<CtcMovementGoodsViewObject>,
            ToolbarGridPresenter<CtcMovementGoodsViewObject>>();
            m_Container
                .RegisterType
                <IToolbarGridView<CtcMovementGoodsViewObject>,
                ToolbarGridView<CtcMovementGoodsViewObject>>();

            // The task host control and its presenter are general. The declaration, arrival and
            // unloading remarks groups that follow each map a task view, a summary task view and a
            // presenter.
            m_Container.RegisterType<ITaskHostControl, TaskHostControl>();
            m_Container.RegisterType<ITaskHostControlPresenter, TaskHostControlPresenter>();

            // The declaration group maps a task host presenter, where the arrival and unloading
            // remarks groups map a plain task presenter interface.
            m_Container.RegisterType<ICtcDeclarationTaskView, CtcDeclarationTaskView>();
            m_Container.RegisterType<ICtcDeclarationSummaryTaskView, CtcDeclarationSummaryTaskView>();
            m_Container.RegisterType<ICtcDeclarationTaskHostPresenter, CtcDeclarationTaskHostPresenter>();

            //Also need to create the arrival task 
            m_Container.RegisterType<ICtcTaskHostView, CtcTaskHostView>();
            m_Container.RegisterType<ICtcArrivalTaskView, CtcArrivalTaskView>();
            m_Container.RegisterType<ICtcArrivalTaskPresenter, CtcArrivalTaskPresenter>();
            m_Container.RegisterType<ICtcArrivalSummaryTaskView, CtcArrivalSummaryTaskView>();

            //Unloading Remarkers tasks & Panel
            m_Container.RegisterType<ICtcUnloadingRemarksTaskView, CtcUnloadingRemarksTaskView>();
            m_Container.RegisterType<ICtcUnloadingRemarksSummaryTaskView, CtcUnloadingRemarksSummaryTaskView>();
            m_Container.RegisterType<ICtcUnloadingRemarksTaskPresenter, CtcUnloadingRemarksTaskPresenter>();

            m_Container.RegisterType<ICtcPartyLookupManager, CtcPartyLookupManager>();

            //Arrival dialog
            m_Container.RegisterType<ICtcArrivalEditorHostPresenter, CtcArrivalEditorHostPresenter>();
            m_Container.RegisterType<ICtcArrivalEditorHostView, CtcArrivalEditorHostView>();

            m_Container.RegisterType<ICtcArrivalHeaderPresenter, CtcArrivalHeaderPresenter>();
            m_Container.RegisterType<ICtcArrivalHeaderView, CtcArrivalHeaderView>();

            // From here the grids follow a triad: the builder is named by its GridBuilderNames
            // constant, while the presenter and view are unnamed and closed over the grid's view
            // object. These use SequoiaEntityGridPresenter rather than the toolbar or status bar
            // presenters seen above.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcArrivalAuthorisationGridBuilder>(GridBuilderNames.CtcArrivalAuthorisationGridBuilderName);
            // The arrival grid uses CtcArrivalAuthorisationViewObject and the declaration grid
            // below uses CtcAuthorisationViewObject, so the two authorisation grids are distinct
            // closed types that are resolved independently.
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcArrivalAuthorisationViewObject>,
            SequoiaEntityGridPresenter<CtcArrivalAuthorisationViewObject>>();

            m_Container.RegisterType<IGridView<CtcArrivalAuthorisationViewObject>,
                GridViewControl<CtcArrivalAuthorisationViewObject>>();


            //Declaration dialog
            m_Container.RegisterType<ICtcDeclarationEditorHostPresenter, CtcDeclarationEditorHostPresenter>();
            m_Container.RegisterType<ICtcDeclarationEditorHostView, CtcDeclarationEditorHostView>();

            m_Container.RegisterType<ICtcDeclarationResponseEditorHostPresenter, CtcDeclarationResponseEditorHostPresenter>();
            m_Container.RegisterType<ICtcDeclarationResponseEditorHostView, CtcDeclarationResponseEditorHostView>();

            m_Container.RegisterType<ICtcDeclarationHeaderPresenter, CtcDeclarationHeaderPresenter>();
            m_Container.RegisterType<ICtcDeclarationHeaderView, CtcDeclarationHeaderView>();

            // The declaration dialog's grids, from here to the house consignment items, each
            // repeat the triad. A view-object type without its own closed pair has no IGridView or
            // presenter mapping from this method.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationAuthorisationGridBuilder>(GridBuilderNames.CtcDeclarationAuthorisationGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcAuthorisationViewObject>,
            SequoiaEntityGridPresenter<CtcAuthorisationViewObject>>();

            m_Container.RegisterType<IGridView<CtcAuthorisationViewObject>,
                GridViewControl<CtcAuthorisationViewObject>>();

            // Offices of transit and offices of exit use separate view-object types, so their
            // presenters and views are distinct closed types.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationCustomsOfficeOfTransitGridBuilder>(GridBuilderNames.CtcDeclarationCustomsOfficeOfTransitGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcCustomsOfficeOfTransitViewObject>,
            SequoiaEntityGridPresenter<CtcCustomsOfficeOfTransitViewObject>>();

            m_Container.RegisterType<IGridView<CtcCustomsOfficeOfTransitViewObject>,
                GridViewControl<CtcCustomsOfficeOfTransitViewObject>>();

            // The class is CtcDeclarationCustomsExitOfficeOfTransitGridBuilder, but its key is the
            // constant CtcDeclarationCustomsOfficeOfExitGridBuilderName; lookups go by the
            // constant.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationCustomsExitOfficeOfTransitGridBuilder>(GridBuilderNames.CtcDeclarationCustomsOfficeOfExitGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcCustomsExitOfficeOfTransitViewObject>,
            SequoiaEntityGridPresenter<CtcCustomsExitOfficeOfTransitViewObject>>();

            m_Container.RegisterType<IGridView<CtcCustomsExitOfficeOfTransitViewObject>,
                GridViewControl<CtcCustomsExitOfficeOfTransitViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationGuaranteeGridBuilder>(GridBuilderNames.CtcDeclarationGuaranteeGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcGuaranteeViewObject>,
            SequoiaEntityGridPresenter<CtcGuaranteeViewObject>>();

            m_Container.RegisterType<IGridView<CtcGuaranteeViewObject>,
                GridViewControl<CtcGuaranteeViewObject>>();
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationPreviousDocumentGridBuilder>(GridBuilderNames.CtcDeclarationPreviousDocumentsGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcPreviousDocumentViewObject>,
            SequoiaEntityGridPresenter<CtcPreviousDocumentViewObject>>();

            m_Container.RegisterType<IGridView<CtcPreviousDocumentViewObject>,
                GridViewControl<CtcPreviousDocumentViewObject>>();

            // House item previous documents have their own builder name and view-object type,
            // separate from the previous documents grid above.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationHouseItemPreviousDocumentGridBuilder>(GridBuilderNames.CtcDeclarationHouseItemPreviousDocumentsGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcHouseItemPreviousDocumentViewObject>,
            SequoiaEntityGridPresenter<CtcHouseItemPreviousDocumentViewObject>>();

            m_Container.RegisterType<IGridView<CtcHouseItemPreviousDocumentViewObject>,
                GridViewControl<CtcHouseItemPreviousDocumentViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationSupportingDocumentGridBuilder>(GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcSupportingDocumentViewObject>,
            SequoiaEntityGridPresenter<CtcSupportingDocumentViewObject>>();

            m_Container.RegisterType<IGridView<CtcSupportingDocumentViewObject>,
                GridViewControl<CtcSupportingDocumentViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationAdditionalReferencesGridBuilder>(GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName);

            // The transport document builder pairs with a presenter and view closed over
            // CtcDocumentViewObject.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationTransportDocumentGridBuilder>(GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcDocumentViewObject>,
            SequoiaEntityGridPresenter<CtcDocumentViewObject>>();

            m_Container.RegisterType<IGridView<CtcDocumentViewObject>,
                GridViewControl<CtcDocumentViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.TransportEquipmentGridBuilder>(GridBuilderNames.CtcTransportEquipmentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcTransportEquipmentViewObject>,
            SequoiaEntityGridPresenter<CtcTransportEquipmentViewObject>>();

            m_Container.RegisterType<IGridView<CtcTransportEquipmentViewObject>,
                GridViewControl<CtcTransportEquipmentViewObject>>();


            // Additional seals and applicable item numbers use toolbar grid presenters and views;
            // the same two view objects also get list dialog presenters further down.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcAdditionalSealsGridBuilder>(GridBuilderNames.CtcAdditionalSealsGridBuilderName);
            m_Container
                .RegisterType<IToolbarGridPresenter<AdditionalSealViewObject>,
                ToolbarGridPresenter<AdditionalSealViewObject>>();
            m_Container
                .RegisterType<IToolbarGridView<AdditionalSealViewObject>,
                ToolbarGridView<AdditionalSealViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcApplicableItemNumberGridBuilder>(GridBuilderNames.CtcApplicableItemNumberGridBuilderName);
            m_Container
                .RegisterType<IToolbarGridPresenter<ApplicableItemNumberViewObject>,
                ToolbarGridPresenter<ApplicableItemNumberViewObject>>();
            m_Container
                .RegisterType<IToolbarGridView<ApplicableItemNumberViewObject>,
                ToolbarGridView<ApplicableItemNumberViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationPackagesGridBuilder>(GridBuilderNames.CtcPackagesGridBuilderName);
            m_Container
                .RegisterType<ISequoiaEntityGridPresenter<CtcPackagesViewObject>,
                SequoiaEntityGridPresenter<CtcPackagesViewObject>>();

            m_Container.RegisterType<IGridView<CtcPackagesViewObject>,
                GridViewControl<CtcPackagesViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationAdditionalInformationGridBuilder>(GridBuilderNames.CtcAdditionalInformationGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcAdditionalInformationViewObject>,
            SequoiaEntityGridPresenter<CtcAdditionalInformationViewObject>>();

            m_Container.RegisterType<IGridView<CtcAdditionalInformationViewObject>,
                GridViewControl<CtcAdditionalInformationViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationSupplyChainActorGridBuilder>(GridBuilderNames.CtcSupplyChainActorGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcSupplyChainActorViewObject>,
            SequoiaEntityGridPresenter<CtcSupplyChainActorViewObject>>();

            m_Container.RegisterType<IGridView<CtcSupplyChainActorViewObject>,
                GridViewControl<CtcSupplyChainActorViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationDangerousGoodsGridBuilder>(GridBuilderNames.CtcDangerousGoodsGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcDangerousGoodsViewObject>,
            SequoiaEntityGridPresenter<CtcDangerousGoodsViewObject>>();

            m_Container.RegisterType<IGridView<CtcDangerousGoodsViewObject>,
                GridViewControl<CtcDangerousGoodsViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationTransportMeansGridBuilder>(GridBuilderNames.CtcMeansOfTransportGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcTransportMeansViewObject>,
            SequoiaEntityGridPresenter<CtcTransportMeansViewObject>>();

            m_Container.RegisterType<IGridView<CtcTransportMeansViewObject>,
                GridViewControl<CtcTransportMeansViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationRoutingCountriesGridBuilder>(GridBuilderNames.CtcRoutingCountriesGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcRoutingCountriesViewObject>,
            SequoiaEntityGridPresenter<CtcRoutingCountriesViewObject>>();

            m_Container.RegisterType<IGridView<CtcRoutingCountriesViewObject>,
                GridViewControl<CtcRoutingCountriesViewObject>>();
            // Active border transport means end the declaration grids; the next builder belongs to
            // the unloading remarks side.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationActiveBorderTransportMeansGridBuilder>(GridBuilderNames.CtcDeclarationActiveBorderTransportMeansGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcActiveBorderTransportMeansViewObject>,
            SequoiaEntityGridPresenter<CtcActiveBorderTransportMeansViewObject>>();

            m_Container.RegisterType<IGridView<CtcActiveBorderTransportMeansViewObject>,
                GridViewControl<CtcActiveBorderTransportMeansViewObject>>();

            // Unloading remarks supporting documents have their own builder and view object,
            // separate from the declaration supporting documents grid.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcUnloadingRemarksSupportingDocumentGridBuilder>(GridBuilderNames.CtcUnloadingRemarksSupportingDocumentsGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcUnloadingRemarksSupportingDocumentViewObject>,
            SequoiaEntityGridPresenter<CtcUnloadingRemarksSupportingDocumentViewObject>>();

            m_Container.RegisterType<IGridView<CtcUnloadingRemarksSupportingDocumentViewObject>,
                GridViewControl<CtcUnloadingRemarksSupportingDocumentViewObject>>();


            // Placed between the declaration grids and the house consignment grids; unnamed, so
            // one class serves every resolve.
            m_Container.RegisterType<ICtcDeclarationItemPresenter, CtcDeclarationItemPresenter>();



            m_Container.RegisterType<ICtcDeclarationItemView, CtcDeclarationItemView>();

            // House consignments and their items are two grids with separate builders, names and
            // view objects; the unloading remarks editor repeats this pair with its own classes
            // below.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationHouseConsignmentsGridBuilder>(GridBuilderNames.CtcHouseConsignmentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcHouseConsignmentViewObject>,
            SequoiaEntityGridPresenter<CtcHouseConsignmentViewObject>>();

            m_Container.RegisterType<IGridView<CtcHouseConsignmentViewObject>,
                GridViewControl<CtcHouseConsignmentViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationHouseConsignmentItemsGridBuilder>(GridBuilderNames.CtcHouseItemConsignmentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcHouseConsignmentItemViewObject>,
            SequoiaEntityGridPresenter<CtcHouseConsignmentItemViewObject>>();

            m_Container.RegisterType<IGridView<CtcHouseConsignmentItemViewObject>,
                GridViewControl<CtcHouseConsignmentItemViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcUnloadingRemarksHouseConsignmentsGridBuilder>(GridBuilderNames.CtcUnloadingRemarksHouseConsignmentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentViewObject>,
            SequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentViewObject>>();

            m_Container.RegisterType<IGridView<CtcUnloadingRemarksHouseConsignmentViewObject>,
                GridViewControl<CtcUnloadingRemarksHouseConsignmentViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcUnloadingRemarksHouseItemConsignmentsGridBuilder>(GridBuilderNames.CtcUnloadingRemarksHouseItemConsignmentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentItemViewObject>,
            SequoiaEntityGridPresenter<CtcUnloadingRemarksHouseConsignmentItemViewObject>>();

            m_Container.RegisterType<IGridView<CtcUnloadingRemarksHouseConsignmentItemViewObject>,
                GridViewControl<CtcUnloadingRemarksHouseConsignmentItemViewObject>>();

            // One generic dialog presenter is closed over two view objects, additional seals and
            // applicable item numbers. Both dialogs share the single non-generic
            // IShowAdditionalListDialogView mapping, so resolving that interface gives
            // ShowAdditionalListDialogView for either.
            m_Container.RegisterType
                <IShowAdditionalListDialogPresenter<AdditionalSealViewObject>,
                ShowAdditionalListDialogPresenter<AdditionalSealViewObject>>();
            m_Container.RegisterType<IShowAdditionalListDialogView,
                ShowAdditionalListDialogView>();

            m_Container.RegisterType
                <IShowAdditionalListDialogPresenter<ApplicableItemNumberViewObject>,
                ShowAdditionalListDialogPresenter<ApplicableItemNumberViewObject>>();

            m_Container.RegisterType<IGoodsLocationPresenter,
                GoodsLocationPresenter>();
            m_Container.RegisterType<IGoodsLocationView,
                GoodsLocationView>();

            m_Container.RegisterType<ICtcDeclarationSanitiserFactory,
                CtcDeclarationSanitiserFactory>();
            m_Container.RegisterType<ICtcDeclarationSanitiser,
                BlankRowRemovalSanitizer>(
                    "sanitiserFactory://BlankRowRemoval");
            m_Container.RegisterType<ICtcDeclarationSanitiser,
                CtcGuaranteeSanitisier>(
                    "sanitiserFactory://CtcGuarantee");
            m_Container.RegisterType<ICtcDeclarationSanitiser,
                CtcTransportEquipmentSanitiser>(
                    "sanitiserFactory://CtcTransportEquipment");
            m_Container.RegisterType<ICtcDeclarationSanitiser,
                DeclarationEmptyStringToNullSanitiser>(
                    "sanitiserFactory://DeclarationEmptyStringToNull");

            // Arrival sanitising has its own factory and interface, so a resolve of
            // ICtcArrivalSanitiser cannot return the declaration sanitisers mapped to the other
            // interface.
            m_Container.RegisterType<ICtcArrivalSanitiserFactory,
                CtcArrivalSanitiserFactory>();
            m_Container.RegisterType<ICtcArrivalSanitiser,
                ArrivalEmptyStringToNullSanitiser>(
                    "sanitiserFactory://ArrivalEmptyStringToNull");

            // The full name selects the class from CYRETIX.Sequoia.Controls.WinForms.FindEntities,
            // one of several FindEntities namespaces imported above.
            m_Container.RegisterType<IFindEntitiesHostView,
                CYRETIX.Sequoia.Controls.WinForms.FindEntities.FindEntitiesHostView>();

            m_Container.RegisterType<IFetchDeclarationsToLinkToCtcMovementController,
                FetchDeclarationsToLinkToCtcMovementController>();

            #region AvailableCdsDeclarationsForMovementGridBuilder

            // Each of the five regions from here maps one find-entities dialog in six lines: a
            // named grid builder, a status bar grid presenter, a grid view, a status bar view, the
            // FindEntitiesFindEntitiesHostDialogPresenter and a provider interface. All but the
            // builder and the provider are closed over the same view-object type, so adding a new
            // source means adding all six with a new type.
            m_Container.RegisterType
                <ISequoiaEntityGridBuilder,
                GridBuilders.AvailableCdsDeclarationsForMovementGridBuilder>(GridBuilderNames.AvailableCdsDeclarationsForMovementGridBuilderName);

            m_Container.RegisterType
                <IStatusBarGridPresenter<AvailableCdsDeclarationForMovementViewObject>,
                StatusBarGridPresenter<AvailableCdsDeclarationForMovementViewObject>>();

            m_Container.RegisterType
                <IGridView<AvailableCdsDeclarationForMovementViewObject>,
                GridViewControl<AvailableCdsDeclarationForMovementViewObject>>();

            m_Container.RegisterType
                <IStatusBarGridView<AvailableCdsDeclarationForMovementViewObject>,
                StatusBarGridView<AvailableCdsDeclarationForMovementViewObject>>();

            // The dialog presenter is one generic class closed separately for each of the five
            // view objects; the single IFindEntitiesHostView mapping above is the only host view
            // mapping in this method.
            m_Container.RegisterType
                <IFindEntitiesPresenter<AvailableCdsDeclarationForMovementViewObject>,
                FindEntitiesFindEntitiesHostDialogPresenter<AvailableCdsDeclarationForMovementViewObject>>();

            m_Container.RegisterType
                <IAvailableCdsDeclaraionsProvider,
                AvailableCdsDeclaraionsProvider>();

            #endregion

            #region AvailableJobsForCtcMovementGridBuilder

            // Jobs repeat the six-line pattern, with IAvailableJobHeadersProvider as the provider.
            m_Container.RegisterType
                <ISequoiaEntityGridBuilder,
                GridBuilders.AvailableJobsForCtcMovementGridBuilder>(GridBuilderNames.AvailableJobsForCtcMovementGridBuilder);

            m_Container.RegisterType
                <IStatusBarGridPresenter<AvailableJobsForCtcMovementViewObject>,
                StatusBarGridPresenter<AvailableJobsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IGridView<AvailableJobsForCtcMovementViewObject>,
                GridViewControl<AvailableJobsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IStatusBarGridView<AvailableJobsForCtcMovementViewObject>,
                StatusBarGridView<AvailableJobsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IFindEntitiesPresenter<AvailableJobsForCtcMovementViewObject>,
                FindEntitiesFindEntitiesHostDialogPresenter<AvailableJobsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IAvailableJobHeadersProvider,
                AvailableJobHeadersProvider>();

            #endregion

            #region AvailableFinalisedShipmentsForCtcMovementGridBuilder

            // Shipments here, and consolidations in the next region, repeat the pattern with their
            // own view objects and providers.
            m_Container.RegisterType
                <ISequoiaEntityGridBuilder,
                GridBuilders.AvailableFinalisedShipmentsForCtcMovementGridBuilder>(GridBuilderNames.AvailableFinalisedShipmentsForCtcMovementGridBuilder);

            m_Container.RegisterType
                <IStatusBarGridPresenter<AvailableFinalisedShipmentsForCtcMovementViewObject>,
                StatusBarGridPresenter<AvailableFinalisedShipmentsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IGridView<AvailableFinalisedShipmentsForCtcMovementViewObject>,
                GridViewControl<AvailableFinalisedShipmentsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IStatusBarGridView<AvailableFinalisedShipmentsForCtcMovementViewObject>,
                StatusBarGridView<AvailableFinalisedShipmentsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IFindEntitiesPresenter<AvailableFinalisedShipmentsForCtcMovementViewObject>,
                FindEntitiesFindEntitiesHostDialogPresenter<AvailableFinalisedShipmentsForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IAvailableShipmentsProvider,
                AvailableShipmentsProvider>();

            #endregion

            #region AvailableFinalisedConsolidationForCtcMovementGridBuilder

            m_Container.RegisterType
                <ISequoiaEntityGridBuilder,
                GridBuilders.AvailableFinalisedConsolidationForCtcMovementGridBuilder>(GridBuilderNames.AvailableFinalisedConsolidationForCtcMovementGridBuilder);

            m_Container.RegisterType
                <IStatusBarGridPresenter<AvailableFinalisedConsolidationForCtcMovementViewObject>,
                StatusBarGridPresenter<AvailableFinalisedConsolidationForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IGridView<AvailableFinalisedConsolidationForCtcMovementViewObject>,
                GridViewControl<AvailableFinalisedConsolidationForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IStatusBarGridView<AvailableFinalisedConsolidationForCtcMovementViewObject>,
                StatusBarGridView<AvailableFinalisedConsolidationForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IFindEntitiesPresenter<AvailableFinalisedConsolidationForCtcMovementViewObject>,
                FindEntitiesFindEntitiesHostDialogPresenter<AvailableFinalisedConsolidationForCtcMovementViewObject>>();

            m_Container.RegisterType
                <IAvailableConsolidationProvider,
                AvailableConsolidationProvider>();

            #endregion

            #region AvailableAgentInventoryForCtcMovementGridBuilder

            // Agent inventory, the last find-entities group, uses
            // AvailableAgentInventoryForMovementViewObject in all four of its generic mappings.
            m_Container.RegisterType
                <ISequoiaEntityGridBuilder,
                GridBuilders.AvailableAgentInventoryForCtcMovementGridBuilder>(GridBuilderNames.AvailableAgentInventoryForCtcMovementGridBuilderName);

            m_Container.RegisterType
                <IStatusBarGridPresenter<AvailableAgentInventoryForMovementViewObject>,
                StatusBarGridPresenter<AvailableAgentInventoryForMovementViewObject>>();

            m_Container.RegisterType
                <IGridView<AvailableAgentInventoryForMovementViewObject>,
                GridViewControl<AvailableAgentInventoryForMovementViewObject>>();

            m_Container.RegisterType
                <IStatusBarGridView<AvailableAgentInventoryForMovementViewObject>,
                StatusBarGridView<AvailableAgentInventoryForMovementViewObject>>();

            m_Container.RegisterType
                <IFindEntitiesPresenter<AvailableAgentInventoryForMovementViewObject>,
                FindEntitiesFindEntitiesHostDialogPresenter<AvailableAgentInventoryForMovementViewObject>>();

            m_Container.RegisterType
                <IAvailableAgentInventoryProvider,
                AvailableAgentInventoryProvider>();

            #endregion

            // Types from the shared infrastructure and WinForms controls namespaces, registered
            // here alongside the module's own.
            m_Container.RegisterType<IReusableErrorDialogPresenter, ReusableErrorDialogPresenter>();
            m_Container.RegisterType<IReusableErrorDialog, ReusableErrorDialog>();

            // The deletion dialog pair for declarations; the deletion manager is mapped separately
            // below as IDeleteCtcDeclarationManager.
            m_Container.RegisterType<ICtcDeclarationDeletionPresenter,
                CtcDeclarationDeletionPresenter>();
            m_Container.RegisterType<ICtcDeclarationDeletionDialog,
                CtcDeclarationDeletionDialog>();

            m_Container
                .RegisterType<ISequoiaEntityGridPresenter<CtcDeclarationReportsListViewObject>,
                SequoiaEntityGridPresenter<CtcDeclarationReportsListViewObject>>();

            m_Container.RegisterType<IGridView<CtcDeclarationReportsListViewObject>,
                GridViewControl<CtcDeclarationReportsListViewObject>>();

            m_Container.RegisterType<ICtcDeclarationReportsDialogView,
                CtcDeclarationReportsDialogView>();

            m_Container.RegisterType<ICtcDeclarationReportsDialogPresenter,
                CtcDeclarationReportsDialogPresenter>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcDeclarationReportsGridBuilder>("grid://ctcDeclarationReportsGridBuilder");

            // The managers for errors, security indicator, guarantee amount, duty and VAT,
            // deletion, guarantees and limit dates are unnamed and transient, so each resolve gets
            // a fresh manager with no state carried over from an earlier one.
            m_Container.RegisterType<IShowCtcErrorDialogManager,
                ShowCtcErrorDialogManager>();

            m_Container.RegisterType<ISecurityIndicatorManager,
                SecurityIndicatorManager>();

            m_Container.RegisterType<IPotentailGuaranteeAmountManager,
                PotentailGuaranteeAmountManager>();

            // PotentialDutyAndVatCalculator comes from the shared domain business logic namespace
            // rather than from this module.
            m_Container.RegisterType<IPotentialDutyAndVatCalculator,
                PotentialDutyAndVatCalculator>();

            m_Container.RegisterType<IDeleteCtcDeclarationManager,
                DeleteCtcDeclarationManager>();

            m_Container.RegisterType<IGuaranteeManager,
                GuaranteeManager>();

            m_Container.RegisterType<ILimitDateCalculationManager,
                LimitDateCalculationManager>();

            m_Container.RegisterType<ICtcDeclarationTemplateEditorHostPresenter,
                CtcDeclarationTemplateEditorHostPresenter>();
            m_Container.RegisterType<ICtcDeclarationTemplateEditorHostView,
                CtcDeclarationTemplateEditorHostView>();

            m_Container.RegisterType<ICtcDeclarationInitialiser,
                CtcDeclarationInitialiser>();

            // ContainerControlledLifetimeManager makes the factory one instance for the
            // container's life, created on first resolve and returned on every later one; the
            // providers below keep the default transient lifetime.
            m_Container.RegisterType<ICtcMessageInformationProviderFactory,
                CtcMessageInformationProviderFactory>(new ContainerControlledLifetimeManager());
            // Message information providers share one interface and are keyed by message code
            // strings with leading zeros. Resolving with "182" returns
            // MessageInformationProvider182, while "29" matches nothing because the key is "029".
            // A code with no mapping makes Unity throw ResolutionFailedException, since it cannot
            // build an interface.
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider029>("029");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider028>("028");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider015>("015");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider928>("928");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider056>("056");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider057>("057");
            // "TEMP" keys CtcUnknownMessageInformationProvider rather than a message code; the
            // detail presenter and detail view below also have TEMP mappings.
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 CtcUnknownMessageInformationProvider>("TEMP");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider007>("007");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider043>("043");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider044>("044");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider025>("025");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider019>("019");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider045>("045");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider035>("035");
            m_Container.RegisterType<ICtcMessageInformationProvider,
                 MessageInformationProvider182>("182");

            // The XML content view and presenter are unnamed. The presenter is mapped again after
            // the message log viewer, and Unity keeps the later of the two identical mappings.
            m_Container.RegisterType<ICtcXmlMessageContentView,
                CtcXmlMessageContentView>();
            m_Container.RegisterType<ICtcXmlMessageContentPresenter,
                CtcXmlMessageContentPresenter>();

            // Detail presenters cover nineteen message codes plus TEMP. Five of those codes, 009,
            // 014, 051, 055 and 060, have a detail presenter and view here but no information
            // provider mapping in this method.
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter009>("009");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter014>("014");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter045>("045");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter029>("029");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter028>("028");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter015>("015");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter928>("928");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter051>("051");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter055>("055");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter056>("056");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter057>("057");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter060>("060");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter007>("007");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter043>("043");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter044>("044");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter025>("025");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter019>("019");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter035>("035");
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcMessageDetailPresenter182>("182");
            // The TEMP presenter and TEMP view pair with CtcUnknownMessageInformationProvider
            // under the same key.
            m_Container.RegisterType<ICtcMessageDetailPresenter,
                CtcTemporaryMessageDetailPresenter>("TEMP");

            // Views are keyed by the same code strings as the presenters. Fourteen of the twenty
            // map ICtcMessageDetailView, so those are reached by resolving that interface with the
            // code as the name.
            m_Container.RegisterType<ICtcMessageDetailView,
                CtcTemporaryMessageDetailView>("TEMP");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc015MessageDetailView>("015");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc028MessageDetailView>("028");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc029MessageDetailView>("029");
            // Six codes, 009, 060, 043, 025, 035 and 182, map their views to a code-specific
            // interface such as I009CtcMessageDetailView instead of ICtcMessageDetailView.
            // Resolving ICtcMessageDetailView with "009" therefore finds no mapping from this
            // method; the view has to be requested through its own interface.
            m_Container.RegisterType<I009CtcMessageDetailView,
                Ctc009MessageDetailView>("009");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc014MessageDetailView>("014");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc045MessageDetailView>("045");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc928MessageDetailView>("928");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc051MessageDetailView>("051");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc055MessageDetailView>("055");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc056MessageDetailView>("056");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc057MessageDetailView>("057");
            m_Container.RegisterType<I060CtcMessageDetailView,
                Ctc060MessageDetailView>("060");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc007MessageDetailView>("007");
            m_Container.RegisterType<I043CtcMessageDetailView,
                Ctc043MessageDetailView>("043");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc044MessageDetailView>("044");
            m_Container.RegisterType<I025CtcMessageDetailView,
                Ctc025MessageDetailView>("025");
            m_Container.RegisterType<ICtcMessageDetailView,
                Ctc019MessageDetailView>("019");
            m_Container.RegisterType<I035CtcMessageDetailView,
                Ctc035MessageDetailView>("035");
            m_Container.RegisterType<I182CtcMessageDetailView,
                Ctc182MessageDetailView>("182");

            // The message log viewer consists of a presenter and view, a grid presenter and view
            // closed over CtcMessageLogViewObject, and a messages grid builder keyed by the
            // MessagesGridBuilderName constant.
            m_Container.RegisterType<ICtcMessageLogViewerPresenter,
                CtcMessageLogViewerPresenter>();
            m_Container.RegisterType<ICtcMessageLogViewerView,
                CtcMessageLogViewerView>();
            m_Container.RegisterType<ICtcXmlMessageContentPresenter,
                CtcXmlMessageContentPresenter>();

            m_Container
                .RegisterType<ISequoiaEntityGridPresenter<CtcMessageLogViewObject>,
                SequoiaEntityGridPresenter<CtcMessageLogViewObject>>();

            m_Container.RegisterType<IGridView<CtcMessageLogViewObject>,
                GridViewControl<CtcMessageLogViewObject>>();

            m_Container
            .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcMessagesGridBuilder>(GridBuilderNames.MessagesGridBuilderName);

            // The rule controller and the CTC validation controller are the other single-instance
            // mappings: every resolve from this container returns the same object, so any state
            // they hold is shared by every consumer.
            m_Container
                .RegisterType<IValidationRuleController, ValidationRuleController>(
                    new ContainerControlledLifetimeManager());

            m_Container.RegisterType<ICtcValidationController, CtcValidationController>
                (new ContainerControlledLifetimeManager());

            // ThreadPoolWrapper is transient and is reached through IThreadPoolWrapper like the
            // other services.
            m_Container.RegisterType<IThreadPoolWrapper, ThreadPoolWrapper>();

            m_Container.RegisterType<ICtcValidationPresenter, CtcValidationPresenter>();
            m_Container.RegisterType<ICtcValidationView, CtcValidationView>();

            m_Container
                .RegisterType<ISequoiaEntityGridPresenter<CtcValidationViewObject>,
                SequoiaEntityGridPresenter<CtcValidationViewObject>>();

            m_Container.RegisterType<IGridView<CtcValidationViewObject>,
                GridViewControl<CtcValidationViewObject>>();

            // The validation grid builder is keyed by a literal, as the reports grid builder is.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                    GridBuilders.CtcDeclarationValidationGridBuilder>(
                    "grid://ctcDeclarationValidationGridBuilder");

            // The save template dialog, its presenter and the declaration template save manager;
            // saving arrival templates has its own dialog, presenter and manager further down.
            m_Container
                .RegisterType<ICtcSaveTemplateDialog,
                    CtcSaveTemplateDialog>();

            m_Container
                .RegisterType<ICtcSaveTemplateDialogPresenter,
                    CtcSaveTemplateDialogPresenter>();

            m_Container
                .RegisterType<ISaveCtcDeclarationTemplateManager,
                    SaveCtcDeclarationTemplateManager>();

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                    CreateCtcDeclarationFromTemplateGridBuilder>(
                    GridBuilderNames.CreateCtcDeclarationFromTemplateGridBuilder);

            m_Container
                .RegisterType
                <ISequoiaEntityGridPresenter<CreateCtcDeclarationFromTemplateViewObject>,
                    SequoiaEntityGridPresenter<CreateCtcDeclarationFromTemplateViewObject>>();

            m_Container
                .RegisterType<IGridView<CreateCtcDeclarationFromTemplateViewObject>,
                    GridViewControl<CreateCtcDeclarationFromTemplateViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityDefaultLookupPresenter,
                    DeclarationTemplateLookupPresenter>("presenter://declarationTemplateLookupPresenter");

            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                    CreateCtcArrivalFromTemplateGridBuilder>(
                    GridBuilderNames.CreateCtcArrivalFromTemplateGridBuilder);

            m_Container
                .RegisterType
                <ISequoiaEntityGridPresenter<CreateCtcArrivalFromTemplateViewObject>,
                    SequoiaEntityGridPresenter<CreateCtcArrivalFromTemplateViewObject>>();

            m_Container
                .RegisterType<IGridView<CreateCtcArrivalFromTemplateViewObject>,
                    GridViewControl<CreateCtcArrivalFromTemplateViewObject>>();

            m_Container
                .RegisterType<ISequoiaEntityDefaultLookupPresenter,
                    ArrivalTemplateLookupPresenter>("presenter://arrivalTemplateLookupPresenter");

            // CtcDeclarationReplicator comes from the shared domain BusinessLogicExtensions
            // namespace.
            m_Container.RegisterType<ICtcDeclarationReplicator,
                CtcDeclarationReplicator>();

            m_Container
                .RegisterType<ICtcUnloadingRemarksEditorHostPresenter,
                    CtcUnloadingRemarksEditorHostPresenter>();
            m_Container
                .RegisterType<ICtcUnloadingRemarksEditorHostView,
                    CtcUnloadingRemarksEditorHostView>();

            m_Container
                .RegisterType<ICtcUnloadingRemarksUnloadingInformationPresenter,
                    CtcUnloadingRemarksUnloadingInformationPresenter>("presenter://unloadingRemarksUnloadingInformationPresenter");
            m_Container
                .RegisterType<ICtcUnloadingRemarksUnloadingInformationView,
                    CtcUnloadingInfomationView>();

            // Expected transport equipment on the unloading remarks side follows the same builder,
            // presenter and view triad.
            m_Container
                .RegisterType<ISequoiaEntityGridBuilder,
                GridBuilders.CtcUnloadingRemarksExpectedTransportEquipmentGridBuilder>(GridBuilderNames.CtcUnloadingRemarksExpectedTransportEquipmentGridBuilderName);
            m_Container
            .RegisterType
            <ISequoiaEntityGridPresenter<CtcUnloadingRemarksExpectedTransportEquipmentViewObject>,
            SequoiaEntityGridPresenter<CtcUnloadingRemarksExpectedTransportEquipmentViewObject>>();

            m_Container.RegisterType<IGridView<CtcUnloadingRemarksExpectedTransportEquipmentViewObject>,
                GridViewControl<CtcUnloadingRemarksExpectedTransportEquipmentViewObject>>();

            m_Container.RegisterType<ICtcUnloadingRemarksHouseItemPresenter, CtcUnloadingRemarksHouseItemPresenter>();
            m_Container.RegisterType<ICtcUnloadingRemarksHouseItemView, CtcUnloadingRemarksHouseItemView>();

            // Unloading remarks sanitisers follow the declaration pattern with their own factory
            // and interface; each is found by the name string exactly as written here.
            m_Container.RegisterType<ICtcUnloadingRemarksSanitiserFactory,
                CtcUnloadingRemarksSanitiserFactory>();
            m_Container.RegisterType<ICtcUnloadingRemarksSanitiser,
                UnloadingRemarksCtcTransportEquipmentSanitiser>(
                    "sanitiserFactory://ctcUnlaodingRemarksTransportEquipment");
            m_Container.RegisterType<ICtcUnloadingRemarksSanitiser,
                UnloadingRemarksBlankRowRemovalSanitizer>(
                    "sanitiserFactory://ctcUnlaodingRemarksBlankRowRemoval");
            m_Container.RegisterType<ICtcUnloadingRemarksSanitiser,
                UnloadingRemarksEmptyStringToNullSanitiser>(
                    "sanitiserFactory://UnloadingRemarksEmptyStringToNull");

            //Set Transit Status
            m_Container.RegisterType<ISetTransitStatusPresenter,
                SetTransitStatusPresenter>();
            m_Container.RegisterType<ISetTransitStatusView,
                SetTransitStatusView>();

            //Arrival Template Editor
            m_Container.RegisterType<ICtcArrivalTemplateEditorHostPresenter, CtcArrivalTemplateEditorHostPresenter>();
            m_Container.RegisterType<ICtcArrivalTemplateEditorHostView, CtcArrivalTemplateEditorHostView>();

            m_Container.RegisterType<ICtcArrivalInitialiser, CtcArrivalInitialiser>();

            // Arrival template saving mirrors declaration template saving, with separate dialog,
            // presenter and manager interfaces.
            m_Container.RegisterType<ICtcSaveArrivalTemplateDialog,
                CtcSaveArrivalTemplateDialog>();

            m_Container
                .RegisterType<ICtcSaveArrivalTemplateDialogPresenter,
                    CtcSaveArrivalTemplateDialogPresenter>();

            m_Container
                .RegisterType<ISaveCtcArrivalTemplateManager,
                    SaveCtcArrivalTemplateManager>();

            // The guarantee report screen uses a presenter, a view, a download controller and a
            // save-file dialog wrapper, each mapped transient.
            m_Container
                .RegisterType<IGenerateCtGuaranteeReportPresenter,
                    GenerateCtGuaranteeReportPresenter>();
            m_Container
                .RegisterType<IGenerateCtGuaranteeReportView,
                    GenerateCtGuaranteeReportView>();

            m_Container
                .RegisterType<ICtGuaranteeReportDownloadController,
                    CtGuaranteeReportDownloadController>();

            m_Container
                .RegisterType<ISaveFileDialogWrapper,
                    SaveFileDialogWrapper>();
        }
        #endregion
    }
}
