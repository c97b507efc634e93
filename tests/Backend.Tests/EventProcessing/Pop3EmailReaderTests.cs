/*
 * Checks that stopping the POP3 e-mail reader from inside a poll ends polling, so no further
 * messages are read. The mailbox always reports one message, and with a poll interval of 0 the
 * reader would otherwise read again at once; the behaviour stops the reader on its first read and
 * then signals the test. The test waits for that signal, leaves time for more polls, and expects
 * the read count still to be 1.
 */
using System;
using System.IO;
using System.Threading;
using CYRETIX.Common.Email.Pop3;
using CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Email;
using CYRETIX.Sequoia.EP.StandardEventReaders.EmailReader;
using Xunit;

namespace Backend.Tests.EventProcessing
{
    public class Pop3EmailReaderTests
    {
        // A mailbox that always holds one message
        private sealed class Mailbox : IPop3MailClient
        {
            public int GetMessageCount() => 1;
            /// <summary>
            /// Headers, parts and EML throw, so the reader can get its input only through the
            /// behaviour.
            /// </summary>
            public IPop3MailMessageHeader GetMessageHeaders(int messageNumber) => throw new NotSupportedException();
            public string[] GetMessagePartsAsStrings(int messageNumber) => throw new NotSupportedException();
            public void DiscardMessage(int messageNumber) { }
            /// <summary>
            /// Returning itself means every client the reader asks for is this mailbox.
            /// </summary>
            public IPop3MailClient GetClient(IPop3MailClientConfiguration configuration) => this;
            public Stream GenerateEmlMessage(int messageNumber) => throw new NotSupportedException();
            public void Dispose() { }
        }

        // Reads each message; the host stops the reader while the first one is read
        private sealed class StoppingParser : IPop3EmailReaderBehaviour
        {
            /// <summary>
            /// Fields rather than properties, since Interlocked and Volatile take them by ref.
            /// </summary>
            public Pop3EmailReader Reader;
            public int Read;
            public readonly ManualResetEventSlim FirstRead = new ManualResetEventSlim();
            public string Identifier => "behaviour:\\\\test";
            public bool CanGenerateProcessorInput => true;
            public void Configure(string behaviourConfiguration) { }

            public object GenerateProcessorInput(object pop3Client, int messageIndex)
            {
                // Interlocked keeps the count right if polls call this from more than one thread;
                // only the first call stops the reader.
                if (Interlocked.Increment(ref Read) == 1)
                {
                    // Stop is called before FirstRead is set, so the test's wait ends only after
                    // the stop.
                    Reader.Stop();
                    FirstRead.Set();
                }

                return "mail";
            }
        }

        [Fact]
        public void StopDuringAPollEndsThePolling()
        {
            var reader = new Pop3EmailReader(new Mailbox());
            var parser = new StoppingParser { Reader = reader };
            reader.Behaviours.Add(parser);
            reader.Configure("<pop3EmailReaderConfiguration><pollInterval>0</pollInterval></pop3EmailReaderConfiguration>");

            reader.Start();

            Assert.True(parser.FirstRead.Wait(TimeSpan.FromSeconds(10)));
            // Half a second for any poll still running to show up as a second read.
            Thread.Sleep(500);
            // Volatile.Read sees the latest count written on the reader's thread.
            Assert.Equal(1, Volatile.Read(ref parser.Read));
        }
    }
}
