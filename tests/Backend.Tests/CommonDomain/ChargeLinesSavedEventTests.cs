/*
 * Binary-serializes a multiple charge lines saved event and reads it back with the shared
 * utilities. It checks that the nested list of charge line arguments and each one's list of Guids
 * survive the trip.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Events;
using Xunit;

namespace Backend.Tests.CommonDomain
{
    public class ChargeLinesSavedEventTests
    {
        [Fact]
        public void MultipleChargeLinesSavedEventSurvivesBinaryPublication()
        {
            // the job costing service publishes the saved charge lines as a binary-serialized event to the clients
            var header = Guid.NewGuid();
            // Fresh Guids keep the header id and the line id distinct, so swapping them would fail
            // the asserts.
            var line = Guid.NewGuid();
            var sent = new MultipleChargeLinesSavedEvent
            {
                ChargeLines = new List<ChargeLinesSavedEventArgs> { new ChargeLinesSavedEventArgs { JobCostingHeaderId = header, UpdateChargeLineIds = new List<Guid> { line } } }
            };

            var received = Utilities.BinaryDeserializeObject<MultipleChargeLinesSavedEvent>(Utilities.BinarySerializeObject(sent));

            var args = Assert.Single(received.ChargeLines);
            Assert.Equal(header, args.JobCostingHeaderId);
            Assert.Equal(line, Assert.Single(args.UpdateChargeLineIds));
        }
    }
}
