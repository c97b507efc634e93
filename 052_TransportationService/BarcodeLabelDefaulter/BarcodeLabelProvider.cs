/*
 * Builds a barcode label for a shipment or consolidation. It first looks for a label already
 * linked to the parent through the entity-linking service client and loads it from the data
 * provider. If there is none, it creates a new entity instead, typed Master when requested and
 * NotSet otherwise. It then sets the parent and runs every defaulter from the factory in ascending
 * Priority order, each one changing the same label instance.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.TransportationService.Model;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
   public class BarcodeLabelProvider : IBarcodeLabelProvider
   {
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

      private readonly IBarcodeLabelDataDefaulterFactory m_BarcodeLabelDataDefaulterFactory;
      private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
      private readonly IServiceClientFactory m_ServiceClientFactory;
      private readonly ITransportationDataProvider m_DataProvider;
      /// <summary>
      /// Stays null until the EntityLinkingServiceClient property is first read, then holds the
      /// client for the lifetime of this provider.
      /// </summary>
      private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

      private IEntityLinkingServiceClient EntityLinkingServiceClient
      {
         // The client is requested from the factory only on first use; later reads return the
         // cached instance.
         get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
      }

      #region Constructors

      public BarcodeLabelProvider(IBarcodeLabelDataDefaulterFactory barcodeLabelDataDefaulterFactory, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ITransportationDataProvider dataProvider)
      {
         m_BarcodeLabelDataDefaulterFactory = barcodeLabelDataDefaulterFactory;
         m_DomainEntitiesProvider = domainEntitiesProvider;
         m_ServiceClientFactory = serviceClientFactory;
         m_DataProvider = dataProvider;
      }
      #endregion

      #region IBarcodeLabelDataDefaulter

      /// <summary>
      /// The parent's EntityType must be "IShipment" or "IConsolidation", or the lookup throws
      /// ArgumentException. The parent must also cast to ISequoiaEntity, or the cast throws
      /// InvalidCastException.
      /// </summary>
      public IBarcodeLabel GetBarcodeLabel(IEntityIdentifier parent, bool isMaster)
      {
         var getBarcodeLabelDataDefaulters = m_BarcodeLabelDataDefaulterFactory.GetBarcodeDefaulters();
         var barcodeLabel = GetExistingBarcodeLabel(parent, isMaster);
         if (barcodeLabel == null)
         {
            barcodeLabel = m_DomainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabel>();
            // NotSet leaves the type open for the defaulters. Configuration may replace it, and
            // the consolidation defaulter turns a remaining NotSet into Consignee.
            barcodeLabel.LabelType = isMaster ? BarcodeLabelType.Master : BarcodeLabelType.NotSet;
         }

         // Parent is assigned even on an existing label, because defaulters such as the
         // consolidation one read it to find their source data.
         barcodeLabel.Parent = (ISequoiaEntity)parent;

         // OrderBy sorts ascending and keeps factory order for equal values. The configuration
         // defaulter (1) therefore runs before the consolidation defaulter (10), which then sees
         // the configured type.
         foreach (var barcodeLabelDataDefaulter in getBarcodeLabelDataDefaulters.OrderBy(x => x.Priority))
         {
            barcodeLabelDataDefaulter.DefaultData(barcodeLabel);
         }

         return barcodeLabel;
      }

      /// <summary>
      /// Returns null when no link exists or the data provider has no stored label for the link's
      /// Id. Otherwise the stored data goes through its DTO into a domain entity.
      /// </summary>
      private IBarcodeLabel GetExistingBarcodeLabel(IEntityIdentifier parent, bool isMaster)
      {
         var barcodeLabelLink = FetchExistingBarcodeLink(parent, isMaster);
         if (barcodeLabelLink == null)
         {
            Logger.Debug(x => x.Message("No existing barcode label link was found"));
            return null;
         }

         var barcodeLabelData = m_DataProvider.GetBarcodeLabel(barcodeLabelLink.Id, isMaster);
         if (barcodeLabelData == null)
         {
            return null;
         }

         return BarcodeLabelDtoMapper.ToDomain(barcodeLabelData.ToDto(), m_DomainEntitiesProvider);
      }

      private IEntityIdentifier FetchExistingBarcodeLink(IEntityIdentifier parent, bool isMaster)
      {
         // The cases are matched against the exact type-name strings. Any other entity type falls
         // through to the exception below.
         switch (parent.EntityType)
         {
            case "IShipment":
               return EntityLinkingServiceClient.GetBarcodeLabelLinkedToShipment(parent, isMaster);

            case "IConsolidation":
               return EntityLinkingServiceClient.GetBarcodeLabelLinkedToConsolidation(parent, isMaster);

         }
         throw new ArgumentException("ParentEntityType");
      }

      #endregion
   }
}
