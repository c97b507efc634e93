namespace CYRETIX.Sequoia.Api.IntermediaryService.Common
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    ///     Generated Class
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.233")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ApiI/ApiResponseMessage")]
    [XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/ApiI/ApiResponseMessage", IsNullable = false)]
    public class ApiResponseMessage
    {
        [XmlElement(Order = 0)]
        public string CorrelationId { get; set; }

        [XmlElement(Order = 1)]
        public string ResponseDateTime { get; set; }

        [XmlElement(Order = 2)]
        public string PayLoad { get; set; }
    }
}
