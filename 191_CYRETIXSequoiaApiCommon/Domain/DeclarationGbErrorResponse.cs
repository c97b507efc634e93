namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/DeclarationGbErrorResponse")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/DeclarationGbErrorResponse", IsNullable=false)]
    public class DeclarationGbErrorResponse {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public declarationGbIdentityType declarationIdentity { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalReference", IsNullable=false)]
        public List<string> externalReferences { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("errorResponse", IsNullable=false)]
        public List<declarationGbErrorDetail> errorResponses {get; set; }

        public DeclarationGbErrorResponse()
        {
            this.externalReferences = new List<string>();

            this.errorResponses = new List<declarationGbErrorDetail>();
        }
    }
}
