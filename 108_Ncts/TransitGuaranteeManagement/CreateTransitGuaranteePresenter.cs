using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeManagement
{
    /// <summary>
    /// Presenter for the Create Transit Guarantee UI
    /// </summary>
    public class CreateTransitGuaranteePresenter : ICreateTransitGuaranteePresenter, IModalDialogPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICreateTransitGuaranteeView m_View;
        private readonly IMessageBoxService m_MessageBoxService;

        private ITransitGuarantee m_SelectedTransitGuarantee;

        #region Constructors
        public CreateTransitGuaranteePresenter(
            ICreateTransitGuaranteeView view, 
            IDelegateCommandFactory delegateCommandFactory, 
            IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            
            CreateCommands(delegateCommandFactory);
        }
        #endregion

        #region ISubViewPresenter

        /// <summary>
        /// Returns the view used by this sub view presenter
        /// </summary>
        public object View
        {
            get
            {
                return m_View;
            }
        }

        /// <summary>
        /// region manager used to display other required views.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        #region Command Properties

        /// <summary>
        /// Command to complete the view process and return the selected object
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Command to complete the view process with a Cancel clause
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Handles the Transit Guarantee Reference View Object Selected Command
        /// </summary>
        public ICommand GuaranteeReferenceSelectedCommand { get; private set; }

        #endregion

        #endregion

        #region ICreateTransitGuaranteePresenter methods

        /// <summary>
        /// Gets the dialog output
        /// </summary>
        /// <returns>Transit guarantee selected by the user</returns>
        public object GetDialogOutput()
        {
            // return the selected guarantee (may be null if creation process was cancelled
            return m_SelectedTransitGuarantee;
        }
        #endregion

        #region CreateCommands

        /// <summary>
        /// Create Commands for each of the actions available on the view
        /// </summary>
        /// <param name="delegateCommandFactory">Command factory to used to create the commands</param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            GuaranteeReferenceSelectedCommand =
                delegateCommandFactory.CreateDelegateCommand<TransitGuaranteeReferenceViewObject>(
                    GuaranteeReferenceSelectedCommandHandler);
        }
        #endregion

        #region SetupPresenter
        /// <summary>
        /// setup the presenter with all the required information
        /// </summary>
        public void SetupPresenter(string associatedProfileDescription)
        {
            try
            {
                var availableGuarantees = NctsServiceClient.GetValidTransitGuarantees();
                var matchingAvailableGuarantees = new List<ITransitGuarantee>();

                if (!string.IsNullOrEmpty(associatedProfileDescription))
                {
                    matchingAvailableGuarantees = availableGuarantees.Where(x => !string.IsNullOrEmpty(x.ProfileDescription)
                        && x.ProfileDescription == associatedProfileDescription).ToList();
                }

                if (matchingAvailableGuarantees.Any())
                {
                    SetTransitGuaranteeView(matchingAvailableGuarantees);
                }
                else
                {
                    SetTransitGuaranteeView(availableGuarantees);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("An unexpected exception occurred when fetching Available Transit Guarantees")
                    .Exception(ex));
                m_MessageBoxService.Alert(Resources.AvailableTransitGuaranteesFetchCaption,
                                          Resources.AvailableTransitGuaranteesFetchMainInstruction,
                                          Resources.AvailableTransitGuaranteesFetchMessage);
            }
            
        }
        #endregion

        #region SetBinding
        /// <summary>
        /// Sets the binding on the view
        /// </summary>
        /// <param name="availableGuarantees">Available guarantees fetched from NCTS Server</param>
        private void SetTransitGuaranteeView(IList<ITransitGuarantee> availableGuarantees)
        {
            var view =
                new TransitGuaranteeReferencesViewObject()
                {
                    TransitGuaranteeReferences = availableGuarantees.Select(x => new TransitGuaranteeReferenceViewObject(x))
                                                        .ToList()
                };

            m_View.SetPresenter(this);

            m_View.SetBinding(view);
        }
        #endregion

        #region Command handlers

        /// <summary>
        /// Handles the guarantee reference selected command
        /// </summary>
        /// <param name="selectedGuarantee">Transit guarantee selected</param>
        private void GuaranteeReferenceSelectedCommandHandler(TransitGuaranteeReferenceViewObject selectedGuarantee)
        {

            if (selectedGuarantee == null)
            {
                m_MessageBoxService.Alert(Resources.GuaranteeReferenceCaption,
                                          Resources.NoGuaranteeReferenceSelectedPrompt,
                                          Resources.NoGuaranteeReferenceSelectedMessage);
                return;
            }

            // confirm that the object selected actually contains a valid guarantee amount
            var amount =
                selectedGuarantee.WrappedTransitGuarantee.Amounts.FirstOrDefault(x => x.ValidFrom.Date <= DateTime.Now.Date && (!x.ValidTo.HasValue|| x.ValidTo.Value.Date >= DateTime.Now.Date));

            if (amount == null)
            {
                m_MessageBoxService.Alert(Resources.CreateTransitGuaranteePresenterSelectedGuaranteeReferenceHasNoValidAmountTitle,
                                           Resources.CreateTransitGuaranteePresenterSelectedGuaranteeReferenceHasNoValidAmountInstruction,
                                           Resources.CreateTransitGuaranteePresenterSelectedGuaranteeReferenceHasNoValidAmountDescription,
                                           DialogIcon.Warning);

                // cancel out of the add transit guarantee popup so that the user tries again
                CancelCommand.Execute(null);

                return;
            }
            m_SelectedTransitGuarantee = selectedGuarantee.WrappedTransitGuarantee;
            AcceptCommand.Execute(null);

        }

        #endregion

        #region Server Client
        private INctsServiceClient m_NctsServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        private INctsServiceClient NctsServiceClient
        {
            get { return m_NctsServiceClient ?? (m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>()); }
        }
        #endregion
    }
}
