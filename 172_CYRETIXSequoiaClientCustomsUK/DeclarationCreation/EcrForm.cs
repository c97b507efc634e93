/*
 * Describes the ECR export declaration type to declaration creation, reporting fixed group labels,
 * sub-group order, display text, authorisation key, direction flags and transport types. Create
 * resolves a C21 declaration presenter from the container and asks it for a new declaration built
 * from the given objects. When one is produced, that presenter's view is added to the child forms
 * region under a URI containing the declaration's Id; otherwise nothing is shown and false is
 * returned.
 */
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using System;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Client.Customs.UK.C21Editor;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    class EcrDeclarationCreator : IDeclarationCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; }
        protected IRegionManager RegionManager { get; set; }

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
            get { return 50; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeEcrDescription; }
        }

        public string DeclarationType
        {
            // ECR is also one of the export codes that the template page filters on, which matches
            // IsExportDeclarationType returning true.
            get { return "ECR"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/ecr"; }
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
                // Flags value combining all three of Air, Road and Sea.
                return TransportTypeEnum.Air
                    | TransportTypeEnum.Road
                    | TransportTypeEnum.Sea;
            }
        }

        public EcrDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        public bool Create(IEnumerable<Object> objectsToCreateFrom)
        {
            // Unlike the other creators in this folder, ECR uses the C21 declaration presenter
            // rather than the declaration editor host presenter; objectsToCreateFrom is forwarded
            // unchanged.
            var c21Editor = UnityContainer.Resolve<IC21DeclarationPresenter>();
            var newDeclaration = c21Editor.NewDeclaration(DeclarationType, objectsToCreateFrom);

            // A null result means no declaration was created, so false is returned and no view is
            // added to any region.
            if (newDeclaration == null)
            {
                return false;
            }

            var uriString = "view://declarationEditor/" + newDeclaration.Id;
            RegionManager.Regions["region://childForms"].Add(c21Editor.View, uriString);
            return true;
        }

        #endregion
    }
}
