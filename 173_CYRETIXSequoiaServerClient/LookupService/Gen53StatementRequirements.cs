/*
 * Plain data class read by XmlSerializer from a gen53StatementRequirements element, with the same
 * shape as the ex-warehouse variant: validity dates plus wrapped code items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Server.Client.LookupService
{
    [XmlRoot("gen53StatementRequirements")]
    public class Gen53StatementRequirements
    {
        [XmlElement("validTo")]
        public DateTime ValidTo { get; set; }

        [XmlElement("validFrom")]
        public DateTime ValidFrom { get; set; }

        [XmlArray("applicableCpcCodes")]
        [XmlArrayItem("code")]
        public List<string> CpcCodes { get; set; }
    }
}
