/*
 * Describes the OLE export declaration entry shown when creating declarations, and opens a new one
 * on request. Its fixed properties put it in the export sub-group at order 60, mark it as export
 * only, and allow air, sea and road. Create gets an OLE declaration presenter from the container
 * through SafeResolve and has it build a declaration of type OLE from the supplied objects. It
 * then shows the presenter's view in the child-forms region. The container and region manager sit
 * in protected properties that the constructor sets.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.OleEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public class OleDeclarationCreator : IDeclarationCreationInfo
    {
        public string GroupName
        {
            get { return Resources.DeclarationCreationGroupUkChiefLabel; }
        }

        public string SubGroupName
        {
            get { return Resources.DeclarationCreationGroupExportLabel; }
        }

        public int SubGroupOrder
        {
            get { return 60; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeOldDescription; }
        }

        public string DeclarationType
        {
            get { return "OLE"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }
        
        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/ole"; }
        }

        public bool IsImportDeclarationType
        {
            get { return false; }
        }

        public bool IsExportDeclarationType
        {
            get { return true; }
        }

        /// <summary>
        /// Protected, so derived classes can read them; the private setters mean only this class
        /// assigns them.
        /// </summary>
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

        public OleDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // The result of SafeResolve is checked for null, so a missing presenter ends creation
            // with false instead of failing further down.
            var presenter = UnityContainer.SafeResolve<IOleDeclarationPresenter>();
            if (presenter == null)
                return false;

            var newDeclaration = presenter.NewDeclaration(DeclarationType, objectsToCreateFrom);
            // No view is added when the presenter returns no declaration.
            if (newDeclaration == null)
                return false;

            var viewName = "view://oleDeclarationEditor/" + newDeclaration.Id;
            RegionManager.Regions["region://childForms"].Add(presenter.View, viewName);
            return true;
        }
    }
}
