using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// View object wrapping a domain Mode type. 
    /// </summary>
    public class TransportModeViewObject
    {
        private readonly ICdsTransportMode m_WrappedEntity;

        /// <summary>
        /// The readonly value stored in m_WrappedEntity.
        /// </summary>
        public string TransportModeDisplayValue
        {
            get { return m_WrappedEntity == null ? string.Empty : string.Format("{0} - {1}", m_WrappedEntity.Mode, m_WrappedEntity.Description); }
        }

        /// <summary>
        /// The code display value stored in m_WrappedEntity
        /// </summary>
        public int Mode
        {
            get { return  m_WrappedEntity?.Mode ?? 0; }
        }


        /// <summary>
        /// Constructor for Devforce.
        /// </summary>
        public TransportModeViewObject() { }

        /// <summary>
        /// Construct a TransportModeViewObject that wraps the given mode.
        /// </summary>
        public TransportModeViewObject(ICdsTransportMode transportMode)
        {
            m_WrappedEntity = transportMode;
        }

        /// <summary>
        /// When used as the display member of a combobox, will produce the correct display text
        /// for the Mode.
        /// </summary>
        public override string ToString()
        {
            if(Mode == 0) { return string.Empty; }

            return Mode.ToString();
        }
    }
}
