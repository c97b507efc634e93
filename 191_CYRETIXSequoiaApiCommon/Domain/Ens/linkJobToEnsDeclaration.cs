namespace CYRETIX.Sequoia.Api.Common.Domain.Ens
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ens/linkjobtoensdeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/ens/linkjobtoensdeclaration", IsNullable = false)]
    public class linkJobToEnsDeclaration
    {

        private jobIdentityType jobIdField;

        private ensDeclarationIdentityType ensDeclarationIdField;

        public linkJobToEnsDeclaration()
        {
            this.ensDeclarationIdField = new ensDeclarationIdentityType();
            this.jobIdField = new jobIdentityType();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public jobIdentityType jobId
        {
            get
            {
                return this.jobIdField;
            }
            set
            {
                this.jobIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ensDeclarationIdentityType ensDeclarationId
        {
            get
            {
                return this.ensDeclarationIdField;
            }
            set
            {
                this.ensDeclarationIdField = value;
            }
        }
    }
}
