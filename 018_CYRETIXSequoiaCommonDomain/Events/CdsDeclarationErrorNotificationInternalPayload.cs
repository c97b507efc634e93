/*
 * Describes a declaration error notification as nested XML: the root holds reference numbers and
 * an errors list, each error holds a message and numbered groups, and each group holds a list of
 * text lines. The constructors create the errors list and each error's group list, but no
 * constructor creates a group's text list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    [XmlRoot("cdsDeclarationErrorNotificationPayload")]
    public class CdsDeclarationErrorNotificationInternalPayload
    {
        [XmlElement("lrn")]
        public string LocalReferenceNumber { get; set; }

        [XmlElement("errorMrn")]
        public string ErrorMovementReferenceNumber { get; set; }

        [XmlElement("acceptedMrn")]
        public string AcceptedMovementReferenceNumber { get; set; }

        /// <summary>
        /// Written as errors with one error child per entry.
        /// </summary>
        [XmlArray("errors"), XmlArrayItem("error")]
        public List<CdsDeclarationError> CdsDeclarationErrors { get; set; }

        public CdsDeclarationErrorNotificationInternalPayload()
        {
            CdsDeclarationErrors = new List<CdsDeclarationError>();
        }

    }

    [Serializable]
    public class CdsDeclarationError
    {
        //XPath: $declarationError/errors/error/message
        [XmlElement("message")]
        public string ErrorMessage { get; set; }

        //XPath: $declarationError/errors/error/additionalInformation/group
        [XmlArray("additionalInformation"), XmlArrayItem("group")]
        public List<CdsDeclarationErrorAdditionalInformation> AdditionalInformation { get; set; }

        public CdsDeclarationError()
        {
            AdditionalInformation = new List<CdsDeclarationErrorAdditionalInformation>();
        }
    }

    [Serializable]
    public class CdsDeclarationErrorAdditionalInformation
    {
        //XPath: $declarationError/errors/error/additionalInformation/group/@number
        [XmlAttribute("number")]
        public int GroupNumber { get; set; }

        //XPath: $declarationError/errors/error/additionalInformation/group/details/text
        [XmlArray("details"), XmlArrayItem("text")]
        public List<string> ErrorAdditionalInformation { get; set; }
    }
}
