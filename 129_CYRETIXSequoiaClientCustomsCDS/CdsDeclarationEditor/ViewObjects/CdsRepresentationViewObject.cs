using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// View object wrapping a domain Representation type. 
    /// </summary>
    public class CdsRepresentationViewObject
    {
        private readonly ICdsRepresentation m_WrappedEntity;

        /// <summary>
        /// The readonly value stored in m_WrappedEntity.
        /// </summary>
        public string RepresentationDisplayValue
        {
            get { return m_WrappedEntity == null ? string.Empty : string.Format("{0} - {1}", m_WrappedEntity.Code, m_WrappedEntity.Description); }
        }

        /// <summary>
        /// The code display value stored in m_WrappedEntity
        /// </summary>
        public int Code
        {
            get { return m_WrappedEntity == null ? 0 : m_WrappedEntity.Code; }
        }

        /// <summary>
        /// The description display value stored in m_WrappedEntity
        /// </summary>
        public string Description
        {
            get { return m_WrappedEntity?.Description ?? string.Empty; }
        }

        /// <summary>
        /// Constructor for Devforce.
        /// </summary>
        public CdsRepresentationViewObject() { }

        /// <summary>
        /// Construct a CdsRepresentationViewObject that wraps the given representation.
        /// </summary>
        public CdsRepresentationViewObject(ICdsRepresentation representation)
        {
            m_WrappedEntity = representation;
        }

        /// <summary>
        /// When used as the display member of a combobox, will produce the correct display text
        /// for the Representation.
        /// </summary>
        public override string ToString()
        {
            return RepresentationDisplayValue;
        }
    }
}
