namespace CYRETIX.Sequoia.EdiMessages
{
    using System;
    using System.Globalization;
    using System.Text;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.CargoImp;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using Newtonsoft.Json;

/// <summary>
    /// Class represents a Literal Text Segment (Free Text Segment) used for sending/receiving text on the CargoImp message
    /// </summary>
    [Serializable]
    public class CargoImpFreeTextSegment : ICargoImpSegment
    {
        private string m_FreeTextLine1;
        private string m_FreeTextLine2;
        private string m_FreeTextMessageType;

        /// <summary>
        /// Gets or sets the first line of text for the message
        /// </summary>
        [ValidRegex("^[0-9A-Za-z.\\- ]*$")]
        [ValidStringLength(1, 65)]
        public string FreeTextLine1
        {
            get
            {
                return m_FreeTextLine1;
            }

            set
            {
                m_FreeTextLine1 = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets or sets the second optional line of text for the message
        /// </summary>
        [ValidRegex("^[0-9A-Za-z.\\- ]*$", true)]
        [ValidStringLength(1, 65, true)]
        public string FreeTextLine2
        {
            get
            {
                return m_FreeTextLine2;
            }

            set
            {
                m_FreeTextLine2 = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Initializes a new instance of the CargoImpFreeText
        /// </summary>
        /// <param name="FreeTextMessageType">The signifier of the message used in every EDI message by Cargo IMP</param>
        internal CargoImpFreeTextSegment(string FreeTextMessageType)
        {
            m_FreeTextMessageType = FreeTextMessageType;
        }

        /// <summary>
        /// Parses an line to set the FreeTextLine props
        /// </summary>
        /// <param name="lineToParse">A string to be parsed to set to the FreeTextLine props</param>
        /// <exception cref="ArgumentException">Thrown if the passed in string is null</exception>
        public void ParseLine(string lineToParse)
        {
            if (lineToParse == null)
            {
                throw new ArgumentException(Resources.ArgumentLineToParseCannotBeNull, "lineToParse");
            }

            // If the line starts with a message type (i.e. is not the continuation of the message)
            if (RegexLibrary.TestValid("^[a-zA-Z]*$", lineToParse.Substring(0, 3)))
            {
                string[] newLines = new[] { System.Environment.NewLine };
                var linesToProcess = lineToParse.Substring(4).Split(newLines, StringSplitOptions.RemoveEmptyEntries);
                FreeTextLine1 = linesToProcess[0];
                if (linesToProcess.Length > 1)
                {
                    FreeTextLine2 = linesToProcess[1].Substring(1);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(lineToParse.Substring(1)) || string.IsNullOrEmpty(m_FreeTextLine1))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, m_FreeTextMessageType));
                }

                FreeTextLine2 = lineToParse.Substring(1);
            }
        }

        /// <summary>
        /// Builds an EDI line to represent the object
        /// </summary>
        /// <returns>A string that represents the data in the object</returns>
        public string BuildLine()
        {
            StringBuilder stringBuilder = new StringBuilder();

            PropertyValidator.Validate(this);

            stringBuilder.Append(m_FreeTextMessageType);
            stringBuilder.Append("/");
            stringBuilder.Append(FreeTextLine1);

            if (!string.IsNullOrEmpty(FreeTextLine2))
            {
                stringBuilder.Append(System.Environment.NewLine);
                stringBuilder.Append("/");
                stringBuilder.Append(FreeTextLine2);
            }

            return stringBuilder.ToString();
        }
    }
}
