using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// View object wrapping a domain declaration type.  
    /// </summary>
    public class DeclarationTypeViewObject
    {
        private readonly ICdsDeclarationType m_WrappedEntity;

        /// <summary>
        /// The readonly value stored in m_WrappedEntity.
        /// </summary>
        public string DeclarationTypeDisplayValue
        {
            get { return m_WrappedEntity == null ? string.Empty : string.Format("{0} - {1}", m_WrappedEntity.Code, m_WrappedEntity.Description); }
        }

        /// <summary>
        /// The code display value stored in m_WrappedEntity
        /// </summary>
        public string Code
        {
            get { return  m_WrappedEntity?.Code; }
        }

        /// <summary>
        /// Constructor for Devforce
        /// </summary>
        public DeclarationTypeViewObject() { }

        /// <summary>
        /// Construct a DeclarationTypeViewObject that wraps the given declaration type.
        /// </summary>
        public DeclarationTypeViewObject(ICdsDeclarationType declarationType)
        {
            m_WrappedEntity = declarationType;

        }

        /// <summary>
        /// When used as the display member of a combobox, will produce the correct display text
        /// for the DeclarationType.
        /// </summary>
        public override string ToString()
        {
            return DeclarationTypeDisplayValue;
        }

        /// <summary>
        /// Used to flag a combobox item as having a different format (eg bold) when 
        /// searching for invalid items.
        /// </summary>
        public bool IsBold { get; set; }
    }
}
