// Written for the build: the association event that the export MPE (122) and the orchestration engine (142) publish as
// "associationResponse" and the API (168) reads, which no file of the first commit declares; laid out as its sibling
// MucrClosureNotificationEvent.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [XmlRoot("associationNotificationEvent")]
    [Serializable]
    public class AssociationNotificationEvent
    {
        [XmlElement("associationType")]
        public string AssociationType { get; set; }

        [XmlElement("ducr")]
        public string Ducr { get; set; }

        [XmlElement("ducrPart")]
        public string DucrPart { get; set; }

        [XmlElement("mucr")]
        public string Mucr { get; set; }

        [XmlArray("errorMessages")]
        [XmlArrayItem("errorMessage")]
        public List<string> ErrorMessages { get; set; }

        public AssociationNotificationEvent()
        {
            ErrorMessages = new List<string>();
        }
    }
}
