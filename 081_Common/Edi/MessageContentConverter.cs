using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.Common.Edi
{
    public class MessageContentConverter
    {
        private string m_EscapedIS4;
        private string m_EscapedIS4PlaceHolder;

        public string Convert(Object value)
        {
            // Although this is an edifact message, it is not perfectly standard
            // It contains user strings, which might contain invalid edifact characters
            // This means, that it isn't truly parsable as an EDIFACT message
            // I'm aware this is a terrible hack, but as it's the only implementation of edifact that we have, it'll do for now
            var message = value as string;
            if (message != null == false)
                return String.Empty;

            // Determine the character set we're using for this message
            // It'll always be the first 8 characters
            var characterSetToUse = DetermineCharacterSet(message.Substring(0, Math.Min(8, message.Length)));

            var rawMessage = TranslateMessageToCharacterSetA(characterSetToUse, message);

            var characterSetA = new EdiCharacterSetA();

            m_EscapedIS4 = characterSetA.EscapeCharacter + characterSetA.IS4.ToString(CultureInfo.InvariantCulture);
            // Have to replace the escape character first, because escaped IS4 becomes our segment separator
            // We're using 0x1A
            m_EscapedIS4PlaceHolder = System.Convert.ToString((char)0x1A) + System.Convert.ToString((char)0x1A);
            var segments = rawMessage.Replace(m_EscapedIS4, m_EscapedIS4PlaceHolder).Split(new[] { new EdiCharacterSetA().IS4 }, StringSplitOptions.RemoveEmptyEntries);

            var displayText = GetDisplayText(segments);
            return displayText.ToString();
        }


        public string ConvertToCargoImp(Object value)
        {
            // Although this is an edifact message, it is not perfectly standard
            // It contains user strings, which might contain invalid edifact characters
            // This means, that it isn't truly parsable as an EDIFACT message
            // I'm aware this is a terrible hack, but as it's the only implementation of edifact that we have, it'll do for now
            var message = value as string;
            if (message != null == false)
                return String.Empty;

            // Determine the character set we're using for this message
            // It'll always be the first 8 characters
            var characterSetToUse = DetermineCharacterSet(message.Substring(0, Math.Min(8, message.Length)));

            var rawMessage = TranslateMessageToCharacterSetA(characterSetToUse, message);
            var characterSetA = new EdiCharacterSetA();

            m_EscapedIS4 = characterSetA.EscapeCharacter + characterSetA.IS4.ToString(CultureInfo.InvariantCulture);
            // Have to replace the escape character first, because escaped IS4 becomes our segment separator
            // We're using 0x1A
            m_EscapedIS4PlaceHolder = System.Convert.ToString((char)0x1A) + System.Convert.ToString((char)0x1A);
            var segments = rawMessage.Replace(m_EscapedIS4, m_EscapedIS4PlaceHolder).Split(new[] { new EdiCharacterSetA().IS4 }, StringSplitOptions.RemoveEmptyEntries);

            return GetCargoImpDisplayText(segments, characterSetA);

        }

        private string GetCargoImpDisplayText(string[] segments, IEdiCharacterSet characterSet)
        {
            var ftxWrapper = "FTX" + characterSet.IS3 + "CIM" + characterSet.IS3 + characterSet.IS3 + characterSet.IS3;

            if (segments.Any(x => x.StartsWith(ftxWrapper)) == false)
                return string.Empty;

            var actualSegments = segments.Where(x => x.StartsWith(ftxWrapper)).ToArray();

            var stringBuilder = new StringBuilder();

            foreach (var segment in actualSegments)
            {
                var messageParts = segment.Substring(ftxWrapper.Length).Split(new[] { characterSet.IS1 }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var messagePart in messageParts)
                {
                    stringBuilder.Append(messagePart);
                    stringBuilder.AppendLine();
                }

            }

            return stringBuilder.ToString();
            
        }


        private IEdiCharacterSet DetermineCharacterSet(string startOfMessage)
        {
            if(startOfMessage.Contains("#"))
                // definitely UTIC - if we parse the message with character set A, things blow up
                // quite simply, character set A doesn't allow # character
                return new EdiCharacterSetUtic();

            if(startOfMessage.Contains("UNB") && startOfMessage.Contains("UNOA"))
                return new EdiCharacterSetA();

            if (startOfMessage.Contains("UNB") && startOfMessage.Contains("UNOC"))
                return new EdiCharacterSetC();

            return new EdiCharacterSetB();
        }

        private string TranslateMessageToCharacterSetA(IEdiCharacterSet characterSet, string message)
        {
            if (characterSet is EdiCharacterSetB)
                return EdiTranslator.Translate(message, ConversionType.BtoA);

            if (characterSet is EdiCharacterSetUtic)
                return EdiTranslator.Translate(message, ConversionType.UtiCtoA);

            return message;
        }


        /// <summary>
        /// Makes the edifact message more readable for display to users
        /// </summary>
        private StringBuilder GetDisplayText(string[] segments)
        {
            var displayText = new StringBuilder();
            var i = 1;
            for (int n = 0; n < segments.Length; n++)
            {
                if (segments[n].StartsWith("UNB") || segments[n].StartsWith("UNZ"))
                {
                    if (segments[n].StartsWith("UNZ"))
                        displayText.Append(Environment.NewLine);

                    displayText.Append("***");
                    i--;
                }
                else
                {
                    displayText.Append((n + i).ToString(CultureInfo.InvariantCulture).PadLeft(3, '0'));
                }

                displayText.Append(": ");

                var segmentForDisplay = segments[n].Replace(m_EscapedIS4PlaceHolder, m_EscapedIS4);

                displayText.Append(segmentForDisplay);
                displayText.Append('\'');

                if(segments[n].StartsWith("UNB"))
                    displayText.Append(Environment.NewLine);

                displayText.Append(Environment.NewLine);
            }
            return displayText;
        }
    }
}
