/*
 * Checks whether an existing declaration may be filled in from an agent inventory record and, if
 * so, copies inventory data into it. ValidateDeclarationCanBeUpdatedFromInventory runs three
 * independent checks on declaration type, declaration status and shared job header, and yields one
 * failure for each check that does not pass. UpdateExistingDeclarationFromInventory stops when the
 * inventory's own validation reports any failure. Otherwise it updates the SadHeader, then each
 * declaration item, and finally links the declaration to the inventory. Header changes mostly fill
 * gaps or swap the existing subdivision code to its paired form, and item changes add previous
 * documents and a default package only where matching ones are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Holds no state: every method works only on the inventory and declaration passed in, and it
	/// reaches reference data through the PersistenceManager of the objects it is given.
	/// </summary>
	internal class ExistingDeclarationPopulator
	{
		/// <summary>
		/// This is a lazy iterator, so no check runs until the sequence is enumerated, and a caller
		/// that stops at the first result (such as Any()) skips the later checks. The three checks
		/// do not depend on each other, so a declaration can yield from zero to three failures; an
		/// empty sequence means the update is allowed.
		/// </summary>
		internal IEnumerable<IFailedValidationResult> ValidateDeclarationCanBeUpdatedFromInventory(AgentInventory agentInventory, Declaration declarationToCheck)
		{
			var declarationTypeCheck = CheckDeclarationType(declarationToCheck);
			if (declarationTypeCheck != null)
			{
				yield return declarationTypeCheck;
			}
			var declarationStatusCheck = CheckDeclarationStatus(declarationToCheck);
			if (declarationStatusCheck != null)
			{
				yield return declarationStatusCheck;
			}
			var jobHeaderCheck = CheckAssociatedToSameJobRecord(agentInventory, declarationToCheck);
			if (jobHeaderCheck != null)
			{
				yield return jobHeaderCheck;
			}
		}

		/// <summary>
		/// Only the IFD, SFD and ICR declaration types pass. Each is compared with the reference
		/// row fetched through the declaration's own PersistenceManager.
		/// </summary>
		private IFailedValidationResult CheckDeclarationType(Declaration declarationToCheck)
		{
			if (declarationToCheck.DeclarationType == DeclarationTypeDataRow.IFD(declarationToCheck.PersistenceManager) ||
				declarationToCheck.DeclarationType == DeclarationTypeDataRow.SFD(declarationToCheck.PersistenceManager) ||
				declarationToCheck.DeclarationType == DeclarationTypeDataRow.ICR(declarationToCheck.PersistenceManager))
			{
				return null;
			}

			return new FailedValidationResult
			{
				ErrorType = FailedValidationType.Error,
				ErrorMessage = Resources.DeclarationTypeInvalidToBeUpdatedByInventoryErrorMessage,
				RuleName = "DeclarationMustBeFrontierRule"
			};
		}

		/// <summary>
		/// Passes only for the Created and ErrorsReported statuses; every other status produces the
		/// failure result.
		/// </summary>
		private IFailedValidationResult CheckDeclarationStatus(Declaration declarationToCheck)
		{
			var declarationStatusCreated = declarationToCheck.DeclarationStatus == DeclarationStatusDataRow.Created(declarationToCheck.PersistenceManager);
			var declarationStatusErrorsReported = declarationToCheck.DeclarationStatus == DeclarationStatusDataRow.ErrorsReported(declarationToCheck.PersistenceManager);

			if (declarationStatusCreated || declarationStatusErrorsReported)
			{
				return null;
			}

			return new FailedValidationResult
			{
				ErrorType = FailedValidationType.Error,
				ErrorMessage = Resources.DeclarationStatusProhibitsUpdateFromInventoryErrorMessage,
				RuleName = "DeclarationMustNotBeAcceptedRule"
			};
		}

		/// <summary>
		/// Fails when the inventory has no job header, even if the declaration has none either,
		/// because the null check comes before the equality test. Otherwise the two JobHeader
		/// values must be equal.
		/// </summary>
		private IFailedValidationResult CheckAssociatedToSameJobRecord(AgentInventory agentInventory, Declaration declarationToCheck)
		{
			if (   !BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader)
				&& agentInventory.JobHeader == declarationToCheck.JobHeader )
			{
				return null;
			}

			return new FailedValidationResult
			{
				ErrorType = FailedValidationType.Error,
				ErrorMessage = Resources.DeclarationAndInventoryMustBeAssociatedToSameJobErrorMessage,
				RuleName = "InventoryAndDeclarationMustBeOnSameJobRule"
			};
		}

		/// <summary>
		/// Validation runs before any field is touched, so a rejected declaration is left unchanged
		/// and an InvalidOperationException is thrown instead.
		/// </summary>
		internal void UpdateExistingDeclarationFromInventory(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			if( agentInventory.ValidateDeclarationCanBeUpdatedFromInventory(declarationToUpdate).Any() )
			{
				throw new InvalidOperationException("Cannot update Declaration from this AgentInventory record");
			}
			UpdateHeaderLevelDetails(agentInventory, declarationToUpdate);
			UpdateItemLevelDetails(agentInventory, declarationToUpdate);
			// The declaration is attached to the inventory only after both the header and item
			// updates have returned.
			agentInventory.Declaration = declarationToUpdate;
		}

		/// <summary>
		/// MasterUcr and TotalPackages are always overwritten from the inventory. The Set helpers
		/// below each apply their own conditions and may leave their fields as they are.
		/// </summary>
		private void UpdateHeaderLevelDetails(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			declarationToUpdate.SadHeader.MasterUcr = agentInventory.GenerateMasterUcr();
			declarationToUpdate.SadHeader.TotalPackages = agentInventory.PiecesExpected;
			SetSubdivision(agentInventory, declarationToUpdate);
			SetTransportMode(declarationToUpdate);
			SetTransportIdentity(agentInventory, declarationToUpdate);
			SetDispatchCountry(agentInventory, declarationToUpdate);
			SetGoodsLocation(agentInventory, declarationToUpdate);
		}

		/// <summary>
		/// Returns early when the inventory has no receipt location, so the shed is copied only
		/// together with the goods location.
		/// </summary>
		private void SetGoodsLocation(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.ReceiptUnLocation))
			{
				return;
			}
			declarationToUpdate.SadHeader.GoodsLocation = agentInventory.ReceiptUnLocation.GoodsLocation;
			declarationToUpdate.SadHeader.GoodsLocationShed = agentInventory.Shed;
		}

		/// <summary>
		/// DispatchCountry is left untouched when the inventory has no origin location.
		/// </summary>
		private void SetDispatchCountry(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.OriginUnLocation))
			{
				return;
			}
			declarationToUpdate.SadHeader.DispatchCountry = agentInventory.OriginUnLocation.Country;
		}

		/// <summary>
		/// Never overwrites an existing TransportIdentification and needs an air carrier. For ICR
		/// declarations only the identification is set, not TransportCountry. The identification is
		/// the carrier code followed by the flight number, so code "XY" and flight "123" give
		/// "XY123".
		/// </summary>
		private void SetTransportIdentity(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			if (!String.IsNullOrEmpty(declarationToUpdate.SadHeader.TransportIdentification))
			{
				return;
			}
			if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.AirCarrier))
			{
				return;
			}
			if (declarationToUpdate.DeclarationType != DeclarationTypeDataRow.ICR(declarationToUpdate.PersistenceManager))
			{
				declarationToUpdate.SadHeader.TransportCountry = agentInventory.AirCarrier.Country;
			}
			declarationToUpdate.SadHeader.TransportIdentification = agentInventory.AirCarrier.Code + agentInventory.FlightNumber;
		}

		/// <summary>
		/// ICR and SFD declarations keep their current border transport mode. Any other type gets
		/// the air transport mode loaded from the database, replacing whatever was set.
		/// </summary>
		private void SetTransportMode(Declaration declarationToUpdate)
		{
			if (declarationToUpdate.DeclarationType == DeclarationTypeDataRow.ICR(declarationToUpdate.PersistenceManager) ||
			    declarationToUpdate.DeclarationType == DeclarationTypeDataRow.SFD(declarationToUpdate.PersistenceManager))
			{
				return;
			}
			declarationToUpdate.SadHeader.BorderTransportMode =
				declarationToUpdate.PersistenceManager.GetEntity<TransportMode>(TransportModeQueries.GetDeclarationAirTransportMode());
		}

		/// <summary>
		/// Does nothing when no subdivision is set, because it only translates an existing code. An
		/// IsPreArrival value of null or false counts as arrived.
		/// </summary>
		private void SetSubdivision(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(declarationToUpdate.SadHeader.SubDivision))
			{
				return;
			}
			if (agentInventory.IsPreArrival.HasValue && agentInventory.IsPreArrival.Value)
			{
				declarationToUpdate.SadHeader.SubDivision = GetUnarrivedSubDivision(declarationToUpdate.SadHeader.SubDivision);
			}
			else
			{
				declarationToUpdate.SadHeader.SubDivision = GetArrivedSubDivision(declarationToUpdate.SadHeader.SubDivision);
			}
		}

		/// <summary>
		/// Swaps the final letter of the code for its pre-arrival partner: A becomes D, C becomes
		/// F, J becomes K and G becomes H. The new code is always the first two characters of the
		/// old one plus the new letter, so "XYA" leads to a lookup of "XYD". Codes already ending
		/// in D, F or K, and any other ending, come back as the same object with no lookup.
		/// </summary>
		private SubDivision GetUnarrivedSubDivision(SubDivision subDivision)
		{
			var persistenceManager = subDivision.PersistenceManager;
			var subDivisionCode = subDivision.SubDivision;

			if( subDivisionCode.EndsWith("A") )
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "D");
			}
			if (subDivisionCode.EndsWith("D"))
			{
				return subDivision;
			}
			if (subDivisionCode.EndsWith("C"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "F");
			}
			if (subDivisionCode.EndsWith("F"))
			{
				return subDivision;
			}
			if (subDivisionCode.EndsWith("J"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "K");
			}
			if (subDivisionCode.EndsWith("K"))
			{
				return subDivision;
			}
			if (subDivisionCode.EndsWith("G"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "H");
			}
			return subDivision;
		}

		/// <summary>
		/// Does the reverse mapping for arrived inventory: D becomes A, F becomes C, K becomes J
		/// and H becomes G. Codes ending in A, C or J, and any other letter such as G, are returned
		/// unchanged. With GetUnarrivedSubDivision a code can flip back and forth, so "XYD" goes to
		/// "XYA" and back to "XYD".
		/// </summary>
		private SubDivision GetArrivedSubDivision(SubDivision subDivision)
		{
			var persistenceManager = subDivision.PersistenceManager;
			var subDivisionCode = subDivision.SubDivision;

			if (subDivisionCode.EndsWith("D"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "A");
			}
			if (subDivisionCode.EndsWith("A"))
			{
				return subDivision;
			}
			if (subDivisionCode.EndsWith("F"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "C");
			}
			if (subDivisionCode.EndsWith("C"))
			{
				return subDivision;
			}
			if (subDivisionCode.EndsWith("K"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "J");
			}
			if (subDivisionCode.EndsWith("J"))
			{
				return subDivision;
			}
			if (subDivisionCode.EndsWith("H"))
			{
				return LookupSubDivision(persistenceManager, subDivisionCode.Substring(0, 2) + "G");
			}
			return subDivision;
		}

		/// <summary>
		/// Fetches the subdivision whose code matches, through the persistence manager of the
		/// subdivision being replaced.
		/// </summary>
		private SubDivision LookupSubDivision(PersistenceManager persistenceManager, string subDivisionCode)
		{
			return persistenceManager.GetEntity<SubDivision>(SubDivisionQueries.GetSubDivisionbyCode(subDivisionCode));
		}

		/// <summary>
		/// Applies the same inventory data to every item on the declaration.
		/// </summary>
		private void UpdateItemLevelDetails(AgentInventory agentInventory, Declaration declarationToUpdate)
		{
			foreach (var item in declarationToUpdate.SadHeader.DeclarationItems)
			{
				UpdateItem(agentInventory, item);
			}
		}

		/// <summary>
		/// The goods description is filled only when the item has none and the inventory has one.
		/// Whether a house waybill number is present decides which previous documents are added. A
		/// default package is created only for an item with no packages: its count comes from
		/// PiecesExpected, its marks are "ADDRESSED" and its package kind is the one with code
		/// "CT".
		/// </summary>
		private void UpdateItem(AgentInventory agentInventory, DeclarationItem declarationItem)
		{
			if( String.IsNullOrEmpty(declarationItem.GoodsDescription) && !String.IsNullOrEmpty(agentInventory.GoodsDescription))
			{
				declarationItem.GoodsDescription = agentInventory.GoodsDescription;
			}
			if (String.IsNullOrEmpty(agentInventory.AirWaybillHouse))
			{
				AddBasicPreviousDocument(agentInventory, declarationItem);
			}
			else
			{
				AddMasterPreviousDocument(agentInventory, declarationItem);
			}
			if (declarationItem.Packages.Any() )
			{
				return;
			}
			var package = declarationItem.AddNewPackage();
			package.NumberOfPackages = agentInventory.PiecesExpected;
			package.Marks = "ADDRESSED";
			package.PackageKind =
				agentInventory.PersistenceManager.GetEntity<PackageKind>(PackageKindQueries.GetPackageKindFromCode("CT"));
		}

		/// <summary>
		/// Adds an air waybill previous document unless the item already has one with that class
		/// and type, so repeated updates do not duplicate it. The reference is the prefix plus the
		/// master number, so "123" and "4567" give "1234567".
		/// </summary>
		private void AddBasicPreviousDocument(AgentInventory agentInventory, DeclarationItem declarationItem)
		{
			if (GetExistingPreviousDocument(declarationItem.PreviousDocuments,
			                                PreviousDocumentTypeDataRow.AirWaybill(declarationItem.PersistenceManager)) != null)
			{
				return;
			}
			var previousDocument = declarationItem.AddNewPreviousDocument();
			previousDocument.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
			previousDocument.PreviousDocumentType = PreviousDocumentTypeDataRow.AirWaybill(declarationItem.PersistenceManager);
			previousDocument.Reference = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
		}

		/// <summary>
		/// Adds a master air waybill document and a house waybill document, each checked and added
		/// on its own. An item that already has one of them therefore gains only the other. The
		/// master reference is built as in AddBasicPreviousDocument, while the house reference is
		/// the house number alone.
		/// </summary>
		private void AddMasterPreviousDocument(AgentInventory agentInventory, DeclarationItem declarationItem)
		{
			if( GetExistingPreviousDocument(declarationItem.PreviousDocuments, 
				                            PreviousDocumentTypeDataRow.MasterAirWaybill(declarationItem.PersistenceManager)) == null )
			{
				var masterDocument = declarationItem.AddNewPreviousDocument();
				masterDocument.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
				masterDocument.PreviousDocumentType = PreviousDocumentTypeDataRow.MasterAirWaybill(declarationItem.PersistenceManager);
				masterDocument.Reference = agentInventory.AirWaybillPrefix + agentInventory.AirWaybillMaster;
			}
			if (GetExistingPreviousDocument(declarationItem.PreviousDocuments,
											PreviousDocumentTypeDataRow.HouseWaybill(declarationItem.PersistenceManager)) == null)
			{
				var masterDocument = declarationItem.AddNewPreviousDocument();
				masterDocument.PreviousDocumentClass = PreviousDocumentClassDataRow.PreviousDocuments(declarationItem.PersistenceManager);
				masterDocument.PreviousDocumentType = PreviousDocumentTypeDataRow.HouseWaybill(declarationItem.PersistenceManager);
				masterDocument.Reference = agentInventory.AirWaybillHouse;
			}
		}

		/// <summary>
		/// Matches on both the PreviousDocuments class and the given type, and returns the first
		/// match or null when there is none.
		/// </summary>
		private PreviousDocument GetExistingPreviousDocument(IEnumerable<PreviousDocument> existingDocuments, PreviousDocumentType specificType)
		{
			var documents = from document in existingDocuments
			                where document.PreviousDocumentClass == PreviousDocumentClassDataRow.PreviousDocuments(specificType.PersistenceManager) &&
			                      document.PreviousDocumentType == specificType
			                select document;

			return documents.DefaultIfEmpty(default(PreviousDocument)).FirstOrDefault();
		}
	}
}
