/*
 * Wraps a representation entity for display, exposing its Id and a "Code - Description" text,
 * which ToString also returns in full.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public class RepresentationViewObject
    {
        /// <summary>
        /// Readonly, so the wrapped entity cannot be replaced after construction and the property
        /// below has no setter.
        /// </summary>
        private readonly ICdsRepresentation m_WrappedEntity; 
        
        public ICdsRepresentation WrappedEntity { get { return m_WrappedEntity; }  }

        public System.Guid RepresentationId { get { return m_WrappedEntity.Id; } }

        public string RepresentationDisplayValue
        {
            get { return string.Format("{0} - {1}", m_WrappedEntity.Code, m_WrappedEntity.Description); }
        }

        public RepresentationViewObject(ICdsRepresentation representation)
        {
            m_WrappedEntity = representation;
        }

        public override string ToString()
        {
            return RepresentationDisplayValue;
        }
    }
}
