/*
 * Describes the OLI import declaration entry shown when creating declarations, and starts creation
 * on request. Its fixed properties place it in the import sub-group at order 70, mark it as import
 * only, and allow air, sea and road. Create resolves an OLI declaration presenter through
 * SafeResolve and hands it the source objects. Unlike the EID and OLE creators, Create builds no
 * view name and does not use the region manager, even though the constructor stores one.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public class OliDeclarationCreator : IDeclarationCreationInfo
    {
        public string GroupName
        {
            get { return Resources.DeclarationCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.DeclarationCreationGroupImportLabel; }
        }

        public int SubGroupOrder
        {
            get { return 70; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeOliDescription; }
        }

        public string DeclarationType
        {
            // Reported to callers as this entry's type, but Create does not pass it on: the
            // presenter's Create receives only the source objects.
            get { return "OLI"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/oli"; }
        }

        public bool IsImportDeclarationType
        {
            get { return true; }
        }

        public bool IsExportDeclarationType
        {
            get { return false; }
        }

        protected IRegionManager RegionManager { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }

        public bool OnlyShownWhenCreatingFromJob
        {
            get { return false; }
        }

        public bool OmitWhenCreatingFromJob
        {
            get { return false; }
        }

        public TransportTypeEnum ApplicableTransportTypes
        {
            get { return TransportTypeEnum.Air | TransportTypeEnum.Sea | TransportTypeEnum.Road; }
        }

        public OliDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            var presenter = UnityContainer.SafeResolve<IOliDeclarationPresenter>();
            // A null presenter is the only failure this method reports.
            if (presenter == null)
                return false;
            
            // What the presenter's Create does is not inspected; once it returns, the result is
            // true.
            presenter.Create(objectsToCreateFrom);
            return true;
        }
    }
}
