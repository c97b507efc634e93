using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CommodityDocumentSelection
{
    /// <summary>
    /// A presenter which controls the CDS commodity document selection.
    /// </summary>
    public class CdsCommodityDocumentSelectionPresenter : ICdsCommodityDocumentSelectionPresenter, IModalDialogPresenter
    {
        #region Member Variables
        private readonly ICdsCommodityDocumentSelectionView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_Container;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private CommodityDetailViewObject m_ViewObject;
        private IList<ICdsDocumentCertificateAuthorisationReference> m_SelectedDocuments;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsCommodityDocumentSelectionPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="commandFactory">The command factory.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="container">The container.</param>
        /// <param name="lookupService">The look up service.</param>
        public CdsCommodityDocumentSelectionPresenter(ICdsCommodityDocumentSelectionView view,
                                                      IDomainEntitiesProvider domainEntitiesProvider,
                                                      IDelegateCommandFactory commandFactory,
                                                      IMessageBoxService messageBoxService,
                                                      IUnityContainer container,
                                                      ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_Container = container;
            m_LookupService = lookupService;
            m_View = view;
            m_View.SetPresenter(this);

            CreateCommands(commandFactory);
        }
        #endregion

        #region ICdsCommodityDocumentSelectionPresenter Members
        /// <summary>
        /// Gets the view.
        /// </summary>
        public object View
        {
            get { return m_View; }
        }
        /// <summary>
        /// Gets or sets the region manager.
        /// </summary>
        /// <value>
        /// The region manager.
        /// </value>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Gets or sets the accept command.
        /// </summary>
        /// <value>
        /// The accept command.
        /// </value>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Gets or sets the cancel command.
        /// </summary>
        /// <value>
        /// The cancel command.
        /// </value>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Gets or sets the initiate cancel command.
        /// </summary>
        /// <value>
        /// The initiate cancel command.
        /// </value>
        public ICommand InitiateCancelCommand { get; set; }

        /// <summary>
        /// Gets or sets the ok command.
        /// </summary>
        /// <value>
        /// The ok command.
        /// </value>
        public ICommand OkCommand { get; set; }

        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="commandFactory">The command factory.</param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            OkCommand = commandFactory.CreateDelegateCommand<object>(OkCommandHandler);
            InitiateCancelCommand = commandFactory.CreateDelegateCommand<object>(InitiateCancelCommandHandler);
        }

        /// <summary>
        /// Initiates the cancel command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void InitiateCancelCommandHandler(object obj)
        {
            var anyDocumentsUsed =
                m_ViewObject.Measures.SelectMany(measure => measure.MeasureConditions)
                            .SelectMany(condition => condition.ConditionDetails)
                            .Any(doc => doc.IsUsed);

            if (anyDocumentsUsed && m_MessageBoxService.PromptQuestion(Resources.CdsCommodityDocumentSelectionPresenterConfirmCancelCaption, Resources.CdsCommodityDocumentSelectionPresenterConfirmCancelMessage) != PromptQuestionResult.Yes)
            {
                  return;
            }

            CancelCommand.Execute(null);
        }

        /// <summary>
        /// Oks the command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void OkCommandHandler(object obj)
        {
            IList<CommodityMeasureDocumentViewObject> usedDocuments =
                m_ViewObject.Measures.SelectMany(measure => measure.MeasureConditions)
                            .SelectMany(condition => condition.ConditionDetails)
                            .Where(doc => doc.IsUsed)
                            .ToList();

            if (!usedDocuments.Any())
            {
                m_MessageBoxService.Alert(Resources.CdsCommodityDocumentSelectionPresenterNoDocumentsSelectedMessageCaption, Resources.CdsCommodityDocumentSelectionPresenterNoDocumentsSelectedDetail);
                return;
            }

            m_SelectedDocuments =
                usedDocuments.Where(x => !string.IsNullOrEmpty(x.Code))
                             .Select(doc =>
                             {
                                 var reference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
                                 reference.Type = doc.Code;
                                 reference.Status = doc.DocumentStatus;
                                 reference.Identifier = doc.Reference;
                                 reference.Unit = doc.Units;
                                 reference.Quantity = doc.Quantity;
                                 reference.ValidityDate = doc.ValidityDate;
                                 reference.IssuingAuthority = doc.IssuingAuthority;
                                 reference.Reason = doc.Reason;
                                 return reference;
                             })
                             .ToList();

            AcceptCommand.Execute(null);
        }
        #endregion

        #region ICdsCommodityDocumentSelectionPresenter
        /// <summary>
        /// Sets up.
        /// </summary>
        /// <param name="measuresToDisplay">The measures to display.</param>
        /// <param name="measureConditionsToIgnore">The measure conditions to ignore.</param>
        public void Setup(IList<ICommodityMeasure> measuresToDisplay, IList<ICommodityMeasureCondition> measureConditionsToIgnore)
        {
            var filteredMeasures = FilterOutMeasureConditionsWhichShouldBeIgnored(measuresToDisplay, measureConditionsToIgnore);
            m_ViewObject = new CommodityDetailViewObject(filteredMeasures);
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            m_View.SetBindingSource(m_ViewObject);
        }

        /// <summary>
        /// Filters the out measure conditions which should be ignored.
        /// </summary>
        /// <param name="measuresToDisplay">The measures to display.</param>
        /// <param name="measureConditionsToIgnore">The measure conditions to ignore.</param>
        /// <returns></returns>
        private static IList<ICommodityMeasure> FilterOutMeasureConditionsWhichShouldBeIgnored(IList<ICommodityMeasure> measuresToDisplay, IList<ICommodityMeasureCondition> measureConditionsToIgnore)
        {
            IList<ICommodityMeasure> filteredMeasures = new List<ICommodityMeasure>();

            foreach (var measure in measuresToDisplay)
            {
                foreach (var condition in measure.MeasureConditions.Where(condition => measureConditionsToIgnore.Contains(condition)).ToList())
                {
                    measure.MeasureConditions.Remove(condition);
                }

                filteredMeasures.Add(measure);
            }

            return filteredMeasures;
        }

        /// <summary>
        /// Called when [view object property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsUsed")
            {
                HandleDocumentUsedStateChanged(sender);
            }
        }

        /// <summary>
        /// Handles the document used state changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void HandleDocumentUsedStateChanged(object sender)
        {
            var document = sender as CommodityMeasureDocumentViewObject;

            if (document == null || string.IsNullOrEmpty(document.Code))
            {
                return;
            }

            if (document.IsUsed)
            {
                AddNewTabForAssociatedDocument(document);
                PerformAutoPopulateOfDocument(document);

                return;
            }
 
            m_View.RemoveTabForAssociatedDocument(document);
            ResetViewObject(document);
        }

        /// <summary>
        /// Performs the auto populate of document.
        /// </summary>
        /// <param name="document">The document.</param>
        private void PerformAutoPopulateOfDocument(CommodityMeasureDocumentViewObject document)
        {
            ICdsDocumentCodeLookup matchingDocumentCode = m_LookupService.GetSingleLookup<ICdsDocumentCodeLookup>("Code = '{0}'", document.Code);

            if (!string.IsNullOrEmpty(matchingDocumentCode?.StaticText))
            {
                document.Reason = matchingDocumentCode.StaticText;
            }
        }

        /// <summary>
        /// Adds the new tab for associated document.
        /// </summary>
        /// <param name="document">The document.</param>
        private void AddNewTabForAssociatedDocument(CommodityMeasureDocumentViewObject document)
        {
            var tabPresenter = m_Container.Resolve<ICommodityDocumentTabPresenter>();
            tabPresenter.Setup(document);
            m_View.AddTabForAssociatedDocument(tabPresenter.Control);
        }

        /// <summary>
        /// Resets the view object.
        /// </summary>
        /// <param name="document">The document.</param>
        private void ResetViewObject(CommodityMeasureDocumentViewObject document)
        {
            document.DocumentStatus = null;
            document.Reference = null;
            document.Units = null;
            document.Quantity = null;
            document.ValidityDate = null;
            document.IssuingAuthority = null;
            document.Reason = null;
        }

        /// <summary>
        /// Determines whether document details have been populated.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns></returns>
        private bool HasDocumentDetailsBeenPopulated(CommodityMeasureDocumentViewObject document)
        {
            return !((string.IsNullOrEmpty(document.DocumentStatus) &&
                      string.IsNullOrEmpty(document.Reference) &&
                      string.IsNullOrEmpty(document.Units) &&
                      !document.Quantity.HasValue &&
                      !document.ValidityDate.HasValue &&
                      string.IsNullOrEmpty(document.IssuingAuthority) &&
                      string.IsNullOrEmpty(document.Reason)));
        }
        #endregion

        #region IModalDialogPresenter Members
        /// <summary>
        /// Gets the dialog output.
        /// </summary>
        ///
        /// <returns>
        /// The output of the dialog.
        /// </returns>
        public object GetDialogOutput()
        {
            return m_SelectedDocuments;
        }
        #endregion
    }
}
