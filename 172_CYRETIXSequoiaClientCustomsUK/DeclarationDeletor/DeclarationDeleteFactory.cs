using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using IConfirmationService = CYRETIX.Sequoia.Client.Interface.Services.IConfirmationService;
using DeclarationTypeDataRow = CYRETIX.Sequoia.BusinessObjectModel.DeclarationTypeDataRow;
using DeclarationStatusDataRow = CYRETIX.Sequoia.BusinessObjectModel.DeclarationStatusDataRow;
using DeclarationService = CYRETIX.Sequoia.Server.Client.DeclarationService;


namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationDeletor
{
    /// <summary>
    /// Confirmation step with ActionOrder 0. It rejects a missing declaration, asks the server
    /// whether deletion is allowed, and only then shows the delete prompt.
    /// </summary>
    public class DefaultDeclarationDeletorConfirmationAction : IActionToConfirm
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Obtained once from the factory in the constructor and reused by every Confirm call.
        /// </summary>
        private DeclarationService.IDeclarationServiceClient m_DeclarationServiceClient;
                
        public string Uri
        {
            get { return "confirm://deleteDeclaration"; }
        }

        public int ActionOrder
        {
            get { return 0; }
        }

        public DefaultDeclarationDeletorConfirmationAction(IMessageBoxService messageBoxService,
                                                           IServiceClientFactory serviceClientFactory, 
                                                           IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<DeclarationService.IDeclarationServiceClient>();
        }

        public bool Confirm(object parameter)
        {
            // The as cast yields null for any parameter that is not a Declaration.
            var declaration = parameter as Declaration;
            if (declaration.IsBusinessObjectNull())
            {
                m_MessageBoxService.Alert(Resources.DeleteDeclarationTitle,
                                          Resources.CannotDeleteDeclarationMessage,
                                          Resources.UnknownDeclarationObjectMessage);
                return false;
            }

            // The server check takes an entity identifier rather than the declaration, so one is
            // created through the domain entities provider and given only the declaration id.
            var entityIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            entityIdentifier.Id = declaration.DeclarationID;

            // Each returned string is a reason why deletion is blocked, and an empty list means
            // deletion is allowed. For example, two reasons become two lines in one alert, and
            // Confirm returns false.
            IList<string> cannotDeleteList = m_DeclarationServiceClient.CanDeleteDeclaration(entityIdentifier);
            if (cannotDeleteList.Any())
            {
                var messageBuilder = new StringBuilder();
                foreach (string message in cannotDeleteList)
                {
                    messageBuilder.AppendLine(message);
                }
                m_MessageBoxService.Alert(Resources.DeleteDeclarationTitle, Resources.CannotDeleteDeclarationMessage, messageBuilder.ToString());
                return false;
            }

            // Returns true only when the user picks Delete; any other prompt result cancels the
            // deletion.
            return m_MessageBoxService.PromptDelete(Resources.PromptDeleteDeclarationMessage) == PromptDeleteResult.Delete;
        }
    }

    /// <summary>
    /// Confirmation step with ActionOrder 200. It asks for a reason for deletion only when customs
    /// has responded to the declaration and either accepted it or it is in inventory failure.
    /// </summary>
    public class ReasonForDeletionConfirmationAction : IActionToConfirm
    {
        private readonly IMessageBoxService m_MessageBoxService;

        public string Uri
        {
            get { return "confirm://deleteDeclaration"; }
        }

        public int ActionOrder
        {
            get { return 200; }
        }

        public ReasonForDeletionConfirmationAction(IMessageBoxService messageBoxService)
        {
            m_MessageBoxService = messageBoxService;
        }

        public bool Confirm(object parameter)
        {
            var declaration = parameter as Declaration;
            if (declaration.IsBusinessObjectNull())
            {
                m_MessageBoxService.Alert(Resources.DeleteDeclarationTitle,
                                          Resources.CannotDeleteDeclarationMessage,
                                          Resources.UnknownDeclarationObjectMessage);
                return false;
            }

            // The first flag needs any SadResponse of type ACC. The second flag also needs an
            // acceptance entry under such a response that has an ICS code.
            bool responseReceivedFromCustoms = declaration.SadHeader.SadResponses.Where(response => response.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager)).Any();
            bool declarationWasAcceptedByCustoms = (from response in declaration.SadHeader.SadResponses where response.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager) from acceptance in response.SadAcceptanceResponses where acceptance.IcsCode.IsBusinessObjectNotNull() select acceptance).Any();

            // Traced cases: with no ACC response, this returns true without a dialog, even when
            // the status is InventoryFailure. With an ACC response but no ICS code and a status
            // other than InventoryFailure, it also returns true. An ACC response with an ICS code,
            // or an ACC response with the InventoryFailure status, falls through to the reason
            // dialog.
            if (!responseReceivedFromCustoms ||
                (!declarationWasAcceptedByCustoms && declaration.DeclarationStatus != DeclarationStatusDataRow.InventoryFailure(declaration.PersistenceManager)))
            {
                return true;
            }

            return CheckForReasonForAmendment(Resources.ReasonForDeletionCaption, Resources.ReasonForDeletionDescription, declaration);
        }

        /// <summary>
        /// Cancel returns false and stops the deletion. Any other dialog result stores the entered
        /// reason on the first amendment, creating one if the header has none. Nothing is saved in
        /// this method.
        /// </summary>
        private bool CheckForReasonForAmendment(string dialogCaption, string dialogDescription, Declaration declaration)
        {
            using (var form = new ReasonForAmendmentForm(dialogCaption, dialogDescription, m_MessageBoxService))
            {
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                var amendment = declaration.SadHeader.Amendments.Count == 0
                                    ? declaration.SadHeader.AddNewAmendment()
                                    : declaration.SadHeader.Amendments[0];
                amendment.Reason = form.Reason;
            }
            return true;
        }
    }

    public class BusinessObjectDeclarationDeletor : IDeclarationDeletor
    {
        private readonly IConfirmationService m_ConfirmationService;
        private readonly ISendMessageService m_SendMessageService;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Type codes the factory maps to this deletor; "OLI" belongs to
        /// OfflineImportDeclarationDeletor instead. If two deletors report the same code,
        /// Dictionary.Add in the factory constructor throws.
        /// </summary>
        public string[] DeclarationTypes
        {
            get
            {
                return new[]
                           {
                               "ICR",
                               "ECR",
                               "OLE",
                               "EFD",
                               "ELP",
                               "ESD",
                               "ESP",
                               "FSD",
                               "IFD",
                               "IFW",
                               "ISD",
                               "ISW",
                               "SFD",
                               "EID" // Entry In Declarant's Records
                           };
            }
        }

        /// <summary>
        /// When true, the declaration is reloaded from the data source through the persistence
        /// controller before any confirmation runs.
        /// </summary>
        public bool ImportEntities { get; set; }

        public BusinessObjectDeclarationDeletor(IConfirmationService confirmationService,
                                               ISendMessageService sendMessageService,
                                               IPersistenceControllerService persistenceControllerService,
                                               IMessageBoxService messageBoxService,
                                               IUnityContainer unityContainer)
        {
            m_ConfirmationService = confirmationService;
            m_SendMessageService = sendMessageService;
            m_PersistenceControllerService = persistenceControllerService;
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
        }

        public bool Delete(object objectToDelete, params object[] extraInfo)
        {
            // If extraInfo is null, a new controller is created. Otherwise the first
            // IPersistenceController found in extraInfo is used, or a new one if there is none. A
            // call that passes no extra arguments gets an empty array, not null, so it takes the
            // second branch.
            var persistenceController = extraInfo == null
                                            ? m_PersistenceControllerService.CreatePersistenceController()
                                            : extraInfo.FirstOrDefault(x => x is IPersistenceController) as
                                              IPersistenceController ??
                                              m_PersistenceControllerService.CreatePersistenceController();

            // The direct cast throws InvalidCastException for anything that is not a Declaration.
            return CheckAndDeleteDeclaration((Declaration)objectToDelete, persistenceController);
        }

        /// <summary>
        /// The order is: optional reload, then confirmation, then choosing between a local delete
        /// and a transmitted cancellation request. Returns false as soon as the user or any step
        /// declines.
        /// </summary>
        private bool CheckAndDeleteDeclaration(Declaration declaration, IPersistenceController persistenceController)
        {
            if (ImportEntities)
            {
                declaration = ImportDeclaration(declaration, persistenceController);
            }

            if (!m_ConfirmationService.Confirm("confirm://deleteDeclaration", declaration))
            {
                return false;
            }

            // OLE and OLI declarations, and declarations customs has not accepted, are deleted
            // locally. Accepted ones need a cancellation request sent to customs. For example, an
            // InventoryFailure declaration counts as accepted and goes down the transmit path.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager)
                || declaration.DeclarationType == DeclarationTypeDataRow.OLI(declaration.PersistenceManager)
                || !IsDeclarationAcceptedByCustoms(declaration))
            {
                return DoDeleteDeclaration(declaration, persistenceController);
            }

            return DoTransmitDeclarationDeletionRequest(declaration, persistenceController);
        }

        private Declaration ImportDeclaration(Declaration declaration, IPersistenceController persistenceController)
        {
            // DataSourceOnly skips cached entities. Indexing [0] assumes the primary key is found.
            return persistenceController.FetchEntities<Declaration>(new PrimaryKeyList(new[] { declaration.PrimaryKey }), FensaFen.Persistence.QueryStrategy.DataSourceOnly)[0];
        }

        /// <summary>
        /// Unlike the check in ReasonForDeletionConfirmationAction, this counts an ICS-coded
        /// acceptance under any response type, not just ACC.
        /// </summary>
        private static bool IsDeclarationAcceptedByCustoms(Declaration declaration)
        {
            if (declaration.DeclarationStatus == DeclarationStatusDataRow.InventoryFailure(declaration.PersistenceManager))
            {
                return true;
            }

            var acceptedByCustoms = (from response in declaration.SadHeader.SadResponses
                                     from acceptance in response.SadAcceptanceResponses
                                     where acceptance.IcsCode.IsBusinessObjectNotNull()
                                     select acceptance).Any();
            return acceptedByCustoms;
        }

        private bool DoTransmitDeclarationDeletionRequest(Declaration declaration, IPersistenceController persistenceController)
        {
            // The gateway is resolved on each call. A null or empty gateway name returns false
            // before the declaration is touched.
            var gatewayResolver = m_UnityContainer.Resolve<DeclarationGatewayResolver>();
            string gatewaName = gatewayResolver.GetGatewayName(declaration);
            if (string.IsNullOrEmpty(gatewaName))
            {
                return false;
            }
            // The lock and the new status are saved before the send, so a failed save stops the
            // send. A failed send still leaves the saved status in place.
            if (!declaration.Locked)
            {
                declaration.Locked = true;
            }
            declaration.DeclarationStatus = DeclarationStatusDataRow.CancelationRequestedAwaitingTransmission(declaration.PersistenceManager);
            if (!persistenceController.SaveChanges())
            {
                return false;
            }
            // Sends the declaration through the resolved gateway with message type "CUSDEC" and
            // code "XTC".
            return m_SendMessageService.Send(declaration, gatewaName, "CUSDEC", "XTC");
        }

        private bool DoDeleteDeclaration(Declaration declaration, IPersistenceController persistenceController)
        {
            // The job header is read before DeleteDeclaration runs, so the job can still be
            // notified after the declaration is gone.
            var jobHeader = declaration.JobHeader;
            if (!declaration.DeleteDeclaration())
            {
                m_MessageBoxService.Alert(Resources.DeleteDeclarationTitle, Resources.CannotDeleteDeclarationMessage, null);
                return false;
            }
            if (!persistenceController.SaveChanges())
            {
                return false;
            }
            // Notifications follow a successful save. If either send fails, this returns false
            // even though the delete is already saved.
            if (!m_SendMessageService.Send(declaration, "process://process.modified.declaration"))
            {
                return false;
            }
            if (!jobHeader.IsBusinessObjectNull())
            {
                return m_SendMessageService.Send(jobHeader, "process://process.joblinksupdated.job");
            }
            return true;
        }
    }

    public class DeclarationDeleteFactory : IDeclarationDeleteFactory
    {
        /// <summary>
        /// Keyed by declaration type code, with one deletor per code; it is filled only in the
        /// constructor.
        /// </summary>
        private readonly Dictionary<string, IDeclarationDeletor> m_DeclarationDeletors;

        public DeclarationDeleteFactory(IUnityContainer container)
        {
            var deletors = container.ResolveAll<IDeclarationDeletor>();
            m_DeclarationDeletors = new Dictionary<string, IDeclarationDeletor>();
            foreach (var declarationDeletor in deletors)
            {
                foreach (var declarationType in declarationDeletor.DeclarationTypes)
                {
                    m_DeclarationDeletors.Add(declarationType, declarationDeletor);
                }
            }
        }

        public IDeclarationDeletor GetDeclarationDeletor(object parameter)
        {
            // A Declaration maps to its type code and an IOfflineImportDeclaration maps to "OLI".
            // Anything else gives null and throws.
            var declarationType = parameter is Declaration
                                      ? ((Declaration)parameter).DeclarationType.Code
                                      : parameter is IOfflineImportDeclaration ? "OLI"
                                      : null;
            if (declarationType == null)
            {
                throw new InvalidOperationException("Invalid declaration type (type should either be Declaration or IOfflineImportDeclaration)");
            }
            IDeclarationDeletor declarationDeletor;
            // TryGetValue leaves declarationDeletor null for an unregistered code, which then
            // throws with that code in the message.
            m_DeclarationDeletors.TryGetValue(declarationType, out declarationDeletor);
            if (declarationDeletor == null)
            {
                throw new InvalidOperationException(string.Format("No DeclarationDeletor registered for type [{0}]",declarationType));
            }
            return declarationDeletor;
        }
    }
    /// <summary>
    /// Ignores ImportEntities and extraInfo. It returns the user's answer whether or not the server
    /// call succeeds, and casts the object to IOfflineImportDeclaration only after confirmation.
    /// </summary>
    public class OfflineImportDeclarationDeletor : IDeclarationDeletor
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly DeclarationService.IDeclarationServiceClient m_DeclarationServiceClient;

        public bool ImportEntities { get; set; }

        public string[] DeclarationTypes
        {
            get { return new[] {"OLI"}; }
        }

        public OfflineImportDeclarationDeletor(DeclarationService.IDeclarationServiceClient declarationServiceClient, IMessageBoxService messageBoxService)
        {
            m_DeclarationServiceClient = declarationServiceClient;
            m_MessageBoxService = messageBoxService;
        }

        public bool Delete(object objectToDelete, params object[] extraInfo)
        {
            bool confirmed = ConfirmDelete(Resources.PromptDeleteDeclarationMessage);
            if (confirmed)
            {
                m_DeclarationServiceClient.DeleteOfflineImportDeclaration(((IOfflineImportDeclaration)objectToDelete).Id);
            }
            return confirmed;
        }
        private bool ConfirmDelete(string message)
        {
            return m_MessageBoxService.PromptDelete(message) == PromptDeleteResult.Delete;
        }
    }
}
