/*
 * Replaces the type of a non-Master barcode label with the enterprise configuration's
 * DefaultHouseBarcodeLabelType. Master labels are left unchanged. When the configuration service
 * returns no data, the label keeps whatever type it already had.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
   public class ConfigurationBarcodeLabelDefaulter : IBarcodeLabelDataDefaulter
   {
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

      private readonly IServiceClientFactory m_ServiceClientFactory;

      /// <summary>
      /// Priority 1 sorts before the consolidation defaulter's 10, so the configured type is set
      /// before consolidation data is mapped.
      /// </summary>
      public int Priority { get { return 1; } }

      #region Constructors

      public ConfigurationBarcodeLabelDefaulter(IServiceClientFactory serviceClientFactory)
      {
         m_ServiceClientFactory = serviceClientFactory;
      }
      #endregion

      #region IBarcodeLabelDataDefaulter

      public void DefaultData(IBarcodeLabel barcodeLabel)
      {
         if (barcodeLabel.LabelType == BarcodeLabelType.Master)
         {
            Logger.Debug(x => x.Message("Barcode label type is 'Master' - nothing to do..."));
            return;
         }

         // A configuration client is requested from the factory on every call; nothing is cached
         // between labels.
         var transportationConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();

         var barcodeLabelConfiguration = transportationConfigurationServiceClient.GetEnterpriseBarcodeLabelConfiguration();
         if (barcodeLabelConfiguration == null)
         {
            Logger.Debug(x => x.Message("No configuration data retrieved"));
            return;
         }

         Logger.Debug(x => x.Message("Retrieved {0} default barcode label type from configuration", barcodeLabelConfiguration.DefaultHouseBarcodeLabelType));
         // Overwrites any non-Master type, including NotSet and a type loaded from an existing
         // label.
         barcodeLabel.LabelType = barcodeLabelConfiguration.DefaultHouseBarcodeLabelType;        
      }

      #endregion
   }
}
