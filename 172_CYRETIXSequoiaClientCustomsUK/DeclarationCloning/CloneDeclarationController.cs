/*
 * Starts a declaration copy from a selected item and opens the copy in an editor. The collection
 * overload requires exactly one selected item. It turns a list row or a search row into a
 * Declaration and passes it to the Declaration overload. That overload chooses a C21 or a C88
 * presenter by declaration type. Each presenter builds the clone, and its view is added to the
 * child forms region under a URI built from the clone's Id. Every failed check shows an alert,
 * except a null clone, which returns silently.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.C21Editor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCloning
{
	internal static class CloneDeclarationController
	{
		/// <summary>
		/// Count() is called twice and First() up to four times, so the sequence is enumerated
		/// again each time.
		/// </summary>
		public static void CopyAndEdit(IEnumerable<object> obj, IMessageBoxService messageBoxService, IRegionManager regionManager, IUnityContainer container)
		{
			// With two selected rows this shows the "select a single declaration" alert. With
			// none, the next check shows the "select a declaration" alert instead.
			if (obj.Count() > 1)
			{
				messageBoxService.Alert(Resources.CloneDeclarationMessageCaption, Resources.CloneDeclarationSelectSingleDeclarationToCopyMessage, null);
				return;
			}

			if (obj.Count() < 1)
			{
				messageBoxService.Alert(Resources.CloneDeclarationMessageCaption, Resources.CloneDeclarationSelectDeclarationToCopyMessage, null);
				return;
			}

			if (obj.First() is ListDeclarationViewObject)
			{
				CopyAndEdit(((ListDeclarationViewObject)obj.First()).GetDeclarationFromViewObject(), messageBoxService, regionManager, container);
				return;
			}

			if (obj.First() is DeclarationSearch)
			{
				CopyAndEdit(((DeclarationSearch)obj.First()).GetDeclarationFromViewObject(), messageBoxService, regionManager, container);
				return;
			}

			// Any other item type becomes null through "as", and that null goes on to the
			// overload's business-object null check.
			CopyAndEdit(obj.First() as Declaration, messageBoxService, regionManager, container);
		}

		public static void CopyAndEdit(Declaration declarationToCopy, IMessageBoxService messageBoxService, IRegionManager regionManager, IUnityContainer container)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(declarationToCopy))
			{
				messageBoxService.Alert(Resources.CloneDeclarationMessageCaption, Resources.CloneDeclarationSelectDeclarationToCopyMessage, null);
				return;
			}

			// The C21 set (ICR, ECR) and the C88 set do not overlap, so the order of these two
			// checks does not change the outcome. A type in neither set falls through to the
			// "unable to copy" alert.
			if (IsDeclarationUkCustomsC21(declarationToCopy.DeclarationType))
			{
				CloneC21Declaration(declarationToCopy, messageBoxService, container, regionManager);
				return;
			}

			if (IsDeclarationUkCustomsC88(declarationToCopy.DeclarationType))
			{
				CloneC88Declaration(declarationToCopy, container, regionManager);
				return;
			}

			messageBoxService.Alert(Resources.CloneDeclarationMessageCaption, Resources.CloneDeclarationUnableToCopyMessage, null);
		}

		private static void CloneC21Declaration(Declaration declarationToCopy, IMessageBoxService messageBoxService, IUnityContainer container, IRegionManager regionManager)
		{
			var presenter = container.Resolve<IC21DeclarationPresenter>();
			var clonedDeclaration = presenter.CreateFromDeclaration(declarationToCopy);

			// A null clone ends the call without an alert, so no editor is opened.
			if (clonedDeclaration == null)
			{
				return;
			}

			var regionUri = "view://declarationEditor/" + clonedDeclaration.Id;
			regionManager.Regions["region://childForms"].Add(presenter.View, regionUri);

		}

		private static void CloneC88Declaration(Declaration declarationToCopy, IUnityContainer container, IRegionManager regionManager)
		{
			var presenter = container.Resolve<IDeclarationEditorHostPresenter>();
			var clonedDeclaration = presenter.CreateFromDeclaration(declarationToCopy);

			if (clonedDeclaration == null)
			{
				return;
			}

			var regionUri = "view://declarationEditor/" + clonedDeclaration.Id;
			regionManager.Regions["region://childForms"].Add(presenter.View, regionUri);
		}

		/// <summary>
		/// This method is public, unlike the C21 check. It matches ten type rows, each fetched
		/// through the type's own PersistenceManager.
		/// </summary>
		public static bool IsDeclarationUkCustomsC88(DeclarationType type)
		{
			return type == DeclarationTypeDataRow.IFD(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.IFW(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.ISD(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.ISW(type.PersistenceManager) ||
                   type == DeclarationTypeDataRow.SFD(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.EFD(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.ELP(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.ESP(type.PersistenceManager) ||
                   type == DeclarationTypeDataRow.ESD(type.PersistenceManager) ||
                   type == DeclarationTypeDataRow.EID(type.PersistenceManager);
		}

		private static bool IsDeclarationUkCustomsC21(DeclarationType type)
		{
			return type == DeclarationTypeDataRow.ICR(type.PersistenceManager) ||
				   type == DeclarationTypeDataRow.ECR(type.PersistenceManager);
		}
	}
}
