/*
 * Describes the EID declaration entry offered when creating declarations, and opens a new
 * declaration in an editor when that entry is chosen. The read-only properties supply the resource
 * labels, sort order, authorisation key and filters: import only, not inventory-linked, and air,
 * sea and road combined as flags. Create does the work. It resolves an editor host presenter from
 * the Unity container and asks it for a new declaration of type EID built from the supplied
 * objects. It then adds the host's view to the child-forms region under a name built from the new
 * declaration's Id.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public class EidrDeclarationCreator : IDeclarationCreationInfo
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;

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
            // Sort position within the sub-group; the OLI creator, which uses the same import
            // sub-group label, returns 70.
            get { return 80; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeEidrDescription; }
        }

        public string DeclarationType
        {
            // Passed to NewDeclaration in Create, so changing it changes the type of every
            // declaration this entry creates.
            get { return "EID"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/isd"; }
        }

        public bool IsImportDeclarationType
        {
            get { return true; }
        }

        public bool IsExportDeclarationType
        {
            get { return false; }
        }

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

        public EidrDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // Resolved again on every call, so each Create uses whatever instance the container's
            // registration hands out.
            var editorHost = m_UnityContainer.Resolve<IDeclarationEditorHostPresenter>();
            var newDeclaration = editorHost.NewDeclaration(DeclarationType, objectsToCreateFrom);
            // A null declaration means nothing was created, so no view is added to the region and
            // the caller gets false.
            if (newDeclaration == null)
                return false;
            var viewName = "view://declarationEditor/" + newDeclaration.Id;
            var editorView = editorHost.View;
            m_RegionManager.Regions["region://childForms"].Add(editorView, viewName);
            return true;
        }
    }
}
