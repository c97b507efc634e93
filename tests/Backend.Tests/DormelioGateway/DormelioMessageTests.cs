/*
 * Checks that a message split by GetMessageDataEnumerator is rebuilt by AppendMessageData, which
 * returns true only on the piece that completes it, and that a header it cannot read throws
 * DormelioGatewayException.
 */
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Gateways.Dormelio;
using Xunit;

namespace Backend.Tests.DormelioGateway
{
    public class DormelioMessageTests
    {
        [Fact]
        public void MessageSentInPiecesIsReassembledFromItsLengthHeader()
        {
            // the send channel writes a message in buffer-sized pieces; the receiving side appends reads until complete
            var content = "SM08" + new string('X', 300);
            var pieces = new DormelioMessage { Content = content }.GetMessageDataEnumerator(128);
            var received = new DormelioMessage();
            var completeAfter = 0;
            while (pieces.MoveNext() && !received.AppendMessageData(pieces.Current))
            {
                completeAfter++;
            }

            // Only pieces that left the message incomplete are counted, so the third 128-byte
            // piece is the one that completes it.
            Assert.Equal(2, completeAfter);
            Assert.Equal(content, received.Content);
            Assert.Throws<DormelioGatewayException>(() => new DormelioMessage().AppendMessageData(Encoding.ASCII.GetBytes("ZZ3130HELLO")));
        }
    }
}
