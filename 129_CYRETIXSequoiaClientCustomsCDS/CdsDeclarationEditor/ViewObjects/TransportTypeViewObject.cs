using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// View object wrapping a domain Type type. 
    /// </summary>
    public class TransportTypeViewObject
    {
        private readonly ICdsTransportType m_WrappedEntity;

        /// <summary>
        /// The readonly value stored in m_WrappedEntity.
        /// </summary>
        public string TransportTypeDisplayValue
        {
            get { return m_WrappedEntity == null ? string.Empty : string.Format("{0} - {1}", m_WrappedEntity.Type, m_WrappedEntity.Description); }
        }

        /// <summary>
        /// The code display value stored in m_WrappedEntity
        /// </summary>
        public int Type
        {
            get { return m_WrappedEntity?.Type ?? 0; }
        }


        /// <summary>
        /// Construct a TransportTypeViewObject that wraps the given type.
        /// </summary>
        public TransportTypeViewObject(ICdsTransportType transportType)
        {
            m_WrappedEntity = transportType;
        }

        /// <summary>
        /// When used as the display member of a combobox, will produce the correct display text
        /// for the Type.
        /// </summary>
        public override string ToString()
        {
            if (Type == 0) { return string.Empty; }

            return Type.ToString();
        }
    }
}
