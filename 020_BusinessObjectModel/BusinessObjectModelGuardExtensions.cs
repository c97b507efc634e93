/*
 * Extension methods on Guard that throw when a business object fails a check, or when an ERTS
 * inventory record is not a house or master consignment. The Guard instance is never read, so each
 * method is a static check reached through extension syntax. "Null" here means whatever
 * BusinessObjectFunctions.IsBusinessObjectNull reports, which the methods pair with a runtime type
 * test. The failure raises InvalidOperationException for a plain object,
 * InvalidPropertyValueException for a property and ArgumentException for an argument, each with a
 * formatted resource message naming the expected type.
 */
using CYRETIX.Common;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Resources;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public static class GuardBusinessObjectModelExtensions
	{
		/// <summary>
		/// Takes the object under its base type and tests its runtime type against TBusinessObject,
		/// so a wrong subtype fails as well as a null-like one. `is` is false for a null reference,
		/// so null fails the type test first.
		/// </summary>
		public static void ValidBusinessObject<TBusinessObject>(this Guard guard, CYRETIXBusinessObject businessObject) where TBusinessObject : Entity
		{
			if (!(businessObject is TBusinessObject) || BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
			{
				throw new InvalidOperationException(string.Format(BusinessObjectStringResources.PassedInBusinessObjectMustBeOfTypeX, typeof(TBusinessObject)));
			}
		}

		// Written for the build: the form the orchestration engine's activities (142) call, the type taken from the argument.
		public static void ValidBusinessObject<TBusinessObject>(this Guard guard, TBusinessObject businessObject) where TBusinessObject : CYRETIXBusinessObject
		{
			// The parameter already has type TBusinessObject, so only the null-like check remains.
			if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
			{
				throw new InvalidOperationException(string.Format(BusinessObjectStringResources.PassedInBusinessObjectMustBeOfTypeX, typeof(TBusinessObject)));
			}
		}

		public static void PropertyIsValidBusinessObject<TBusinessObject>(this Guard guard, TBusinessObject businessObject, string argumentName)
			where TBusinessObject : CYRETIXBusinessObject
		{
			// With the parameter typed TBusinessObject, the `is` test fails only for a null
			// reference; the IsBusinessObjectNull call catches the other null-like cases.
			if (!(businessObject is TBusinessObject) || BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
			{
				throw new InvalidPropertyValueException(string.Format(BusinessObjectStringResources.PropertyXShouldBeBusinessObjectTypeY, argumentName, typeof(TBusinessObject)));
			}
		}

		public static void ArgumentIsValidBusinessObject<TBusinessObject>(this Guard guard, TBusinessObject businessObject, string propertyName)
			where TBusinessObject : CYRETIXBusinessObject
		{
			if (!(businessObject is TBusinessObject) || BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
			{
				throw new ArgumentException(string.Format(BusinessObjectStringResources.ArgumentXShouldBeBusinessObjectTypeY, propertyName, typeof(TBusinessObject)));
			}
		}

		/// <summary>
		/// Passes only if ConsignmentCategory matches one of four category rows: house, master,
		/// pre-arrival house or pre-arrival master. Each row is looked up through the inventory's
		/// own PersistenceManager, so it is compared within the same manager. A category matching
		/// none of the four throws.
		/// </summary>
		public static void ArgumentIsHouseOrMasterErtsRecord(this Guard guard, ErtsInventory ertsInventory, string propertyName)
		{
			if (ertsInventory.ConsignmentCategory != ConsignmentCategoryDataRow.HouseConsignment(ertsInventory.PersistenceManager) &&
				ertsInventory.ConsignmentCategory != ConsignmentCategoryDataRow.MasterConsignment(ertsInventory.PersistenceManager) &&
				ertsInventory.ConsignmentCategory != ConsignmentCategoryDataRow.PreArrivalHouseConsignment(ertsInventory.PersistenceManager) &&
				ertsInventory.ConsignmentCategory != ConsignmentCategoryDataRow.PreArrivalMasterConsignment(ertsInventory.PersistenceManager))
			{
				throw new ArgumentException(string.Format(BusinessObjectStringResources.ArgumentShouldBeHouseRecordOrAConsolidationMaster, propertyName));
			}
		}
		
	}
}
