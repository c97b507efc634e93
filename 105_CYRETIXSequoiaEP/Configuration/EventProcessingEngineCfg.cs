/*
 * Root of the XML configuration: a configuration element whose processors list holds processor
 * items, each deserialized into an EventProcessorCfg.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
	/// <summary>
	/// Configuration root
	/// </summary>
	[XmlRoot("configuration")]
	public class EventProcessingEngineCfg : IEventProcessingEngineCfg
	{
		[XmlArray("processors")]
		[XmlArrayItem("processor")]
		public List<EventProcessorCfg> ProcessorConfigurationDetails { get; set; }

		public EventProcessingEngineCfg()
		{
			// The list starts empty, so a document without a processors element yields no
			// processors instead of a null list.
			ProcessorConfigurationDetails = new List<EventProcessorCfg>();
		}
	}

}
