/*
 * Carries a MUCR closure result as XML: the mucr text and a list of error messages. The
 * constructor sets the list to empty, so a message without errorMessages deserializes to an empty
 * list, not null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [XmlRoot("mucrClosureNotificationEvent")]
    [Serializable]
    public class MucrClosureNotificationEvent
    {
        [XmlElement("mucr")]
        public string Mucr { get; set; }

        [XmlArray("errorMessages")]
        [XmlArrayItem("errorMessage")]
        public List<string> ErrorMessages { get; set; }

        public MucrClosureNotificationEvent()
        {
            ErrorMessages = new List<string>();
        }
    }
}
