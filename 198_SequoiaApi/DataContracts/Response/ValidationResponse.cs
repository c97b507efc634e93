/*
 * Single validation result holding a message and the failure type as a string. The two-argument
 * constructor maps each FailedValidationType member to a string of the same name. Any other value,
 * such as an integer cast to the enum, throws ArgumentOutOfRangeException. It also inherits an
 * Errors list from SequoiaApiResponseBase.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Common.Validation;

    [Serializable]
    [DataContract]
    public class ValidationResponse : SequoiaApiResponseBase
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string ValidationType { get; set; }

        /// <summary>
        /// Parameterless constructor; Message and ValidationType stay null.
        /// </summary>
        public ValidationResponse()
        {
        }

        public ValidationResponse(string message, FailedValidationType validationType)
        {
            Message = message;
            // Example: FailedValidationType.Error gives ValidationType "Error". Unlike ToString(),
            // the switch rejects undefined values instead of returning their number.
            switch (validationType)
            {
                case FailedValidationType.Alert:
                    ValidationType = "Alert";
                    break;
                case FailedValidationType.Error:
                    ValidationType = "Error";
                    break;
                case FailedValidationType.Exception:
                    ValidationType = "Exception";
                    break;
                case FailedValidationType.Information:
                    ValidationType = "Information";
                    break;
                case FailedValidationType.None:
                    ValidationType = "None";
                    break;
                default:
                    // The exception carries only the parameter name, and Message is already set
                    // when it is thrown.
                    throw new ArgumentOutOfRangeException("validationType");
            }
        }
    }
}
