/*
 * Maps a code back to a PIMA address using the MCP address book XML, read from the Common folder
 * next to the current directory. GetPimaCode first searches under elements whose name attribute
 * equals the code type for a message-type-named element whose parent carries the code. If nothing
 * matches, it falls back to any "recipient" element with that code attribute. An empty string
 * means no match.
 */
#region Using Directives

using System;
using System.Linq;
using System.Xml.Linq;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.McpGateway
{
    /// <summary>
    /// base strategy to read codes for a specific message code type
    /// </summary>
    public abstract class BaseMcpPimaAddressSpecificMessageStrategy : BaseMcpCodeFileStrategy, IPimaCodeStrategy
    {
        #region IPimaCodeStrategy Members

        /// <summary>
        /// The get pima code.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="codeType">
        /// The code type.
        /// </param>
        /// <param name="messageType">
        /// The message type.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        /// <exception cref="InvalidOperationException">
        /// </exception>
        public virtual string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            // The file is read again on every call, and GetCodesDocument throws
            // InvalidOperationException when it is missing.
            var xml = GetCodesDocument();
            // The code is compared on the immediate parent, because Ancestors().First() is the
            // nearest ancestor; missing attributes cast to null and so never match.
            var pimaCodes = 
                xml.DescendantNodes()
                    .OfType<XElement>()
                    .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                    .DescendantNodes()
                    .OfType<XElement>()
                    .Where(recipient => (string)recipient.Ancestors().First().Attribute("code") == code && (string)recipient.Attribute("name") == messageType)
                    .Select(recipient => recipient.Attribute("pima").Value);

            // The deferred query only runs here, and it runs again for Count() and First() below.
            if (pimaCodes.Count() == 0)
            {
                // This second search drops the message-type condition and matches the code on the
                // recipient element itself.
                pimaCodes =
                     xml.DescendantNodes()
                         .OfType<XElement>()
                         .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                         .DescendantNodes()
                         .OfType<XElement>()
                         .Where(recipient => recipient.Name.LocalName == "recipient" && (string)recipient.Attribute("code") == code)
                         .Select(recipient => recipient.Attribute("pima").Value);
            }
            // When no entry is found, callers receive an empty string rather than an exception.
            var pimaCode = string.Empty;
            if (pimaCodes.Count() > 0)
            {
                // When entries are duplicated, the first match in document order is returned.
                pimaCode = pimaCodes.First();
            }

            return pimaCode;
        }

        #endregion
    }
}

#endregion
