/*
 * Wraps a declaration-type entity for display, exposing its Id and a "Code - Description" text,
 * while ToString returns only the code.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public class DeclarationTypeViewObject
    {       
        public ICdsDeclarationType WrappedEntity { get; set; }

        public System.Guid DeclarataionTypeId { get { return WrappedEntity.Id; } }

        public string DeclarationTypeDisplayValue
        {
            // For example, Code "A" and Description "Standard" give "A - Standard".
            get { return string.Format("{0} - {1}", WrappedEntity.Code, WrappedEntity.Description); }
        }

        public DeclarationTypeViewObject(ICdsDeclarationType declarationTypeToWrap)
        {
            WrappedEntity = declarationTypeToWrap;
        }

        public override string ToString()
        {
            return WrappedEntity.Code;
        }
    }
}
