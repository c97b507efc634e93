/*
 * Describes the SFD import declaration type to declaration creation, reporting fixed group labels,
 * sub-group order, display text, authorisation key, direction flags and transport types; it is the
 * only creator in this folder marked inventory-linked. Create resolves a declaration editor host
 * presenter, asks it for a new declaration from the given objects, and on success adds the
 * editor's view to the child forms region keyed by the declaration's Id.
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
	internal class SfdDeclarationCreator : IDeclarationCreationInfo
	{
		protected IUnityContainer UnityContainer { get; set; }
		protected IRegionManager RegionManager { get; private set; }

		public SfdDeclarationCreator(IUnityContainer unityContainer, IRegionManager regionManager)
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

		public int SubGroupOrder
		{
			// 60 is the highest sub-group order among the creators in this folder.
			get { return 60; }
		}

		public string DisplayText
		{
			get { return Resources.DeclarationTypeSfdDescription; }
		}

		public string DeclarationType
		{
			// SFD appears in both the import list and the inventory-linked list of the template
			// page, matching the two flags below that return true.
			get { return "SFD"; }
		}

		public bool IsInventoryLinkedDeclarationType
		{
			get { return true; }
		}

		public string DeclarationCreationAuthorisationKey
		{
			get { return "action://declaration/uk/create/sfd"; }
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
			get
			{
				// Flags value combining Air, Road and Sea.
				return TransportTypeEnum.Air
					| TransportTypeEnum.Road
					| TransportTypeEnum.Sea;
			}
		}

		public bool Create(IEnumerable<object> objectsToCreateFrom)
		{
			// Resolved on each Create call; objectsToCreateFrom is forwarded unchanged to
			// NewDeclaration.
			var declarationEditor = UnityContainer.Resolve<IDeclarationEditorHostPresenter>();
			var newDeclaration = declarationEditor.NewDeclaration(DeclarationType, objectsToCreateFrom);

			// Null means no declaration was created, so false is returned and no view is added.
			if (newDeclaration == null)
			{
				return false;
			}

			var uriString = "view://declarationEditor/" + newDeclaration.Id;
			RegionManager.Regions["region://childForms"].Add(declarationEditor.View, uriString);

			return true;
		}

		#endregion IDeclarationCreationInfo Members
	}
}
