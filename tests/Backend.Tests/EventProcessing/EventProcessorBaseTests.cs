/*
 * Checks that the event processor base passes processed output to all its writers even when one
 * throws, and passes none on when the output is null. A test processor upper-cases its string
 * input and returns null for an empty one; a test writer records what it gets, or throws when told
 * to fail.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.EP.Common;
using CYRETIX.Sequoia.EP.Common.Interface;
using Xunit;

namespace Backend.Tests.EventProcessing
{
    public class EventProcessorBaseTests
    {
        private sealed class UpperCaseProcessor : EventProcessorBase
        {
            public override void Configure(string processorConfiguration)
            {
            }

            public override object ProcessEvent(object processorInput)
            {
                // Returning null for empty input lets the test see whether null output reaches the
                // writers.
                return ((string)processorInput).Length == 0 ? null : ((string)processorInput).ToUpperInvariant();
            }
        }

        private sealed class Writer : IOutputWriter
        {
            public readonly List<object> Written = new List<object>();
            public bool Fails { get; set; }
            public string Identifier => "writer:\\\\test";
            public IList<IOutputWriterBehaviour> Behaviours { get; } = new List<IOutputWriterBehaviour>();
            public bool IsAsync => false;

            public void Configure(string writerConfiguration)
            {
            }

            public void WriteOutput(object outputPayload)
            {
                if (Fails)
                {
                    throw new InvalidOperationException("disk full");
                }

                Written.Add(outputPayload);
            }
        }

        [Fact]
        public void OutputReachesEveryWriterEvenWhenOneFails()
        {
            var failing = new Writer { Fails = true };
            var working = new Writer();
            var processor = new UpperCaseProcessor();
            // The failing writer is added first, so its exception is raised before the working
            // writer is reached.
            processor.OutputWriters.Add(failing);
            processor.OutputWriters.Add(working);

            // ProcessInput must not throw here, since any exception escaping it fails the test.
            processor.ProcessInput("declaration accepted");
            processor.ProcessInput("");

            // One entry only: the null from the empty input reached no writer.
            Assert.Equal(new object[] { "DECLARATION ACCEPTED" }, working.Written);
        }
    }
}
