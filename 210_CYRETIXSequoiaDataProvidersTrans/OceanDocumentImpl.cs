/*
 * Reads, inserts and updates rows of [Transportation].[OceanDocument] through a PetaPoco IDatabase
 * that the caller supplies. Values are copied between the OceanDocumentPoco row type and the
 * IOceanDocumentData contract with ValueInjecter's InjectFrom, which matches properties by name.
 * Reads and creates hand back a private OceanDocumentData copy, not the row object. Create assigns
 * an ID when none is given, and update loads the stored row before overwriting it. The static
 * logger is the only state shared between calls.
 */
using System;
using System.Reflection;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;

using global::CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
	internal class OceanDocumentImpl
	{
		/// <summary>
		/// The logger is keyed to the declaring type, found through reflection on the current
		/// method.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		
		internal IOceanDocumentData GetOceanDocument(IDatabase database, Guid oceanDocumentId)
		{
			// SingleOrDefault gives null when no row has this ID, so that case is checked before
			// copying.
			OceanDocumentPoco oceanDocumentPoco = database.SingleOrDefault<OceanDocumentPoco>("WHERE [OceanDocumentID] = @0", oceanDocumentId);

			if (oceanDocumentPoco == null)
			{
				Logger.Debug(x => x.Message("Did not find record in [Transportation].[OceanDocument] with ID: [{0}]", oceanDocumentId));
				// A missing row is logged at debug level and reported as null, not thrown, unlike
				// in UpdateOceanDocument.
				return null;
			}

			OceanDocumentData oceanDocumentDataData = new OceanDocumentData();
			oceanDocumentDataData.InjectFrom(oceanDocumentPoco);
			return oceanDocumentDataData;
		}

		internal IOceanDocumentData CreateOceanDocument(IDatabase database, IOceanDocumentData oceanDocumentData)
		{
			Logger.Debug(x => x.Message("About to create a new ocean document"));

			// An empty Guid marks a new document. The ID from GuidComb.NewComb is written back
			// into the caller's own object, so the caller sees it too.
			if (oceanDocumentData.OceanDocumentId.Equals(Guid.Empty))
			{
				oceanDocumentData.OceanDocumentId = GuidComb.NewComb();
			}

			OceanDocumentPoco ocean = new OceanDocumentPoco();
			ocean.InjectFrom(oceanDocumentData);

		    database.Insert(ocean);

            // The result is copied from the poco as it stands after Insert, not from the caller's
            // input.
            OceanDocumentData oceanDocumentDataData = new OceanDocumentData();
            oceanDocumentDataData.InjectFrom(ocean);

            return oceanDocumentDataData;
        }

		internal void UpdateOceanDocument(IDatabase database, IOceanDocumentData oceanDocumentData)
		{
			try
			{
				// Loading the row first lets a missing ID fail before any write is attempted.
				OceanDocumentPoco ocean = database.SingleOrDefault<OceanDocumentPoco>("WHERE [OceanDocumentID] = @0", oceanDocumentData.OceanDocumentId);

				if (ocean == null)
				{
					throw new InvalidOperationException(string.Format("No Ocean Document found with ID [{0}]", oceanDocumentData.OceanDocumentId));
				}

				// Only properties matching by name are overwritten on the loaded row. Any column
				// the contract lacks keeps its stored value.
				ocean.InjectFrom(oceanDocumentData);

				database.Update(ocean);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Failed to updateOcean Document with ID [{0}]", oceanDocumentData.OceanDocumentId).Exception(ex));
				// Every failure, including the not-found case above, is logged with the ID and
				// rethrown with its original stack.
				throw;
			}
		}
		
        /// <summary>
        /// This private implementation of the contract is what reads and creates return. Its
        /// property names must match OceanDocumentPoco for InjectFrom to copy them.
        /// </summary>
        class OceanDocumentData : IOceanDocumentData
        {
	        public Guid OceanDocumentId { get; set; }
	        public string HouseBillOfLadingNumber { get; set; }
	        public string MasterBillOfLadingNumber { get; set; }
	        public string ShipperNameAndAddress { get; set; }
	        public string ConsigneeNameAndAddress { get; set; }
	        public string NotifyPartyNameAndAddress { get; set; }
	        public string CustomsReference { get; set; }
	        public string ShippersReference { get; set; }
	        public string ForwardersReference { get; set; }
	        public string PlaceOfReceipt { get; set; }
	        public string OceanVessel { get; set; }
	        public string PortOfLoading { get; set; }
	        public string PortOfDischarge { get; set; }
	        public string PlaceOfDelivery { get; set; }
	        public string ShippingInformation { get; set; }
	        public decimal? FreightAmount { get; set; }
	        public string FreightPayableAt { get; set; }
	        public string PlaceOfIssue { get; set; }
	        public int? NumberOfOriginalBillsOfLading { get; set; }
	        public DateTime? DateOfIssue { get; set; }
	        public string DeliveryInstructions { get; set; }
	        public string ForwardersNameAndAddress { get; set; }
	        public string TransportDetails { get; set; }
	        public string InternationalCarrier { get; set; }
	        public string ContainerSizeAndType { get; set; }
	        public decimal? TotalGrossWeightOfGoods { get; set; }
	        public decimal? TotalCubeOfGoods { get; set; }
	        public decimal? TareKilos { get; set; }
	        public decimal? TotalGrossWeightIncludingTare { get; set; }
	        public string BookingNumber { get; set; }
	        public string ContainerOrVehicleRegistrationNumber { get; set; }
	        public string SealNumbers { get; set; }
	        public string HauliersName { get; set; }
	        public string VehicleRegistrationNumber { get; set; }
	        public int DocumentType { get; set; }
	        public string DocumentTypeDescription { get; set; }
	        public int CargoInsurance { get; set; }
	        public string CargoInsuranceDescription { get; set; }
	        public bool IsExpressBillOfLading { get; set; }
        }
	}
}
