/*
 * Wraps a single worksheet reference as the XML message worksheetFinalisedArguments, under the
 * element worksheetReference.
 */
using System;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [XmlRoot("worksheetFinalisedArguments")]
    [Serializable]
    public class WorksheetFinalisedArgs
    {
        [XmlElement("worksheetReference")]
        public string WorksheetReference { get; set; } 
    }
}
