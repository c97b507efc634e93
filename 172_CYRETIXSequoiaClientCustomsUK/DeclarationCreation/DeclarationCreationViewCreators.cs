/*
 * Two declaration creation options that describe themselves through fixed properties and create a
 * declaration the same way. The properties cover group and sub-group labels, display text, type
 * code, authorisation key, import or export direction, inventory link and transport types. Create
 * resolves an editor host presenter from the Unity container and asks it for a new declaration of
 * the option's type code, built from the given objects. On success it adds the presenter's view to
 * the child forms region, under an id built from the declaration's Id. The two differ only in
 * their property values.
 */
#region Usings

using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    class EfdDeclarationCreator : IDeclarationCreationInfo
    {
        #region Instance Properties

        /// <summary>
        /// Resolved from on every Create call to obtain the editor presenter.
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }
        protected IRegionManager RegionManager { get; private set; }

        #endregion

        #region Constructors

        public EfdDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        #endregion

        #region Implementation of IDeclarationCreatorInfo

        public string GroupName { get { return Resources.DeclarationCreationGroupUkChiefLabel; } }
        public string SubGroupName { get { return Resources.DeclarationCreationGroupExportLabel; } }
        public int SubGroupOrder { get { return 10; } }
        public string DisplayText { get { return Resources.DeclarationTypeEfdDescription; } }
        /// <summary>
        /// Type code passed to NewDeclaration by Create; changing it changes what kind of
        /// declaration is built.
        /// </summary>
        public string DeclarationType { get { return "EFD"; } }
        public bool IsInventoryLinkedDeclarationType { get { return false; } }
        public string DeclarationCreationAuthorisationKey { get{ return "action://declaration/uk/create/efd"; } }
        public bool IsImportDeclarationType { get { return false; } }
        public bool IsExportDeclarationType { get { return true; } }
        public bool OnlyShownWhenCreatingFromJob { get { return false; } }
        public bool OmitWhenCreatingFromJob { get { return false; } }
        /// <summary>
        /// Bitwise OR of the Sea, Air and Rail flags; no other transport flags are included.
        /// </summary>
        public TransportTypeEnum ApplicableTransportTypes { get { return TransportTypeEnum.Sea | TransportTypeEnum.Air | TransportTypeEnum.Rail; } }

        /// <summary>
        /// Returns false without touching any region when NewDeclaration gives null. Otherwise it
        /// returns true after the view is added.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // Create a New declaration presenter
            IDeclarationEditorHostPresenter declarationPresenter = UnityContainer.Resolve<IDeclarationEditorHostPresenter>();

            // Provide the new presenter with the declaration type to be created and the objects to create from
            var baseDeclaration = declarationPresenter.NewDeclaration(DeclarationType, objectsToCreateFrom);

            // Declaration could not be created; return
            if(baseDeclaration == null)
                return false;

            var viewId = "view://declarationEditor/" + baseDeclaration.Id;

            // Show new declaration in view
            RegionManager.Regions["region://childForms"].Add(declarationPresenter.View, viewId);

            return true;
        }

        #endregion
    }

    class IfdDeclarationCreator : IDeclarationCreationInfo
    {
        #region Instance Properties

        protected IUnityContainer UnityContainer { get; set; }
        protected IRegionManager RegionManager { get; private set; }

        #endregion

        #region Constructors

        public IfdDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            UnityContainer = unityContainer;
            RegionManager = regionManager;
        }

        #endregion

        #region Implementation of IDeclarationCreatorInfo

        public string GroupName { get { return Resources.DeclarationCreationGroupUkChiefLabel; } }
        public string SubGroupName { get { return Resources.DeclarationCreationGroupImportLabel; } }
        public int SubGroupOrder { get { return 10; } }
        public string DisplayText { get { return Resources.DeclarationTypeIfdDescription; } }
        public string DeclarationType { get { return "IFD"; } }
        /// <summary>
        /// Unlike the EFD option, this one is marked inventory-linked and import rather than
        /// export.
        /// </summary>
        public bool IsInventoryLinkedDeclarationType { get { return true; } }
        public string DeclarationCreationAuthorisationKey{ get{ return "action://declaration/uk/create/ifd"; } }
        public bool IsImportDeclarationType { get { return true; } }
        public bool IsExportDeclarationType { get { return false; } }
        public bool OnlyShownWhenCreatingFromJob { get { return false; } }
        public bool OmitWhenCreatingFromJob { get { return false; } }
        public TransportTypeEnum ApplicableTransportTypes { get { return TransportTypeEnum.Sea | TransportTypeEnum.Air | TransportTypeEnum.Rail; } }
        /// <summary>
        /// Same steps as EfdDeclarationCreator.Create; only the IFD type code passed to
        /// NewDeclaration differs.
        /// </summary>
        public bool Create(IEnumerable<object> objectsToCreateFrom)
        {
            // Create a New declaration presenter
            IDeclarationEditorHostPresenter declarationPresenter = UnityContainer.Resolve<IDeclarationEditorHostPresenter>();

            // Provide the new presenter with the declaration type to be created and the objects to create from
            var baseDeclaration = declarationPresenter.NewDeclaration(DeclarationType, objectsToCreateFrom);

            // Declaration could not be created; return
            if (baseDeclaration == null)
                return false;

            // Same id scheme as the EFD option, so editors of either type share one naming pattern
            // in the child forms region.
            var viewId = "view://declarationEditor/" + baseDeclaration.Id;

            // Show new declaration in view
            RegionManager.Regions["region://childForms"].Add(declarationPresenter.View, viewId);

            return true;
        }

        #endregion
    }

}
