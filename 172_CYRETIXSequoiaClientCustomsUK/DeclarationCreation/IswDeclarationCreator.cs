/*
 * Describes the ISW declaration type through IDeclarationCreationInfo and opens an editor for a
 * new declaration of it. The fixed properties give its labels, code, authorisation key and flags:
 * import only, not inventory-linked, and usable for air, road and sea. Create resolves an
 * IDeclarationEditorHostPresenter from the Unity container and has it create an ISW declaration
 * from the given objects. If one is returned, it adds the presenter's view to the child-forms
 * region and returns true.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{

    internal class IswDeclarationCreator : IDeclarationCreationInfo
    {
        protected IUnityContainer UnityContainer { get; set; } 
        protected IRegionManager RegionManager { get; private set; }

        public IswDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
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
            get { return Resources.DeclarationCreationGroupImportLabel; }
        }

        /// <summary>
        /// At 40, this is the highest of the four values used by the creators in this document (15,
        /// 20, 30, 40).
        /// </summary>
        public int SubGroupOrder
        {
            get { return 40; }
        }

        public string DisplayText
        {
            get { return Resources.DeclarationTypeIswDescription; }
        }

        public string DeclarationType
        {
            get { return "ISW"; }
        }

        public bool IsInventoryLinkedDeclarationType
        {
            get { return false; }
        }

        /// <summary>
        /// The key follows the same pattern as the other creators' keys and differs only in its
        /// last segment.
        /// </summary>
        public string DeclarationCreationAuthorisationKey
        {
            get { return "action://declaration/uk/create/isw"; }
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
            get { return TransportTypeEnum.Air | TransportTypeEnum.Road | TransportTypeEnum.Sea; }
        }

        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            IDeclarationEditorHostPresenter presenter = this.UnityContainer.Resolve<IDeclarationEditorHostPresenter>();
            // The result is held as a BusinessObjectSummary; only its Id is used afterwards, and a
            // null means nothing was created.
            BusinessObjectSummary declaration = presenter.NewDeclaration(this.DeclarationType, objectsToCreateFrom);

            if (declaration == null)
            {
                return false;
            }

            var viewName = "view://declarationEditor/" + declaration.Id;
            // Create reports true only after the view has been added here.
            RegionManager.Regions["region://childForms"].Add(presenter.View, viewName);
            return true;
        }

        #endregion
    }
}
