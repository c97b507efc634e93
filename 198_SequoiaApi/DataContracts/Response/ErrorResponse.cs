/*
 * Holds error information as a summary message plus two lists: plain message strings and
 * ErrorDetail code/message entries. Every AddError overload ends in the (code, message) form,
 * which creates whichever list is null and then appends to both. The lists therefore stay the same
 * length when they are filled only through AddError. For XML serialization, their items are named
 * Error and ErrorDetail.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [DataContract]
    public class ErrorResponse
    {
        #region Properties

        [DataMember]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// XmlArrayItem names each string element Error instead of the default string element name.
        /// </summary>
        [DataMember]
        [XmlArray]
        [XmlArrayItem(ElementName = "Error")]
        public List<string> Errors { get; set; }

        [DataMember]
        [XmlArray]
        [XmlArrayItem(ElementName = "ErrorDetail")]
        public List<ErrorDetail> ErrorDetails { get; set; }

        #endregion

        /// <summary>
        /// Leaves both lists null; the first AddError call creates them.
        /// </summary>
        public ErrorResponse()
        {
        }

        /// <summary>
        /// Creates Errors but not ErrorDetails, which AddError creates on first use.
        /// </summary>
        public ErrorResponse(string errorMessage)
        {
            Errors = new List<string>();
            ErrorMessage = errorMessage;
        }

        #region Methods

        public void AddError(string errorMessage)
        {
            // Records the message with code -1, so ErrorDetails still gets an entry.
            AddError(-1, errorMessage);
        }

        public void AddError(ErrorDetail errorDetail)
        {
            // Copies code and message into a new ErrorDetail rather than storing the given object;
            // a null errorDetail throws NullReferenceException.
            AddError(errorDetail.Code, errorDetail.Message);
        }

        public void AddError(int code, string errorMessage)
        {
            // Lazy creation covers the parameterless constructor and deserialized instances, where
            // either list may be null.
            if (ErrorDetails == null)
            {
                ErrorDetails = new List<ErrorDetail>();
            }

            if (Errors == null)
            {
                Errors = new List<string>();
            }

            ErrorDetails.Add(new ErrorDetail
            {
                Code = code,
                Message = errorMessage
            });

            // Appended after the detail, so index i in Errors matches index i in ErrorDetails.
            Errors.Add(errorMessage);
        }

        #endregion
    }
}
