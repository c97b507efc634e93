/*
 * Exception for gateway failures; in these files DormelioMessage throws it for encoding and header
 * parsing errors, keeping the original error as the inner exception.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    [Serializable]
    public class DormelioGatewayException : Exception
    {
        #region Constructors and Destructors

        public DormelioGatewayException()
        {
        }

        public DormelioGatewayException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Deserialization constructor, used with the Serializable attribute when an instance is
        /// rebuilt from serialized data.
        /// </summary>
        protected DormelioGatewayException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public DormelioGatewayException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
