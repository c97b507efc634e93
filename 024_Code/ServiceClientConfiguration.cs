/*
 * A serializable settings record that the XML list deserializes into, one per named client.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.XSockets
{
	[Serializable]
	public class ServiceClientConfiguration : IServiceClientConfiguration
	{
		public string Name { get; set; }
		public string Url { get; set; }
		public string Origin { get; set; }
	}
}
