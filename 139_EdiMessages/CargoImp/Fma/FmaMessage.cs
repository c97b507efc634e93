/*
 * Parses an incoming FMA text into two lists of lines: the rejection reasons, and the original
 * message lines that follow them. Building an FMA is refused. ParseCargoImpContent checks the
 * body, splits it into lines and passes them to DoParse, which fills both lists as shared instance
 * state. If either list ends up empty, the message is treated as malformed and an exception is
 * thrown. Callers read the results through the two enumerable properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fma
{
    [Serializable]
    public class FmaMessage : CargoImpMessageBase
    {
        /// <summary>
        /// Filled only by DoParse and exposed through ReasonsForRejection as an IEnumerable, so
        /// callers do not add to it through the property.
        /// </summary>
        private readonly IList<string> m_ReasonsForRejection = new List<string>();
        private readonly IList<string> m_OriginalMessageDetails = new List<string>();

        /// <summary>
        /// GetCurrentMethod in a static initializer resolves to the class itself, so log entries
        /// are tagged with FmaMessage.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private const string FmaMessageIdentifier = "FMA";

        public string MessageIdentifier
        {
            get { return FmaMessageIdentifier; }
        }

        public IEnumerable<string> ReasonsForRejection
        {
            get { return m_ReasonsForRejection; }
        }

        public IEnumerable<string> OriginalMessageDetails
        {
            get { return m_OriginalMessageDetails; }
        }

        public FmaMessage(IEdiCharacterSet characterSet) 
            : base(characterSet)
        {
        }

        protected override string BuildCargoImpContent()
        {
            Logger.Error(x => x.Message("Building a FMA message is not currently supported."));
            // Every build attempt ends here after logging, so this type can only be used for
            // parsing.
            throw new NotSupportedException();
        }

        protected override void ParseCargoImpContent(string cargoImpContent)
        {
            Logger.Debug(x => x.Message("About to parse a FMA message."));

            
            // This check sits outside the try block, so this error is not logged a second time by
            // the catch below.
            if (string.IsNullOrEmpty(cargoImpContent))
            {
                var errorMessage = string.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, FmaMessageIdentifier);
                Logger.Error(x => x.Message(errorMessage));
                throw new EdiMessageException(errorMessage);
            }

            Logger.Debug(x => x.Message("FMA message content: {0}", cargoImpContent));

            try
            {
                // Splitting on Environment.NewLine and dropping empty entries means blank lines
                // never reach DoParse.
                var messageLines = cargoImpContent.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                DoParse(messageLines);

                // Both lists must be non-empty, so a message with no ACK line, or with reasons but
                // nothing after them, fails here.
                if (!m_OriginalMessageDetails.Any() || !m_ReasonsForRejection.Any())
                {
                    var message = string.Format("FMA message is malformed - {0} rejection reason lines / {1} original message detail lines", m_ReasonsForRejection.Count, m_OriginalMessageDetails.Count);
                    Logger.Error(x => x.Message(message));
                    throw new EdiMessageException(message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured while parsing the FMA").Exception(ex));
                // Rethrows the same exception, including the EdiMessageException above, with its
                // stack trace intact after logging it.
                throw;
            }
        }

        /// <summary>
        /// Walks the lines as a small state machine and skips the first line. An "ACK/" line opens
        /// the reason block and loses its prefix. Each following line that starts with "/" stays in
        /// the block with the slash removed, and the first line without a slash closes the block.
        /// Lines outside the block become original details only once a reason exists, so lines
        /// before the first ACK are dropped. Example: header, "ACK/BAD DATE", "/CHECK AWB",
        /// "FWB/16" gives reasons "BAD DATE" and "CHECK AWB", and details "FWB/16".
        /// </summary>
        private void DoParse(IEnumerable<string> messageLines)
        {
            var stillInReasonForRejection = false;
            var first = true;

            foreach (var line in messageLines)
            {
                var messageLine = line;
                if (first)
                {
                    first = false;
                    continue;
                }

                if (messageLine.StartsWith("ACK/"))
                {
                    messageLine = line.Substring(4);
                    stillInReasonForRejection = true;
                }
                else if (stillInReasonForRejection && messageLine.StartsWith("/"))
                {
                    messageLine = line.Substring(1);
                }
                else if (stillInReasonForRejection && !messageLine.StartsWith("/"))
                {
                    stillInReasonForRejection = false;
                }

                if (stillInReasonForRejection)
                {
                    m_ReasonsForRejection.Add(messageLine);
                }
                else if (m_ReasonsForRejection.Any())
                {
                    m_OriginalMessageDetails.Add(messageLine);
                }
            }
        }
    }
}
