/*
 * Defines the XML envelope for calls. A request serializes under an ApiRequestMessage root and a
 * response under ApiResponseMessage, both in no namespace and with unqualified child elements.
 * Each one carries its body in PayLoad as plain text, so a nested XML document is escaped when
 * written rather than embedded as elements.
 */
using System;

namespace CYRETIX.Sequoia.Api.Common.IntermediaryService {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("ApiRequestMessage", Namespace = "", IsNullable = false)]
    public partial class IntermediaryServiceRequest {

        /// <summary>
        /// XmlSerializer requires an Order on every element member once any member has one, so a
        /// new property here also needs an Order. The numbers fix the element sequence in the
        /// written XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string Action { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string CorrelationId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string PayLoad { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified,Order = 3)]
        public string TransactionId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public string ImpersonationContextId { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("ApiResponseMessage", Namespace = "", IsNullable = false)]
    public partial class IntermediaryServiceResponse {
        
        /// <summary>
        /// The response numbers its elements from zero on its own, separately from the request
        /// class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string CorrelationId { get; set; }

        /// <summary>
        /// This value is held as a string, so the serializer applies no date format and writes the
        /// text as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string ResponseDateTime { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string PayLoad { get; set; }
    }
}
