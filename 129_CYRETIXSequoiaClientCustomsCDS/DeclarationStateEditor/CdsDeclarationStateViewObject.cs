/*
 * Wraps a declaration state entity for display, turning each nullable timestamp into a string with
 * the standard "g" format (short date plus short time, in the current culture) and passing each
 * flag through as a bool. Every getter checks the wrapped entity first. When there is no entity,
 * all string properties return null and all bool properties return false. The class has no setters
 * and keeps no state beyond the one reference.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor
{
    public class CdsDeclarationStateViewObject
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, which is why every getter checks
        /// it before reading through it.
        /// </summary>
        private readonly ICdsDeclarationState m_WrappedEntity;

        public string Accepted
        {
            // Returns null either when there is no entity or when the timestamp is unset, so a
            // bound display shows a blank rather than a default date. Otherwise the value is
            // formatted with the "g" pattern, and the other six timestamp properties below follow
            // the same rule.
            get { return m_WrappedEntity == null || m_WrappedEntity.Accepted == null ? null : m_WrappedEntity.Accepted.Value.ToString("g"); }
        }

        public string Registered
        {
            get { return m_WrappedEntity == null || m_WrappedEntity.Registered == null ? null : m_WrappedEntity.Registered.Value.ToString("g"); }
        }

        public string Finalised
        {
            get { return m_WrappedEntity == null || m_WrappedEntity.Finalised == null ? null : m_WrappedEntity.Finalised.Value.ToString("g"); }
        }

        public string Released
        {
            get { return m_WrappedEntity == null || m_WrappedEntity.Released == null ? null : m_WrappedEntity.Released.Value.ToString("g"); }
        }

        public string Departed
        {
            get { return m_WrappedEntity == null || m_WrappedEntity.Departed == null ? null : m_WrappedEntity.Departed.Value.ToString("g"); }
        }

        public string Invalidated
        {
            get { return m_WrappedEntity == null || m_WrappedEntity.Invalidated == null ? null : m_WrappedEntity.Invalidated.Value.ToString("g"); }
        }

        public string Cleared
        {
            get { return m_WrappedEntity == null || m_WrappedEntity.Cleared == null ? null : m_WrappedEntity.Cleared.Value.ToString("g"); }
        }

        public bool Locked
        {
            // The && short-circuits on a missing entity, so an empty view object reads as
            // unlocked. The same pattern applies to each flag below, so it also reads as
            // error-free and needing no checks.
            get { return m_WrappedEntity != null && m_WrappedEntity.Locked; }
        }

        public bool HasErrors
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.HasErrors; }
        }

        public bool Simplified
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.Simplified; }
        }

        public bool SupplementaryDeclarationRequired
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.SupplementaryDeclarationRequired; }
        }

        public bool ActionRequired
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.ActionRequired; }
        }

        public bool DocumentaryCheckRequired
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.DocumentaryCheckRequired; }
        }

        public bool PhysicalCheckRequired
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.PhysicalCheckRequired; }
        }

        public bool DefraCheckRequired
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.DefraCheckRequired; }
        }

        public bool Paused
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.Paused; }
        }

        public bool AmendmentSent
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.AmendmentSent; }
        }

        public bool CancellationSent
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.CancellationSent; }
        }

        public bool RequiresPostClearanceAction
        {
            get { return m_WrappedEntity != null && m_WrappedEntity.RequiresPostClearanceAction; }
        }

        /// <summary>
        /// Leaves the wrapped entity null, so every string property yields null and every flag
        /// yields false.
        /// </summary>
        public CdsDeclarationStateViewObject()
        {}

        public CdsDeclarationStateViewObject(ICdsDeclarationState declarationState)
        {
            // Keeps the reference only, so each property read reflects the entity's values at the
            // moment of the read.
            m_WrappedEntity = declarationState;
        }
    }
}
