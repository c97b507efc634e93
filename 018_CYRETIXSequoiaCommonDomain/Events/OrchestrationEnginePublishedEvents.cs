// Written for the build: the published events that the orchestration engine's activities (142) build and serialise as
// the payload of a publication (DEP arrival notifications from UKCINV/UKCTRL, and the response events of a GB
// declaration's CUSRES), with the members those activities set; laid out as the other payloads of this namespace.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("depArrivalNotificationEvent")]
    public class DepArrivalNotificationEvent
    {
        public DepArrivalNotificationEvent()
        {
            ErrorMessages = new List<string>();
        }

        public Guid DepHeaderId { get; set; }
        public string DeclarationUcr { get; set; }
        public string PartNumber { get; set; }
        public string CustomsResponseCode { get; set; }
        public List<string> ErrorMessages { get; set; }
    }

    /// <summary>The declaration a CUSRES response event is about.</summary>
    [Serializable]
    public abstract class DeclarationResponseEventBase
    {
        public Guid DeclarationId { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string MasterUcr { get; set; }
    }

    [Serializable]
    [XmlRoot("declarationResponseEvent")]
    public class DeclarationResponseEvent : DeclarationResponseEventBase
    {
    }

    [Serializable]
    [XmlRoot("declarationErrorResponseEvent")]
    public class DeclarationErrorResponseEvent : DeclarationResponseEventBase
    {
    }

    [Serializable]
    [XmlRoot("declarationReportResponseEvent")]
    public class DeclarationReportResponseEvent : DeclarationResponseEventBase
    {
    }
}
