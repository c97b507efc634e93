#region Using Directives

using System;
using System.Linq;
using System.Xml.Linq;

using CYRETIX.Common;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.McpGateway
{
    /// <summary>
    /// Base strategy to read codes for a specific message code type
    /// </summary>
    public abstract class BaseMcpCodeSpecificMessageStrategy : BaseMcpCodeFileStrategy, ICodeStrategy
    {
        #region ICodeStrategy Members

        /// <summary>
        /// the get code.
        /// </summary>
        /// <param name="pimaCode">
        /// The pima code.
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
        public virtual string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            var xml = GetCodesDocument();

            // First try to find a code on the PIMA code and message type
            var codes =
                xml.DescendantNodes()
                    .OfType<XElement>()
                    .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                    .DescendantNodes()
                    .OfType<XElement>()
                    .Where(recipient => (string)recipient.Attribute("pima") == pimaCode && (string)recipient.Attribute("name") == messageType)
                    .Select(recipient => recipient.Ancestors().First().Attribute("code").Value);

            // then fallback to looking up the pima code only 
            if (codes.Count() == 0)
            {
                codes =
                    xml.DescendantNodes()
                       .OfType<XElement>()
                       .Where(recipientType => (string)recipientType.Attribute("name") == codeType.ToString())
                       .DescendantNodes()
                       .OfType<XElement>()
                       .Where(recipient => recipient.Name.LocalName == "recipient" && (string)recipient.Attribute("pima") == pimaCode)
                       .Select(recipient => recipient.Attribute("code").Value);
            }

            var code = string.Empty;
            if (codes.Count() > 0)
            {
                code = codes.First();
            }

            return code;
        }

        #endregion
    }
}

#endregion
