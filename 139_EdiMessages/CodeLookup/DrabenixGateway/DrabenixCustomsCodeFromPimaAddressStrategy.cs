#region Using Directives

using System;

using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway;

#endregion

#region Namespace Declaration

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway
{
    /// <summary>
    /// Drabenix Customs Code From PIMA address strategy
    /// </summary>
    public class DrabenixCustomsCodeFromPimaAddressStrategy : BaseDrabenixCodeSpecificMessageStrategy
    {
        /// <summary>
        /// Gets the drabenix customs code based on the pima code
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
        /// Drabenix customs code
        /// </returns>
        /// <exception cref="ArgumentException">
        /// </exception>
        public override string GetCode(string pimaCode, CodeType codeType, string messageType)
        {
            if (string.IsNullOrEmpty(pimaCode))
            {
                throw new ArgumentException("pimaCode");
            }

            var code = base.GetCode(pimaCode, codeType, messageType);
            if (string.IsNullOrEmpty(code))
            {
                code = pimaCode.Substring(3, pimaCode.Length - 4);
            }

            return code;
        }
    }
}

#endregion
