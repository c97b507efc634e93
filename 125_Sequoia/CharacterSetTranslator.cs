/*
 * Converts EDIFACT interchange text between forms by swapping separator characters. One form uses
 * '+', ':' and ''' as separators with '?' as the release character, another uses the control
 * characters held in IS3, IS1 and IS4, and the UTIC form uses '#', '\' and '{'. Translate is the
 * only public entry point and dispatches on ConversionType to one private method. Each method
 * works on its own copy of the text and shares only the constant characters, so no state is kept
 * between calls. The A, B and C methods act only when the text starts with the expected UNB prefix
 * and otherwise return the input unchanged, while the UTIC methods convert unconditionally.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// Represents an object that can translate an edifact message between two character sets.
    /// The supported conversions are:
    /// A - Edifact A
    /// B - Edifact B
    /// C - Edifact C
    /// UTIC - UTIC to and from edifact A and B
    /// </summary>
    public class CharacterSetTranslator
    {
        /// <summary>
        /// Separator characters of the B form, used the same way in every mapping below: IS3 stands
        /// for '+', IS1 for ':' and IS4 for '''.
        /// </summary>
        private const char IS1 = (char)31;
        private const char IS3 = (char)29;
        private const char IS4 = (char)28;
        /// <summary>
        /// Carriage return and line feed; every conversion that checks for a UNB prefix strips
        /// both, so line breaks never reach its output.
        /// </summary>
        private const char CR = (char)13;
        private const char LF = (char)10;

        /// <summary>
        /// Translates a message from one character set to another as specified by the conversion type paramter.
        /// </summary>
        /// <param name="messageToTranslate">Message to be translated from one charactor set to another</param>
        /// <param name="conversionType">Type of conversion to be performed</param>
        public string Translate(string messageToTranslate, ConversionType conversionType)
        {
            var message = messageToTranslate;

            // Any ConversionType value without a case falls to default, and the message comes back
            // unchanged.
            switch (conversionType)
            {
                case ConversionType.AtoB:
                    message = this.EdifactAtoB(message);
                    break;
                case ConversionType.BtoA:
                    message = this.EdifactBtoA(message);
                    break;
                case ConversionType.BtoC:
                    message = this.EdifactBtoC(message);
                    break;
                case ConversionType.CtoB:
                    message = this.EdifactCtoB(message);
                    break;
                case ConversionType.BtoUTIC:
                    message = this.EdiFactBtoUTIC(message);
                    break;
                case ConversionType.AtoUTIC:
                    message = this.EdiFactAtoUTIC(message);
                    break;
                case ConversionType.UTICtoA:
                    message = this.UTICtoEdiFactA(message);
                    break;
                case ConversionType.UTICtoB:
                    message = this.UTICtoEdiFactB(message);
                    break;
                default:
                    break;
            }

            return message;
        }

        private string EdifactBtoA(string message)
        {
            var translatedMessage = message;

            // Only text beginning with UNB, IS3 and UNOB is converted; anything else, including
            // text already in A form, is returned as given.
            if (message.StartsWith("UNB" + IS3.ToString(System.Globalization.CultureInfo.InvariantCulture) + "UNOB"))
            {
                var sb = new StringBuilder(message);
                
                // Order matters here. '?' is doubled first so the release characters added by the
                // next three lines are not doubled again, and literal '+', ':' and ''' are escaped
                // before IS3, IS1 and IS4 are turned into those same characters. Example: data A+B
                // followed by IS3 and C becomes A?+B+C.
                sb.Replace("?", "??");
                sb.Replace("'", "?'");
                sb.Replace("+", "?+");
                sb.Replace(":", "?:");
                sb.Replace(IS3.ToString(System.Globalization.CultureInfo.InvariantCulture), "+");
                sb.Replace(IS1.ToString(System.Globalization.CultureInfo.InvariantCulture), ":");
                sb.Replace(IS4.ToString(System.Globalization.CultureInfo.InvariantCulture), "'");
                sb.Replace(CR.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                sb.Replace(LF.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                // Replaces every occurrence of UNOB in the text, not only the one in the header.
                sb.Replace("UNOB", "UNOA");

                translatedMessage = sb.ToString();
            }

            return translatedMessage;
        }

        private string EdifactBtoC(string message)
        {
            var translatedMessage = message;

            // Same escaping and separator mapping as EdifactBtoA, but the guard looks for UNOC
            // after UNB and IS3, and the UNOC marker is left in place.
            if (message.StartsWith("UNB" + IS3.ToString(System.Globalization.CultureInfo.InvariantCulture) + "UNOC"))
            {
                var sb = new StringBuilder(message);

                sb.Replace("?", "??");
                sb.Replace("'", "?'");
                sb.Replace("+", "?+");
                sb.Replace(":", "?:");
                sb.Replace(IS3.ToString(System.Globalization.CultureInfo.InvariantCulture), "+");
                sb.Replace(IS1.ToString(System.Globalization.CultureInfo.InvariantCulture), ":");
                sb.Replace(IS4.ToString(System.Globalization.CultureInfo.InvariantCulture), "'");
                sb.Replace(CR.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                sb.Replace(LF.ToString(System.Globalization.CultureInfo.InvariantCulture), "");

                translatedMessage = sb.ToString();
            }

            return translatedMessage;
        }

        private string EdifactAtoB(string message)
        {
            var translatedMessage = message;

            if (message.StartsWith("UNB+UNOA"))
            {
                var sb = new StringBuilder(message);

                // Every separator is first turned into its control character, then a control
                // character preceded by '?' is turned back into the literal, and finally '??'
                // collapses to '?'. Example: A?+B+C first becomes A, ?, IS3, B, IS3, C, and then
                // A, +, B, IS3, C.
                sb.Replace("+", IS3.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Replace(":", IS1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Replace("'", IS4.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Replace("?" + IS3.ToString(System.Globalization.CultureInfo.InvariantCulture), "+");
                sb.Replace("?" + IS1.ToString(System.Globalization.CultureInfo.InvariantCulture), ":");
                sb.Replace("?" + IS4.ToString(System.Globalization.CultureInfo.InvariantCulture), "'");
                sb.Replace("??", "?");
                sb.Replace(CR.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                sb.Replace(LF.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                sb.Replace("UNOA", "UNOB");

                // The whole result, data included, is upper-cased with invariant rules, so
                // lower-case letters in the A text do not survive into B.
                translatedMessage = sb.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }

            return translatedMessage;
        }

        private string EdifactCtoB(string message)
        {
            var translatedMessage = message;

            // Mirrors EdifactAtoB for text starting with UNB+UNOC, but keeps the case of the data
            // and does not change the UNOC marker.
            if (message.StartsWith("UNB+UNOC"))
            {
                var sb = new StringBuilder(message);

                sb.Replace("+", IS3.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Replace(":", IS1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Replace("'", IS4.ToString(System.Globalization.CultureInfo.InvariantCulture));
                sb.Replace("?" + IS3.ToString(System.Globalization.CultureInfo.InvariantCulture), "+");
                sb.Replace("?" + IS1.ToString(System.Globalization.CultureInfo.InvariantCulture), ":");
                sb.Replace("?" + IS4.ToString(System.Globalization.CultureInfo.InvariantCulture), "'");
                sb.Replace("??", "?");
                sb.Replace(CR.ToString(System.Globalization.CultureInfo.InvariantCulture), "");
                sb.Replace(LF.ToString(System.Globalization.CultureInfo.InvariantCulture), "");

                translatedMessage = sb.ToString();
            }

            return translatedMessage;
        }

        private string UTICtoEdiFactB(string message)
        {
            var sb = new StringBuilder(message);

            // A plain one-for-one swap of the UTIC separators for the B control characters, with
            // no prefix check, no escaping and no CR or LF removal.
            sb.Replace("\\", IS1.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sb.Replace("#", IS3.ToString(System.Globalization.CultureInfo.InvariantCulture));
            sb.Replace("{", IS4.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return sb.ToString();
        }

        private string EdiFactBtoUTIC(string message)
        {
            var sb = new StringBuilder(message);

            // Inverse of UTICtoEdiFactB: each control character becomes its UTIC separator, and
            // any '#', '\' or '{' already in the data passes through unmarked.
            sb.Replace(IS1.ToString(System.Globalization.CultureInfo.InvariantCulture), "\\");
            sb.Replace(IS3.ToString(System.Globalization.CultureInfo.InvariantCulture), "#");
            sb.Replace(IS4.ToString(System.Globalization.CultureInfo.InvariantCulture), "{");

            return sb.ToString();
        }

        private string UTICtoEdiFactA(string message)
        {
            var sb = new StringBuilder(message);

            // Literals are escaped first, as in EdifactBtoA, before '#', '\' and '{' become
            // separators. Example: A+B#C becomes A?+B+C.
            sb.Replace("?", "??");
            sb.Replace("'", "?'");
            sb.Replace("+", "?+");
            sb.Replace(":", "?:");
            sb.Replace("#", "+");
            sb.Replace("\\", ":");
            sb.Replace("{", "'");

            return sb.ToString();
        }

        private string EdiFactAtoUTIC(string message)
        {
            // Each input character yields at most one output character, so the output is never
            // longer than the input and the capacity is sized to the input length.
            var sb = new StringBuilder(message.Length);

            for (var i = 0; i < message.Length; i++)
            {
                var c = message[i];

                // A '?' with a following character releases that character: it is copied as data
                // and the index skips past it, so A?+B+C' becomes A+B#C{. A '?' at the very end
                // has no successor and is copied as it is by the final else.
                if (c == '?' && i + 1 < message.Length)
                {
                    sb.Append(message[++i]);
                }
                else if (c == '+')
                {
                    sb.Append('#');
                }
                else if (c == ':')
                {
                    sb.Append('\\');
                }
                else if (c == '\'')
                {
                    sb.Append('{');
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }
    }
}
