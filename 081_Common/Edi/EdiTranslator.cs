/*
 * Converts EDIFACT message text between the UNOA, UNOB and UNOC forms and a UTIC form by swapping
 * separator characters and adding or removing the '?' escape. Translate dispatches on the
 * conversion type. The B-to-A and B-to-C paths turn the Is1, Is3 and Is4 separators into ':', '+'
 * and ''', and the A-to-B and C-to-B paths do the reverse. The UTIC paths map '\', '#' and '{'
 * through CharTranslate. The A, B and C conversions check the message header and return the input
 * unchanged when it does not match, but the UTIC conversions do not.
 */
using System;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.Common.Edi
{
    public static class EdiTranslator
    {
        private const Char Is1 = (char) 0x1F;
        private const Char Is3 = (char) 0x1D;
        private const Char Is4 = (char) 0x1C;

        private const Char Cr = '\r';
        private const Char Lf = '\n';

        /// <summary>
        /// Translates character sets of an edifact message between A, B and Utic 
        /// </summary>
        /// <param name="msg">The EDIFACT message</param>
        public static String Translate(String msg, ConversionType converionType)
        {
            // A conversion type with no case below falls through, and the message is returned
            // unchanged.
            string defaultImplementation = msg;

            switch (converionType)
            {
                case ConversionType.AtoB:
                    defaultImplementation = EdifactAtoB(defaultImplementation);
                    break;
                case ConversionType.BtoA:
                    defaultImplementation = EdifactBtoA(defaultImplementation);
                    break;
                case ConversionType.BtoC:
                    defaultImplementation = EdifactBtoC(defaultImplementation);
                    break;
                case ConversionType.CtoB:
                    defaultImplementation = EdifactCtoB(defaultImplementation);
                    break;
                case ConversionType.BtoUtic:
                    defaultImplementation = EdiFactB2Utic(defaultImplementation);
                    break;
                case ConversionType.AtoUtic:
                    defaultImplementation = EdiFactA2Utic(defaultImplementation);
                    break;
                case ConversionType.UtiCtoA:
                    defaultImplementation = Utic2EdiFactA(defaultImplementation);
                    break;
                case ConversionType.UtiCtoB:
                    defaultImplementation = Utic2EdiFactB(defaultImplementation);
                    break;
            }
            return defaultImplementation;
        }

        #region Format A

        private static string EdifactBtoA(string message)
        {
            string returnValue;
            try
            {
                // Only messages starting with UNB, the Is3 separator and UNOB are converted. A
                // null message throws inside the try, and the catch returns it as null.
                if (message.StartsWith("UNB" + Convert.ToString(Is3) + "UNOB"))
                {
                    StringBuilder convertedMessage = new StringBuilder(message);

                    // Literal '?', ''', '+' and ':' in the data are escaped before the separators
                    // are turned into those characters. '?' is doubled first so the escapes added
                    // next are not doubled again; e.g. data "A+B" followed by Is3 becomes "A?+B+".
                    convertedMessage.Replace("?", "??");
                    convertedMessage.Replace("'", "?'");
                    convertedMessage.Replace("+", "?+");
                    convertedMessage.Replace(":", "?:");

                    convertedMessage.Replace(Is3.ToString(), "+");
                    convertedMessage.Replace(Is1.ToString(), ":");
                    convertedMessage.Replace(Is4.ToString(), "'");

                    // Line breaks are removed everywhere, including any inside data.
                    convertedMessage.Replace(Cr.ToString(), "");
                    convertedMessage.Replace(Lf.ToString(), "");

                    // Every occurrence of UNOB is rewritten, not only the one in the UNB header.
                    convertedMessage.Replace("UNOB", "UNOA");

                    returnValue = convertedMessage.ToString();
                }
                else
                {
                    returnValue = message; //do no conversion
                }
            }
            catch
            {
                returnValue = message; //Do no conversion if there is a problem
            }
            return returnValue;
        }

        private static string EdifactBtoC(string message)
        {
            string returnValue;
            try
            {
                // Applies the same escaping and separator swap as EdifactBtoA, but to UNOC-headed
                // messages, and keeps the UNOC identifier.
                if (message.StartsWith("UNB" + Convert.ToString(Is3) + "UNOC"))
                {
                    StringBuilder convertedMessage = new StringBuilder(message);

                    convertedMessage.Replace("?", "??");
                    convertedMessage.Replace("'", "?'");
                    convertedMessage.Replace("+", "?+");
                    convertedMessage.Replace(":", "?:");

                    convertedMessage.Replace(Is3.ToString(), "+");
                    convertedMessage.Replace(Is1.ToString(), ":");
                    convertedMessage.Replace(Is4.ToString(), "'");

                    convertedMessage.Replace(Cr.ToString(), "");
                    convertedMessage.Replace(Lf.ToString(), "");

                    returnValue = convertedMessage.ToString();
                }
                else
                {
                    returnValue = message; //do no conversion
                }
            }
            catch
            {
                returnValue = message; //Do no conversion if there is a problem
            }
            return returnValue;
        }

        /// <summary>
        /// translates character set A to B
        /// </summary>
        private static String EdifactAtoB(String message)
        {
            string returnValue;
            // There is no try block here, so a null message throws NullReferenceException from
            // StartsWith.
            if (message.StartsWith("UNB+UNOA"))
            {
                StringBuilder convertedMessage = new StringBuilder(message);
                // Every separator is first turned into its Is counterpart, and the escaped ones
                // are then turned back into literal data. For example, "X?+Y'" becomes "X?", Is3,
                // "Y", Is4 after the first pass, and then "X+Y" followed by Is4.
                convertedMessage.Replace("+", Is3.ToString());
                convertedMessage.Replace(":", Is1.ToString());
                convertedMessage.Replace("'", Is4.ToString());
                convertedMessage.Replace("?" + Is3, "+");
                convertedMessage.Replace("?" + Is1, ":");
                convertedMessage.Replace("?" + Is4, "'");

                // Escaped question marks are undoubled only after the separators are restored, so
                // "??" in the data becomes a single '?'.
                convertedMessage.Replace("??", "?");

                convertedMessage.Replace(Cr.ToString(), "");
                convertedMessage.Replace(Lf.ToString(), "");

                convertedMessage.Replace("UNOA", "UNOB");

                // The whole result is upper-cased, so lower-case letters in the data do not
                // survive A-to-B.
                returnValue = convertedMessage.ToString().ToUpper();
            }
            else
            {
                returnValue = message;
            }

            return returnValue;
        }

        /// <summary>
        /// translates character set C to B
        /// </summary>
        private static String EdifactCtoB(String message)
        {
            string returnValue;
            // Follows the same steps as EdifactAtoB for UNOC-headed messages, but without the
            // header rename and without upper-casing.
            if (message.StartsWith("UNB+UNOC"))
            {
                StringBuilder convertedMessage = new StringBuilder(message);
                convertedMessage.Replace("+", Is3.ToString());
                convertedMessage.Replace(":", Is1.ToString());
                convertedMessage.Replace("'", Is4.ToString());
                convertedMessage.Replace("?" + Is3, "+");
                convertedMessage.Replace("?" + Is1, ":");
                convertedMessage.Replace("?" + Is4, "'");

                convertedMessage.Replace("??", "?");

                convertedMessage.Replace(Cr.ToString(), "");
                convertedMessage.Replace(Lf.ToString(), "");

                returnValue = convertedMessage.ToString();
            }
            else
            {
                returnValue = message;
            }
            return returnValue;
        }

        #endregion Format A

        #region Format B
        /// <summary>
        /// translates from the Utic Cargo Impsortation format to character set B edifact
        /// </summary>
        private static String Utic2EdiFactB(String msg)
        {
            // Maps '\' to Is1, '#' to Is3 and '{' to Is4 with no escape handling; e.g. "UNB#UNOB"
            // becomes UNB, Is3, UNOB.
            return CharTranslate(msg, "\\#{", Convert.ToString(Is1) + Is3 + Is4);
        }

        #endregion Format B

        #region UTIC

        /// <summary>
        /// translates CharacterSet B to Character Set UTIC
        /// </summary>
        private static String EdiFactB2Utic(String msg)
        {
            // Applies the inverse mapping of Utic2EdiFactB: Is1 to '\', Is3 to '#' and Is4 to '{'.
            return CharTranslate(msg, Convert.ToString(Is1) + Is3 + Is4, "\\#{");
        }

        /// <summary>
        /// Translates from Utic Cargo Message Format to Edifact (Character Set A)
        /// </summary>        
        private static string Utic2EdiFactA(string msg)
        {
            //EDIFACT Escape Character '?'

            StringBuilder s = new StringBuilder(msg);
            // Literal separators and '?' are escaped first, '?' before the others, so the
            // characters CharTranslate produces below are the only unescaped separators; e.g.
            // "A+B#C{" becomes "A?+B+C'".
            s.Replace("?", "??");
            s.Replace("+", "?+");
            s.Replace(":", "?:");
            s.Replace("'", "?'");
            return CharTranslate(s.ToString(), "#\\{", "+:'");
        }

        /// <summary>
        /// translates from edifact character set A to UTIC
        /// </summary>
        private static string EdiFactA2Utic(string msg)
        {
            //EDIFACT Escape Character '?': the escaped character is data, so it is kept and the '?' dropped
            StringBuilder s = new StringBuilder(msg.Length);
            // A '?' with a character after it emits that character unchanged and skips past it, so
            // "A?+B+C" becomes "A+B#C". A trailing '?' with nothing after it is kept as it is.
            for (int i = 0; i < msg.Length; i++)
            {
                if (msg[i] == '?' && i + 1 < msg.Length)
                    s.Append(msg[++i]);
                else
                    s.Append(CharTranslate(msg[i].ToString(), "+:'", "#\\{"));
            }
            return s.ToString();
        }

        /// <summary>
        /// Replaces all occurences of the cahracters in searchFor with the corresponding cahracters in replaceWith
        /// </summary>        
        private static string CharTranslate(string searchIn, string searchFor, string replaceWith)
        {
            StringBuilder builder = new StringBuilder(searchIn);
            // Replacements run one search character at a time over the whole text, so position i
            // of searchFor maps to position i of replaceWith. Search characters beyond the end of
            // replaceWith are deleted.
            for (int i = 0; i < searchFor.Length; i++)
            {
                string replace = (replaceWith.Length <= i) ? "" : replaceWith[i].ToString();
                builder.Replace(searchFor[i].ToString(), replace);
            }

            return builder.ToString();
        }

        #endregion
    }
}
