using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.17929")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Setup/MessageQueues")]
	[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/Setup/MessageQueues", IsNullable = false, ElementName = "messageQueues")]
	public class MessageQueueInfo
	{
		public MessageQueueInfo()
		{
			Queues = new List<MessageQueueDetail>();
		}

		[XmlElement("queue", Order = 0)]
		public List<MessageQueueDetail> Queues { get; set; }
	}

	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.17929")]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Setup/MessageQueues")]
	public class MessageQueueDetail
	{
		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("isTransactional")]
		public bool Transactional { get; set; }

		[XmlAttribute("deleteIfExists")]
		public bool DeleteIfExists { get; set; }
	}
}
