using System.IO;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Common;
using Xunit;

namespace Backend.Tests.OrchestrationEngineCommon
{
    public class CcsukMessageTests
    {
        [Fact]
        public void MessageAndMessageIdComeBackThroughTheQueuesXmlFormat()
        {
            // TransmitToCcsukGatewayService posts a CcsukMessage on a MessageQueueWrapper, whose XmlMessageFormatter
            // writes and reads it with the XmlSerializer; the CCS-UK outbound service reads Message and MessageId back
            var serializer = new XmlSerializer(typeof(CcsukMessage));
            var writer = new StringWriter();
            serializer.Serialize(writer, CcsukMessage.Create("UNB+UNOA:2+CUKFFW98000'", "MSG0001"));

            var read = (CcsukMessage)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal("UNB+UNOA:2+CUKFFW98000'", read.Message);
            Assert.Equal("MSG0001", read.MessageId);
        }
    }
}
