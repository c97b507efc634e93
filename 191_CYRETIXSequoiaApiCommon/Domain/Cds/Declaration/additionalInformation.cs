namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/AdditionalInformation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/AdditionalInformation", IsNullable=true)]

    public class additionalInformation
    {
        private string codeField;
        private string descriptionField;


        #region Get/Set
        [XmlElement(Order = 0)]
        public string code
        {
            get { return this.codeField;}
            set { this.codeField = value;}
        }
        [XmlElement(Order = 1)]
        public string description
        {
            get { return this.descriptionField;}
            set { this.descriptionField = value;}
        }
        #endregion


    }
}
