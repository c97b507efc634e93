#region Using Directives

using System;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway
{
    /// <summary>
    /// the drabenix code from PIMA address strategy.
    /// </summary>
    public class DrabenixCodeFromPimaAddressStrategy : BaseDrabenixCodeSpecificMessageStrategy
    {
        /// <summary>
        /// Gets the code from the pima code and message type
        /// Has a fallback to strip the prefix and suffix of the pima code, if it is missing from the reference data file, Drabenix AddressBook.xml
        /// Fallback code will enable us to send messages to new cfsn's that aren't currently reference data.
        /// </summary>
        /// <param name="pimaCode">
        /// The pima code.
        /// </param>
        /// <param name="codeType">
        /// The code type. This parameter is not used, it is here to satisfy the interface only.
        /// </param>
        /// <param name="messageType">
        /// The message type.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// </exception>
        public override string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            if (string.IsNullOrEmpty(pimaCode))
            {
                throw new ArgumentException("pimaCode");
            }

            var code = base.GetCode(pimaCode, CodeType.Drabenix, messageType);
            if (string.IsNullOrEmpty(code))
            {
                code = pimaCode.Substring(3, pimaCode.Length - 4);
            }

            return code;
        }
    }
}

#endregion
