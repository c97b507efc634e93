/*
 * Fills a barcode label whose parent identifies a consolidation, using the consolidation fetched
 * from the consolidation service. It returns without changes when the label is null, the parent is
 * not an IEntityIdentifier, the parent is not a consolidation, or no consolidation is found. Every
 * label gets carrier, destination and master piece count. Non-Master labels also get house data
 * and the consignee from the house air waybill. Last, the master document is split into waybill
 * prefix and master number.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.TransportationService.AirWaybillDefaulter;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
   public class ConsolidationBarcodeLabelDefaulter : IBarcodeLabelDataDefaulter
   {
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

      private readonly IServiceClientFactory m_ServiceClientFactory;
      private readonly IAirWaybillProvider m_AirWaybillProvider;

      /// <summary>
      /// Runs after the configuration defaulter (priority 1), so LabelType may already hold the
      /// configured house type.
      /// </summary>
      public int Priority { get { return 10; } }

      #region Constructors

      public ConsolidationBarcodeLabelDefaulter(IServiceClientFactory serviceClientFactory, IAirWaybillProvider airWaybillProvider)
      {
         m_ServiceClientFactory = serviceClientFactory;
         m_AirWaybillProvider = airWaybillProvider;
      }
      #endregion

      #region IBarcodeLabelDataDefaulter

      public void DefaultData(IBarcodeLabel barcodeLabel)
      {
         if (barcodeLabel == null)
         {
            return;
         }

         var barcodeLabelParent = barcodeLabel.Parent as IEntityIdentifier;
         if (barcodeLabelParent == null)
         {
            Logger.Debug(x => x.Message("Parent of IBarcodeLabel is not an IEntityIdentifier"));
            return;
         }
         // Compares with the interface's name, "IConsolidation", the same string the provider
         // switches on.
         if (!barcodeLabelParent.EntityType.Equals(typeof(IConsolidation).Name))
         {
            Logger.Debug(x => x.Message("Parent of IBarcodeLabel does not identify an IConsolidation"));
            return;
         }

         var consolidation = GetConsolidation(barcodeLabelParent);
         if (consolidation == null)
         {
            Logger.Debug(x => x.Message("Parent of IBarcodeLabel not found"));
            return;
         }

         Logger.Debug(x => x.Message("Mapping property values from Consolidation with ID [{0}] to Barcode Label", consolidation.Id));
         PopulateBarcodeLabel(barcodeLabel, consolidation);
      }

      private IConsolidation GetConsolidation(IEntityIdentifier parentIdentifier)
      {
         var consolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
         return consolidationServiceClient.GetConsolidation(parentIdentifier);
      }

      private void PopulateBarcodeLabel(IBarcodeLabel barcodeLabel, IConsolidation consolidation)
      {
         barcodeLabel.CarrierName = consolidation.AirCarrier?.Name;
         // A null package total becomes 0 here; for non-Master labels this value is reset to null
         // below.
         barcodeLabel.NumberOfMasterPieces = consolidation.TotalShipmentPackages ?? 0;
         barcodeLabel.Destination = consolidation.DestinationUnLocation?.IataPortCode;

         // For non-Master labels, the piece count moves from master to house, and origin, house
         // document, weight and consignee are added. A type still NotSet after configuration
         // becomes Consignee.
         if (barcodeLabel.LabelType != BarcodeLabelType.Master)
         {
            if (barcodeLabel.LabelType == BarcodeLabelType.NotSet)
            {
               barcodeLabel.LabelType = BarcodeLabelType.Consignee;
            }

            barcodeLabel.Origin = consolidation.OriginUnLocation?.IataPortCode;
            barcodeLabel.WayBillHouse = consolidation.HouseDocument;
            barcodeLabel.NumberOfMasterPieces = null;
            barcodeLabel.NumberOfHousePieces = consolidation.TotalShipmentPackages;
            barcodeLabel.HouseWeight = consolidation.TotalShipmentGrossWeight;
            barcodeLabel.Consignee = GetConsigneeDetails(barcodeLabel, consolidation);
         }

         // An empty document or one shorter than 11 characters cannot hold a 3-character prefix
         // and an 8-character number, so both fields are cleared.
         if (string.IsNullOrEmpty(consolidation.MasterDocument) || consolidation.MasterDocument.Length < 11)
         {
            barcodeLabel.WayBillMaster = null;
            barcodeLabel.WayBillPrefix = null;
            return;
         }

         // An 11-character document is split without a separator, e.g. "12345678901" gives prefix
         // "123" and master "45678901".
         if (consolidation.MasterDocument.Length == 11)
         {
            barcodeLabel.WayBillPrefix = consolidation.MasterDocument.Substring(0, 3);
            barcodeLabel.WayBillMaster = consolidation.MasterDocument.Substring(3, 8);
            return;
         }

         // A document longer than 11 characters must have '-' at index 3. With length at least 12,
         // Substring(4, 8) stays in range. For example, "123-45678901" gives "123" and "45678901",
         // and any characters after index 11 are ignored.
         if (consolidation.MasterDocument.IndexOf('-') != 3)
         {
            barcodeLabel.WayBillMaster = null;
            barcodeLabel.WayBillPrefix = null;
            return;
         }

         barcodeLabel.WayBillPrefix = consolidation.MasterDocument.Substring(0, 3);
         barcodeLabel.WayBillMaster = consolidation.MasterDocument.Substring(4, 8);
      }

      private string GetConsigneeDetails(IBarcodeLabel barcodeLabel, IConsolidation consolidation)
      {
         // The house air waybill is requested for the label's parent under ModifiedBy, or
         // CreatedBy when ModifiedBy is null. Its consignee free text becomes the label's
         // Consignee.
         var airWaybill = m_AirWaybillProvider.GetAirWaybill((IEntityIdentifier)barcodeLabel.Parent, consolidation.ModifiedBy ?? consolidation.CreatedBy, AirWaybillType.House);
         return airWaybill.Consignee.FreeText;
      }
      #endregion
   }
}
