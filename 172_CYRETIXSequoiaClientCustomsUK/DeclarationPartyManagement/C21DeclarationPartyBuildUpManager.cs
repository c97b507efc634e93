#region

using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
    public class C21DeclarationPartyBuildUpManager : IC21DeclarationPartyBuildUpManager
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="C21DeclarationPartyBuildUpManager"/> class.
        /// </summary>
        /// <param name="container">DI container used to produce instances of declaration part managers</param>
        public C21DeclarationPartyBuildUpManager(IUnityContainer container)
        {
            Container = container;
            DeclarationPartyManagers = new List<IC21DeclarationPartyManager>();
        }

        /// <summary>
        /// list of all of the declaration part managers used in the build up process
        /// </summary>
        public List<IC21DeclarationPartyManager> DeclarationPartyManagers { get; private set; }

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
            foreach (IC21DeclarationPartyManager partyManager in Container.ResolveAll<IC21DeclarationPartyManager>())
            {
                partyManager.PersistenceController = PersistenceController;
                DeclarationPartyManagers.Add(partyManager);
            }
        }

        /// <summary>
        /// Manages the declaration for each of the declaration managers that has been provided for this manager
        /// </summary>
        /// <param name="declaration"></param>
        public void ManageDeclaration(C21Declaration declaration)
        {
            foreach (IC21DeclarationPartyManager partyManager in DeclarationPartyManagers)
            {
                partyManager.ManageDeclaration(declaration);
            }
        }

        /// <summary>
        /// Called when the host is closed so that events associated with the declaration header part manager can
        /// be unbound
        /// </summary>
        public void HostClosed()
        {
            foreach (IC21DeclarationPartyManager partyManager in DeclarationPartyManagers)
            {
                partyManager.UnbindEvents();
            }
        }
        #endregion
    }
}
