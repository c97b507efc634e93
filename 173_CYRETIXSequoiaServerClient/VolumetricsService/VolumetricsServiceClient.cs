/*
 * Sends usage figures to two remote services through proxies from the ServiceClient base.
 * VolumetricsServiceClient turns key/value pairs into DTOs and records them, hiding every failure
 * from the caller. VolumetricsUploadServiceClient wraps each metric string in a MetricInformation
 * and serializes the set to XML, writing each metric's text as a CDATA section. It then uploads
 * that string together with an organisation id. The nested Volumetrics and MetricInformation types
 * exist only to shape that XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.VolumetricsService
{
    public class VolumetricsServiceClient : ServiceClient<IVolumetricsService>, IVolumetricsServiceClient
    {
        /// <summary>
        /// One logger per class, keyed by the declaring type that reflection finds for the static
        /// initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public VolumetricsServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new VolumetricsServiceClient using endpoint name:[{0}]", configurationEndPointName);           
        }

        [DebuggerStepThrough]    //Only used for summary data collection hence we don't want this to ever impact the caller
        public void RecordVolumetrics(IEnumerable<KeyValuePair<string, string>> volumetricInformation)
        {
            try
            {
                using (var disposableClient = GetDisposableProxy())
                {
                    // ToList enumerates the input here, inside the try, so a null or throwing
                    // sequence is swallowed along with any proxy or call failure.
                    var request = new RecordVolumetricsRequest
                    {
                        CapturedInformation = volumetricInformation.Select(x => new VolumetricsKeyValuePairDto
                        {
                            Key = x.Key,
                            Value = x.Value
                        }).ToList(),
                    };

                    disposableClient.Channel.RecordVolumetrics(request);
                }
            }
            catch (Exception)
            {
                // We don't want the caller to see any exceptions and no other action is necessary.
            }
        }
    }

    public class VolumetricsUploadServiceClient : ServiceClient<IVolumetricsUploadService>, IVolumetricsUploadServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public VolumetricsUploadServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new VolumetricsUploadServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Unlike RecordVolumetrics, nothing here is caught: a null sequence, a serialization error
        /// or a failed call reaches the caller. Example: inputs "a" and "b" serialize to a
        /// volumetrics root holding a metrics element with two metric children, each containing one
        /// CDATA section.
        /// </summary>
        public void UploadVolumetrics(Guid organisationId, IEnumerable<string> volumetrics)
        {
            // Serialise metrics in a container class for our message structure
            var serviceVolumetrics = new Volumetrics
            {
                Metrics = volumetrics.Select(x => new MetricInformation {Content = x}).ToList()
            };

            // If there are no metrics then do not call the wcf service
            if (!serviceVolumetrics.Metrics.Any())
            {
                return;
            }

            // Serialise volumetric message
            string serialisedVolumetrics = CYRETIX.Common.Utilities.SerializeObjectToXml(serviceVolumetrics);

            // The proxy is requested only after the empty check, so empty input never calls
            // GetDisposableProxy.
            using (var disposableClient = GetDisposableProxy())
            {
                var request = new UploadVolumetricsRequest
                {
                    OrganisationId = organisationId,
                    Volumetrics = serialisedVolumetrics
                };

                disposableClient.Channel.UploadVolumetrics(request);
            }
        }

        #region Nested Types

        /// <summary>
        /// The volumetrics root node
        /// </summary>
        [Serializable]
        [XmlRoot("volumetrics")]
        public class Volumetrics
        {
            /// <summary>
            /// Serialized as a metrics wrapper element with one metric child per list entry.
            /// </summary>
            [XmlArray("metrics")]
            [XmlArrayItem("metric")]
            public List<MetricInformation> Metrics { get; set; }

            public Volumetrics()
            {
                // Starts empty, so Metrics is not null on a newly constructed instance.
                Metrics = new List<MetricInformation>();
            }
        }

        /// <summary>
        /// The volumetric metric
        /// E.g.
        /// <metric>..</metric>
        /// </summary>
        [Serializable]
        public class MetricInformation
        {
            /// <summary>
            /// The raw text is hidden from the serializer, which reads and writes it through
            /// CDataContent instead.
            /// </summary>
            [XmlIgnore]
            public string Content { get; set; }

            [XmlText]
            public XmlNode[] CDataContent
            {
                get
                {
                    // The document serves only as a node factory; the CDATA node it creates is
                    // never inserted into it.
                    var dummy = new XmlDocument();
                    return new XmlNode[] { dummy.CreateCDataSection(Content) };
                }
                set
                {
                    // Null input clears Content; otherwise exactly one node is accepted and its
                    // Value becomes Content, so an empty array or two nodes throw.
                    if (value == null)
                    {
                        Content = null;
                        return;
                    }
                    if (value.Length != 1)
                    {
                        throw new InvalidOperationException(string.Format("Invalid array length {0}", value.Length));
                    }

                    Content = value[0].Value;
                }
            }
        }

        #endregion
    }
}
