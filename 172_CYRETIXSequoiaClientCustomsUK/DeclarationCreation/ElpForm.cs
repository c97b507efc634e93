/*
 * Describes the ELP export declaration type to declaration creation, reporting fixed group labels,
 * sub-group order, display text, authorisation key, direction flags and transport types. Create
 * resolves a declaration editor host presenter from the container and asks it for a new
 * declaration built from the given objects. If one results, the editor's view is added to the
 * child forms region keyed by a URI containing the declaration's Id; if not, false is returned and
 * nothing is shown.
 */
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using System;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    class ElpDeclarationCreator : IDeclarationCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }

        protected IRegionManager RegionManager { get; private set; }

        public ElpDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        #region IDeclarationCreationInfo Members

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
            // 20 is the lowest sub-group order among the export creators in this folder, ahead of
            // ESP at 30, ESD at 40 and ECR at 50.
            get { return 20; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeElpDescription; }
        }

        public string DeclarationType
        {
            // Passed to NewDeclaration in Create, and also listed among the export codes that the
            // template page filters on.
            get { return "ELP"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/elp"; }
        }

        public bool IsImportDeclarationType
        {
            get { return false; }
        }

        public bool IsExportDeclarationType
        {
            get { return true; }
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
            get
            {
                // Flags value combining Air, Road and Sea.
                return TransportTypeEnum.Air
                    | TransportTypeEnum.Road
                    | TransportTypeEnum.Sea;
            }
        }

        public bool Create(IEnumerable<Object> objectsToCreateFrom)
        {
            // Resolved anew on every Create call; objectsToCreateFrom is forwarded unchanged to
            // NewDeclaration.
            var declarationEditor = UnityContainer.Resolve<IDeclarationEditorHostPresenter>();
            var newDeclaration = declarationEditor.NewDeclaration(DeclarationType, objectsToCreateFrom);

            // Null means no declaration was created: return false and add no view.
            if (newDeclaration == null)
            {
                return false;
            }

            var uriString = "view://declarationEditor/" + newDeclaration.Id;
            RegionManager.Regions["region://childForms"].Add(declarationEditor.View, uriString);
            return true;
        }

        #endregion
    }
}
