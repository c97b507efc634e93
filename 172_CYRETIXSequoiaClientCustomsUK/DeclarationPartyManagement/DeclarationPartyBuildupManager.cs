#region

using System;
using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
    /// <summary>
    /// Handles details of creating various contracts to create managers etc.
    /// </summary>
    public class DeclarationPartyBuildupManager : IDeclarationPartyBuildupManager
    {
        public DeclarationPartyBuildupManager(IUnityContainer container)
        {
            Container = container;
            DeclarationPartyManagers = new List<IDeclarationPartyManager>();
        }

        /// <summary>
        /// Gets the list of <see cref="IDeclarationPartyManager"/>s
        /// </summary>
        public List<IDeclarationPartyManager> DeclarationPartyManagers { get; private set; }

        /// <summary>
        /// Gets or sets the persistence controller used by the different managers
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets or sets the unity DI container
        /// </summary>
        protected IUnityContainer Container { get; set; }

        #region IDeclarationPartBuildUpManager Members

        /// <summary>
        /// Sets up managers.
        /// </summary>
        public void SetupManagers()
        {
            foreach (IDeclarationPartyManager partyManager in Container.ResolveAll<IDeclarationPartyManager>())
            {
                partyManager.PersistenceController = PersistenceController;
                DeclarationPartyManagers.Add(partyManager);
            }
        }

        AccountNoteAlertType m_AlertType;
        /// <summary>
        /// Manages the declaration for each of the declaration managers that has been provided for this manager
        /// </summary>
        /// <param name="declaration"></param>
        public void ManageDeclaration(Declaration declaration)
        {
            m_AlertType = declaration.DeclarationType.IsImport
                              ? AccountNoteAlertTypeDataRow.ImportDeclaration(declaration.PersistenceManager)
                              : AccountNoteAlertTypeDataRow.ExportDeclaration(declaration.PersistenceManager);

            foreach (IDeclarationPartyManager partyManager in DeclarationPartyManagers)
            {
                partyManager.ManageDeclaration(declaration);
            }
        }

        public void OnPartyChanged(object sender, EventArgs<Account> e)
        {
            ConfigureDeclarationFromAccount(e.Data);

            var service = Container.Resolve<IAccountAlertService>();
            if (service == null)
                return;

            service.CheckAndDisplayAccountNotes(new[] { e.Data }, m_AlertType, false);
        }
        public void ConfigureDeclarationFromAccount(Account account)
        {
            foreach (IDeclarationPartyManager partyManager in DeclarationPartyManagers)
            {
                partyManager.PartyChanged(account);
            }
        }

        /// <summary>
        /// Called when the host is closed so that events associated with the declaration header part manager can
        /// be unbound
        /// </summary>
        public void HostClosed()
        {
            foreach (IDeclarationPartyManager partyManager in DeclarationPartyManagers)
            {
                partyManager.UnbindEvents();
            }
        }

        public void UnmanageDeclaration()
        {
            foreach (IDeclarationPartyManager partyManager in DeclarationPartyManagers)
            {
                partyManager.UnbindEvents();
            }
        }
        #endregion
    }
}
