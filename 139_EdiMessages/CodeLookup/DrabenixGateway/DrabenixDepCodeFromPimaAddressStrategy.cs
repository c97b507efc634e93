#region Using Directives
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway;
using System;

using CYRETIX.Common;
#endregion

#region Namespace Declaration
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.DrabenixGateway
{/// <summary>
 /// Drabenix departmental Code From PIMA address strategy
 /// </summary>
    public class DrabenixDepCodeFromPimaAddressStrategy : BaseDrabenixCodeSpecificMessageStrategy
    {
        /// <summary>
        /// Gets the drabenix departmental code based on the pima code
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
        /// Drabenix departmental code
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
