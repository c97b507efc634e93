/*
 * Builds a complete FRN from NewFrn, checks its EDIFACT envelope and parses it back field by
 * field, then shows that MessageBuild throws InvalidPropertyValueException on a bad or missing
 * value. EdiValidationTests checks the validation attributes and the day/month/year date converter
 * on their own.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Frn;
using Xunit;

namespace Backend.Tests.EdiMessages
{
    public class FrnMessageTests
    {
        private static FrnMessage NewFrn()
        {
            // A valid FRN with every mandatory field set; each test changes one field of a fresh
            // copy, so only that field can fail.
            return new FrnMessage(new EdiCharacterSetA())
            {
                MessageId = "MSG0001",
                SenderAddress = "SENDER",
                RecipientAddress = "RECIPIENT",
                AirportOfArrival = "LHR",
                ShedCode = "AB1",
                AirlinePrefix = "125",
                AirWaybillNumber = "12345678",
                AgentCode = "XYZ"
            };
        }

        [Fact]
        public void BuiltMessageParsesBackIntoTheSameFields()
        {
            // the optional house waybill and split are left empty: the build's property validation lets them pass
            string edifact = NewFrn().MessageBuild();

            Assert.StartsWith("UNB+UNOA:2+SENDER:IATA:MSG0001+RECIPIENT:IATA+", edifact);
            Assert.Contains("UNH+MSG0001+CIMFRN:0:0:Z1:IATA+", edifact);
            // The FRN content travels as one FTX free text: arrival airport and shed, prefix and
            // waybill number joined by a hyphen, then the agent.
            Assert.EndsWith("'FTX+CIM+++FRN:LHRAB1:125-12345678:AGT/XYZ'UNT+3+MSG0001'UNZ+1+MSG0001'", edifact);

            var parsed = new FrnMessage(new EdiCharacterSetA());
            parsed.MessageParse(edifact);

            Assert.Equal("LHR", parsed.AirportOfArrival);
            Assert.Equal("AB1", parsed.ShedCode);
            Assert.Equal("125", parsed.AirlinePrefix);
            Assert.Equal("12345678", parsed.AirWaybillNumber);
            Assert.Equal("XYZ", parsed.AgentCode);
        }

        [Fact]
        public void BuildRejectsAMalformedOrMissingMandatoryField()
        {
            var frn = NewFrn();
            // Four digits in place of the eight that NewFrn uses fail the build.
            frn.AirWaybillNumber = "1234";
            Assert.Throws<InvalidPropertyValueException>(() => frn.MessageBuild());

            frn = NewFrn();
            // A missing mandatory agent code fails the build, unlike the optional fields that are
            // left empty.
            frn.AgentCode = null;
            Assert.Throws<InvalidPropertyValueException>(() => frn.MessageBuild());

            frn = NewFrn();
            // An optional field that is set must still be well formed: a one-character split fails
            // where an empty one passes.
            frn.SplitNumber = "7";
            Assert.Throws<InvalidPropertyValueException>(() => frn.MessageBuild());
        }

        [Fact]
        public void TheCharacterSetKnowsABuiltMessageAndTurnsDownALoneHeaderSegmentOrAShortFragment()
        {
            var characterSet = new EdiCharacterSetA();

            Assert.True(characterSet.IsUsedInMessage(NewFrn().MessageBuild()));
            // A lone UNB segment does not count as a message in this character set, and neither
            // does a fragment cut inside its first element.
            Assert.False(characterSet.IsUsedInMessage("UNB+UNOA:2+SENDER:IATA'"));
            Assert.False(characterSet.IsUsedInMessage("UNB+UNOA"));
        }
    }

    public class EdiValidationTests
    {
        [Fact]
        public void StringLengthHoldsItsBoundsAndLetsAnOptionalValueBeEmpty()
        {
            var mandatory = new ValidStringLengthAttribute(1, 3);
            Assert.True(mandatory.IsValid("ABC"));
            Assert.False(mandatory.IsValid("ABCD"));
            // Null fails a mandatory length rule; the optional form below accepts an empty string
            // but keeps the upper bound of 3.
            Assert.False(mandatory.IsValid<string>(null));

            var optional = new ValidStringLengthAttribute(1, 3, true);
            Assert.True(optional.IsValid(""));
            Assert.False(optional.IsValid("ABCD"));

            // an unanchored pattern asks only for a match somewhere in the value
            Assert.True(new ValidRegexAttribute("[A-Z]").IsValid("12A"));
            Assert.False(new ValidRegexAttribute("^[A-Z]{3}$").IsValid<string>(null));
        }

        [Fact]
        public void DayMonthYearDateIsCheckedAgainstItsPattern()
        {
            // Only the day/month/year shape with slashes is read; an ISO date string throws
            // ArgumentException and is not read another way.
            Assert.Equal(new DateTime(2020, 12, 25), EdiMessageDateTimeConverter.GetDateTime("25/12/2020", DateTimeFormat.DayMonthYear));
            Assert.Throws<ArgumentException>(() => EdiMessageDateTimeConverter.GetDateTime("2020-12-25", DateTimeFormat.DayMonthYear));
        }
    }
}
