#region Using Directives

using System;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway
{
    /// <summary>
    /// Drabenix departmental PIMA address from code strategy
    /// </summary>
    public class DrabenixDepPimaAddressFromCodeStrategy : BaseDrabenixPimaAddressSpecificMessageStrategy
    {
        /// <summary>
        /// Gets pima address from code.
        /// Has a fallback to build the pima address from the code, if it is missing from the reference data file, Drabenix AddressBook.xml
        /// Fallback code will enable us to send messages to new cfsn's that aren't currently reference data.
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
        /// <exception cref="ArgumentException">
        /// </exception>
        public override string GetPimaCode(string code, CodeType codeType, string messageType)
        {
            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentException("code");
            }

            var pimaCode = base.GetPimaCode(code, codeType, messageType);
            if (string.IsNullOrEmpty(pimaCode))
            {
                pimaCode = string.Format("PEN{0}S", code);
            }

            return pimaCode;
        }
    }
}

#endregion
