using System;
using System.Linq;

namespace CYRETIX.Sequoia.Mpe.Ccsuk {
    public class CcsukOutboundMessageService : CYRETIX.Sequoia.Mpe.Contracts.ICcsukOutboundMessageService {
        private readonly CYRETIX.Sequoia.Server.Client.IServiceClientFactory m_ServiceClientFactory;
        private CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<CYRETIX.Sequoia.Common.CcsukMessage> m_OutboundIntermediary;
        private readonly CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload> m_HeliosOutboundMessageQueue;
        private CYRETIX.Sequoia.Server.Client.LicenceService.ILicenceServiceClient m_LicenceServiceClient;
        private CYRETIX.Sequoia.Server.Client.MessageLogService.IMessageLogServiceClient m_MessageLogServiceClient;
        private readonly CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<string> m_CcsukOutboundMessageQueue;
        private CYRETIX.Sequoia.Server.Client.LicenceService.ILicenceServiceClient LicenceServiceClient => m_LicenceServiceClient ?? (m_LicenceServiceClient = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.LicenceService.ILicenceServiceClient>(new object[0]));
        private CYRETIX.Sequoia.Server.Client.MessageLogService.IMessageLogServiceClient MessageLogServiceClient => m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.MessageLogService.IMessageLogServiceClient>(new object[0]));
        public CcsukOutboundMessageService(CYRETIX.Sequoia.Server.Client.IServiceClientFactory serviceClientFactory) {
            m_ServiceClientFactory = serviceClientFactory;
            m_HeliosOutboundMessageQueue = CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload>.CreatePostingQueue(Properties.Settings.Default.HeliosGatewayOutBound);
            m_CcsukOutboundMessageQueue = CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<string>.CreatePostingQueue(Properties.Settings.Default.CcsukGatewayOutbound);
        }
        public void Start() {
            m_OutboundIntermediary = CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<CYRETIX.Sequoia.Common.CcsukMessage>.CreateListeningQueue(Properties.Settings.Default.CcsukIntermediaryGatewayOutboundQueueName);
            m_OutboundIntermediary.MessageArrived += OnMessageArrived;
        }
        private void OnMessageArrived(object sender, CYRETIX.Sequoia.Common.Msmq.MessageArrivedEventArgs<CYRETIX.Sequoia.Common.CcsukMessage> e) {
            try {
                Logger.Debug(x => x.Message("A message has arrived from either the orchestration engine or the MPE. Determining where the message should be forwarded"));
                var ccsukMessage = e.ArrivedContent;
                if (IsOrganisationLicensedForCcsukHelios()) {
                    Logger.Debug(x => x.Message("License indicates that CCS-UK (Helios) is enabled. Forwarding message to {0} MSMQ", Properties.Settings.Default.HeliosGatewayOutBound));
                    var heliosMessagePayload = MapMessagePayloadFromCargoMessage(ccsukMessage);
                    m_HeliosOutboundMessageQueue.Send(heliosMessagePayload);
                    Logger.Debug(x => x.Message("Updating Message Log for message matching MessageID [{0}]", ccsukMessage.MessageId));
                    var messageLog = MessageLogServiceClient.GetMessageByMessageId(ccsukMessage.MessageId);
                    messageLog.Gateway = "CCS-UK via Helios";
                    MessageLogServiceClient.UpdateMessageLog(new CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts.UpdateMessageLogRequest { MessageLog = CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers.MessageLogDtoMapper.ToDto(messageLog) });
                } else {
                    Logger.Debug(x => x.Message("License indicates that CCS-UK (Helios) is disabled. Forwarding message to {0} MSMQ", Properties.Settings.Default.CcsukGatewayOutbound));
                    m_CcsukOutboundMessageQueue.Send(ccsukMessage.Message);
                }
            } finally {
                m_OutboundIntermediary.MessageProcessed();
            }
        }
        private CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload MapMessagePayloadFromCargoMessage(CYRETIX.Sequoia.Common.CcsukMessage ccsukMessage) {
            var payload = new CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload {
                                                                                       MessageContent =
                                                                                           ccsukMessage.Message,
                                                                                       MessageType =
                                                                                           CYRETIX.Sequoia.Common.Domain.Enum.HeliosMessageType.Ccsuk,
                                                                                       MessageAction =
                                                                                           "SendCcsukMessage",
                                                                                       CommunicationType =
                                                                                           CYRETIX.Sequoia.Common.Domain.Enum.MessageCommunicationType
                                                                                                .Request
                                                                                   };

            payload.AddMetaDataValue("MessageId", ccsukMessage.MessageId);
            payload.AddMetaDataValue("Gateway","CCSUKEDIFACT");
            payload.AddMetaDataValue("TargetCspSystem", "Live");
            payload.AddMetaDataValue("RequestKey", "SendCcsukMessage");

            return payload;
        }
        public void Stop() {
            m_OutboundIntermediary.Dispose();
        }
        private bool IsOrganisationLicensedForCcsukHelios() {
            try {
                Logger.Debug(x => x.Message("Invoking licence service to GetLicense"));
                var licence = LicenceServiceClient.GetLicence();
                Logger.Debug(x => x.Message("Checking licence to see if 'CCS-UK (Helios)' is enabled"));
                return licence.ModuleNames.Any(x => x.Equals("CCS-UK (Helios)", StringComparison.InvariantCultureIgnoreCase));
            }catch(Exception e) {
                Logger.Error(x=>x.Message("An unexpected exception occurred when attempting to query licence to see if CCS-UK (Helios) is enabled.").Exception(e));
                throw;
            }
        }
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
namespace CYRETIX.Sequoia.Mpe.Ccsuk.Properties {
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings :
        System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("heliosgatewayoutbound")]
        public string HeliosGatewayOutBound {
            get {
                return ((string)(this["HeliosGatewayOutBound"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ccsukgatewayoutbound")]
        public string CcsukGatewayOutbound {
            get {
                return ((string)(this["CcsukGatewayOutbound"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ccsukintermediarygatewayoutbound")]
        public string CcsukIntermediaryGatewayOutboundQueueName {
            get {
                return ((string)(this["CcsukIntermediaryGatewayOutboundQueueName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("orchestrationengineinbound")]
        public string OrchestrationEngineInbound {
            get {
                return ((string)(this["OrchestrationEngineInbound"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Setting {
            get {
                return ((string)(this["Setting"]));
            }
            set {
                this["Setting"] = value;
            }
        }
    }
}
namespace CYRETIX.Sequoia.Mpe.Ccsuk.HeliosContracts {
    internal class HeliosCcsukEdiMessageReceivedEventMessage {
        public string EventName { get; set; }
        public string Message { get; set; }
        public System.DateTime Timestamp { get; set; }
    }
    internal class HeliosEdifactResponse {
        public string EdifactMessage { get; set; }
        public string MessageLogIdentifier { get; set; }
        public string Received { get; set; }
    }
    internal class NotificationMessage {
        public Guid MessageIdentifier { get; set; }
    }
}
namespace CYRETIX.Sequoia.Mpe.Ccsuk {
    namespace Constants {
        public static class MpeCcsukConstants {
            public const string CcsukErtsPimaAddressStart = "CUKAIR98";
        }
    }
}
