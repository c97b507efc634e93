using CYRETIX.Sequoia.Common.Domain.Entities.User;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    /// <summary>
    /// View object wrapping a domain badge code.  
    /// </summary>
    public class BadgeCodeViewObject
    {
        private readonly IBadge m_WrappedEntity;

        /// <summary>
        /// The readonly value stored in m_WrappedEntity.
        /// </summary>
        public string BadgeDisplayValue
        {
            get { return m_WrappedEntity == null ? string.Empty : string.Format("{0} {1}", m_WrappedEntity.Role, m_WrappedEntity.Location); }
        }

        /// <summary>
        /// The role display value stored in m_WrappedEntity
        /// </summary>
        public string Role
        {
            get { return  m_WrappedEntity?.Role.Trim(); }
        }

        /// <summary>
        /// The location display value stored in m_WrappedEntity
        /// </summary>
        public string Location
        {
            get { return m_WrappedEntity?.Location.Trim(); }
        }

        /// <summary>
        /// Constructor for Devforce
        /// </summary>
        public BadgeCodeViewObject() { }

        /// <summary>
        /// Construct a BadgeCodeViewObject that wraps the given badge.
        /// </summary>
        public BadgeCodeViewObject(IBadge badge)
        {
            m_WrappedEntity = badge;
        }

        /// <summary>
        /// When used as the display member of a combobox, will produce the correct display text
        /// for the badge.
        /// </summary>
        public override string ToString()
        {
            return BadgeDisplayValue;
        }
    }
}
