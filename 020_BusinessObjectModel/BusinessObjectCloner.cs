/*
 * Copies a declaration and its whole SAD header tree into new entities that share the original
 * declaration's persistence manager. CloneDeclaration clones the declaration itself, then
 * CloneSadHeader clones the header under it. The header step clones the header's child
 * collections, parties and value buildup, then its items, and each item step clones that item's
 * own children and parties. Every child is copied by CloneEntity, which calls the child's
 * non-public Clone(parent, PersistenceManager) through reflection, so each copy attaches to its
 * new parent and not to the original one.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public class BusinessObjectCloner
	{
		public static Declaration CloneDeclaration(Declaration originalDeclaration, FensaFen.Persistence.PersistenceManager persistenceManager)
		{
			var newDeclaration = originalDeclaration.Clone(persistenceManager);
			CloneSadHeader(originalDeclaration.SadHeader, newDeclaration);
			return newDeclaration;
		}

		private static void CloneSadHeader(SadHeader originalSadHeader, Declaration parent)
		{
			var newSadHeader = originalSadHeader.Clone(parent, ((FensaFen.Persistence.Entity)parent).PersistenceManager);

			// Header-level children are cloned before the items, and every collection is read into
			// a List first, so the loop walks a fixed list.
			CloneEntities(new List<AIStatement>(originalSadHeader.AIStatements), newSadHeader);
			CloneEntities(new List<Document>(originalSadHeader.Documents), newSadHeader);
			CloneEntities(new List<Itinerary>(originalSadHeader.Itineraries), newSadHeader);
			CloneEntities(new List<Seal>(originalSadHeader.Seals), newSadHeader);

			CloneSadHeaderParties(originalSadHeader, newSadHeader);
			CloneEntity(originalSadHeader.ValueBuildup, newSadHeader);

			// Items whose TaricCommodityCode is "DEL" are skipped, and the rest are sorted by
			// ItemNumber before they are renumbered. For example, items 1, 2 and 5 with item 2
			// marked "DEL" become clones numbered 1 and 2.
			CloneItems(new List<DeclarationItem>(originalSadHeader.DeclarationItems.Where(x => x.TaricCommodityCode != "DEL").OrderBy(x => x.ItemNumber).ToList()), newSadHeader);
		}

		private static void CloneSadHeaderParties(SadHeader originalSadHeader, SadHeader newSadHeader)
		{
			CloneEntity(originalSadHeader.ConsigneeParty, newSadHeader);
			CloneEntity(originalSadHeader.ConsignorParty, newSadHeader);
			CloneEntity(originalSadHeader.DeclarantParty, newSadHeader);
			CloneEntity(originalSadHeader.PremisesParty, newSadHeader);
			CloneEntity(originalSadHeader.QuasalixSupervisingOffice, newSadHeader);
		}

		/// <summary>
		/// Numbers the clones 1, 2, 3 and so on in the order they are enumerated, ignoring their
		/// original numbers, so the caller decides the final order.
		/// </summary>
		public static void CloneItems(IEnumerable<DeclarationItem> originalItems, SadHeader newSadHeader)
		{
			var itemNumber = 1;
			foreach (var item in originalItems)
			{
				CloneDeclarationItem(item, newSadHeader, itemNumber);
				itemNumber++;
			}
		}

		/// <summary>
		/// Appends one copy to the original item's own header. The number is read before the clone
		/// is made, so a header holding 3 items gives the copy number 4. After that, the CPC
		/// indicators are set again and the non-bindable properties are copied over from the
		/// original.
		/// </summary>
		public static DeclarationItem CloneDeclarationItem(DeclarationItem originalItem)
		{
			var newItem = CloneDeclarationItem(originalItem, originalItem.SadHeader, originalItem.SadHeader.DeclarationItems.Count + 1);
			newItem.SetCpcIndicators(newItem.CustomsProcedureCode);
			newItem.UpdateNonBindablePropertiesFromItem(originalItem);
			return newItem;
		}

		/// <summary>
		/// Shared by both item paths. The item is cloned under sadHeader, numbered, and given CPC
		/// indicators from its cloned procedure code. Then its child collections and parties are
		/// cloned beneath it.
		/// </summary>
		private static DeclarationItem CloneDeclarationItem(DeclarationItem originalItem, SadHeader sadHeader, int itemNumber)
		{
			var newItem = originalItem.Clone(sadHeader, ((FensaFen.Persistence.Entity)sadHeader).PersistenceManager);
			newItem.ItemNumber = itemNumber;
			newItem.SetCpcIndicators(newItem.CustomsProcedureCode);

			CloneEntities(new List<AIStatement>(originalItem.AIStatements), newItem);
			CloneEntities(new List<Document>(originalItem.Documents), newItem);
			CloneEntities(new List<PreviousDocument>(originalItem.PreviousDocuments), newItem);
			CloneEntities(new List<Package>(originalItem.Packages), newItem);
			CloneEntities(new List<Taxline>(originalItem.Taxlines), newItem);

			CloneItemParties(originalItem, newItem);

			// The new item is bound to the header's property-change handling only after all of its
			// children have been cloned.
			sadHeader.BindToPropertyChangedEntity(newItem);

			return newItem;
		}

		private static void CloneItemParties(DeclarationItem originalItem, DeclarationItem newItem)
		{
			CloneEntity(originalItem.ConsigneeParty, newItem);
			CloneEntity(originalItem.ConsignorParty, newItem);
			CloneEntity(originalItem.QuasalixSupervisingOffice, newItem);
		}

		/// <summary>
		/// Clones every entity in the sequence under the same parent, one at a time, through
		/// CloneEntity.
		/// </summary>
		private static void CloneEntities<TEntityType, TParentEntityType>(IEnumerable<TEntityType> entityList, TParentEntityType parent) where TEntityType : CYRETIXBusinessObject where TParentEntityType : CYRETIXBusinessObject
		{
			foreach (var entity in entityList)
			{
				CloneEntity(entity, parent);
			}
		}

		private static void CloneEntity<TEntityType, TParentEntityType>(TEntityType cyretixBusinessObject, TParentEntityType parent) where TEntityType : CYRETIXBusinessObject where TParentEntityType : CYRETIXBusinessObject
		{
			// The Clone method is looked up on the entity's runtime type, and the parent parameter
			// type is taken from the compile-time TParentEntityType.
			var cloneMethod = cyretixBusinessObject.GetType().GetMethod("Clone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(TParentEntityType), typeof(FensaFen.Persistence.PersistenceManager) }, null);
			// If no matching Clone method is found, cloneMethod is null and the entity is left out
			// without any error. The parent's persistence manager is passed so the copy lives in
			// the same session as its parent.
			cloneMethod?.Invoke(cyretixBusinessObject, new object[] { parent, ((FensaFen.Persistence.Entity)parent).PersistenceManager });
		}
	}
}
