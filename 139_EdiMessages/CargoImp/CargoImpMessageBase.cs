/*
 * Carries Cargo-IMP text inside EDIFACT messages. To build, a subclass supplies plain Cargo-IMP
 * text, which is split into lines and packed five lines at a time into FTX segments qualified
 * "CIM", and the whole result is upper-cased. To parse, the EDI content is split into segments,
 * each must be an FTX/CIM segment, their text elements are joined, and the text is split on the
 * character set's element separator and rejoined with newlines before the subclass parses it. The
 * base class's CharacterSet governs both splitting and segment building, so it must match on both
 * sides.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    [Serializable]
    public abstract class CargoImpMessageBase : Base912Message
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CargoImpMessageBase" /> class.
        /// </summary>
        /// <param name="characterSet">The character set to use when building / parsing.</param>
        protected CargoImpMessageBase(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// Wraps the accumulated lines, with their trailing newlines, into one FTX segment that has
        /// subject qualifier "CIM".
        /// </summary>
        private string BuildFtxSegment(StringBuilder lines)
        {
            var ftxSegment = new FtxSegment(CharacterSet)
                                 {
                                     SubjectQualifier = "CIM",
                                     FreeText = lines.ToString()
                                 };

            return ftxSegment.BuildSegment();
        }

        protected sealed override string BuildMessageContent()
        {
            StringBuilder cargoImpSegments = new StringBuilder();

            // Both Environment.NewLine and a bare carriage return are accepted as line breaks, and
            // empty entries are removed so blank lines do not count toward the five-line limit.
            string[] splitCargoImpMessage = BuildCargoImpContent().Split(new[]
                                                                             {
                                                                                 Environment.NewLine,
                                                                                 "\r"
                                                                             },
                                                                         StringSplitOptions.RemoveEmptyEntries);

            StringBuilder ftxLines = new StringBuilder();

            int lineInMessage = 0;

            foreach (string line in splitCargoImpMessage)
            {
                ftxLines.Append(line + Environment.NewLine);
                lineInMessage++;

                // The old airlines only have a max of 5 lines per cargo-imp message.
                if (lineInMessage > 4)
                {
                    cargoImpSegments.Append(BuildFtxSegment(ftxLines));
                    ftxLines = new StringBuilder();
                    lineInMessage = 0;
                }
            }

            // Any leftover lines become a final shorter segment; empty content produces no FTX
            // segment and an empty string.
            if (ftxLines.Length > 0)
            {
                cargoImpSegments.Append(BuildFtxSegment(ftxLines));
            }

            // The old airlines don't like lowercase letters in the message so we cast to upper case.
            return cargoImpSegments.ToString().ToUpper();
        }

        /// <summary>
        /// Order matters: the FTX texts are extracted first, then normalised to newline-separated
        /// lines, and only then handed to the subclass.
        /// </summary>
        protected sealed override void ParseMessageContent(string messageContent)
        {
            string rawCargoImp = ParseCargoImpFromEdi(messageContent);
            string formatCargoImpMessage = FormatCargoImpMessage(rawCargoImp);
            ParseCargoImpContent(formatCargoImpMessage);
        }

        private string ParseCargoImpFromEdi(string messageContent)
        {
            string[] splitEdi = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            StringBuilder rawCargoImp = new StringBuilder();
            bool addLineEnd = false;

            foreach (string segment in splitEdi)
            {
                string[] segmentParts = EdiSplitter.SplitSegment(segment, CharacterSet);
                IsValidSegment(segmentParts);

                if (segmentParts[0] == "FTX")
                {
                    // A newline goes only between the texts of consecutive FTX segments, never
                    // before the first.
                    if (addLineEnd)
                    {
                        rawCargoImp.Append(Environment.NewLine);
                    }

                    // Element index 4 holds the free text, which IsValidSegment has already
                    // required to be non-empty.
                    rawCargoImp.Append(segmentParts[4]);
                    addLineEnd = true;
                }
                else
                {
                    rawCargoImp.Append(segmentParts[4]);
                    addLineEnd = false;
                }
            }
            return rawCargoImp.ToString();
        }

        private string FormatCargoImpMessage(string rawCargoImp)
        {
            // The element separator of the character set marks line breaks inside the joined text;
            // lines are rejoined with newlines and no leading newline is added.
            string[] splitRawCargoImp = EdiSplitter.SplitElement(rawCargoImp, CharacterSet);
            StringBuilder cargoImpMessage = new StringBuilder();
            foreach (string line in splitRawCargoImp)
            {
                if (cargoImpMessage.Length != 0)
                {
                    cargoImpMessage.Append(Environment.NewLine);
                }
                cargoImpMessage.Append(line);
            }
            return cargoImpMessage.ToString();
        }

        private static void IsValidSegment(string[] elements)
        {
            // The segment needs at least five elements: the tag FTX, qualifier CIM, two empty
            // elements and non-empty text; anything else raises EdiMessageException.
            if (elements[0] == "FTX" &&
                elements[1] == "CIM" &&
                string.IsNullOrEmpty(elements[2]) &&
                string.IsNullOrEmpty(elements[3]) &&
                !string.IsNullOrEmpty(elements[4]))
            {
                return;
            }

            throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
        }

        /// <summary>
        /// The content of the cargo-imp portion of the message. This is then split into several FTX
        /// segments for distribution.
        /// </summary>
        /// <returns>The content of the cargo-imp message.</returns>
        protected abstract string BuildCargoImpContent();

        /// <summary>
        /// Given a string of cargo-imp content, this populates the class properties.
        /// </summary>
        /// <param name="cargoImpContent">The cargo-imp content.</param>
        protected abstract void ParseCargoImpContent(string cargoImpContent);
    }
}
