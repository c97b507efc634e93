/*
 * Receives volumetrics over WCF and converts each captured key/value DTO into a Volumetric through
 * the DTO mapper. It wraps these in a Volumetrics object, serialises that to an XML string and
 * stores the string through the volumetrics data provider. Volumetrics and Volumetric set the XML
 * shape of that stored text.
 */
namespace CYRETIX.Sequoia.ServiceMonitor.VolumetricLogging
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Xml.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.VolumetricsService;
    using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.ServiceContracts;

    /// <summary>
    /// PerCall makes WCF build a new service instance for each request.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class VolumetricsService : IVolumetricsService
    {
        #region Fields

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IVolumetricsLoggingDataProvider m_DataProvider;
        #endregion

        #region Constructors

        public VolumetricsService(IDomainEntitiesProvider domainEntitiesProvider, IVolumetricsLoggingDataProvider dataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Any failure, including a null request, a mapping error or a storage error, is logged and
        /// swallowed, so the caller receives no fault.
        /// </summary>
        public void RecordVolumetrics(RecordVolumetricsRequest request)
        {
            try
            {
                // The mapper is called twice for each captured item, once to read Key and once to
                // read Value.
                var volumetric = new Volumetrics()
                                 {
                                     Metrics = request.CapturedInformation.Select(
                                         x => new Volumetric()
                                              {
                                                  Key = VolumetricsKeyValuePairDtoMapper.ToDomain(x, m_DomainEntitiesProvider).Key,
                                                  Value = VolumetricsKeyValuePairDtoMapper.ToDomain(x, m_DomainEntitiesProvider).Value
                                              })
                                         .ToList()
                                 };

                var temp = Utilities.SerializeObjectToXml(volumetric);

                m_DataProvider.AddVolumetric(temp);
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Unexpected error while processing RecordVolumetrics").Exception(exception));
            }
        }

        #endregion
    }

    /// <summary>
    /// Under XmlSerializer these attributes give a root element named metrics that holds a
    /// volumetrics list of volumetric elements, each with key and value child elements.
    /// </summary>
    [Serializable]
    [XmlRoot("metrics")]
    public class Volumetrics
    {
        #region Constructors

        public Volumetrics()
        {
            // Starts with an empty list, so a Volumetrics built without any metrics still has a
            // non-null collection.
            Metrics = new System.Collections.Generic.List<Volumetric>();
        }

        #endregion

        #region Properties

        [XmlArray("volumetrics")]
        [XmlArrayItem("volumetric", typeof(Volumetric))]
        public System.Collections.Generic.List<Volumetric> Metrics { get; set; }

        #endregion
    }

    [Serializable]
    public class Volumetric
    {
        #region Properties

        [XmlElement("key")]
        public string Key { get; set; }

        [XmlElement("value")]
        public string Value { get; set; }

        #endregion
    }
}
