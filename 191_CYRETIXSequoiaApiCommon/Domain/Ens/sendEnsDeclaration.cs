namespace CYRETIX.Sequoia.Api.Common.Domain.Ens
{
    using System.Xml.Serialization;

    public class SendEnsDeclaration
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ens/sendensdeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/ens/sendensdeclaration", IsNullable = false)]
    public class sendEnsDeclaration
    {

        private string localReferenceNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string localReferenceNumber
        {
            get
            {
                return this.localReferenceNumberField;
            }
            set
            {
                this.localReferenceNumberField = value;
            }
        }
    }
}
