/*
 * Wraps a nature-of-transaction entity for display. It shows "Code - Description", or an empty
 * string when no entity was given.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects
{
    public class StockDeclarationNatureOfTransactionViewObject
    {
        private readonly ICdsNatureOfTransaction m_WrappedEntity;

        public string NatureOfTransactionToDisplay
        {
            get
            {
                return m_WrappedEntity != null
                    ? $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}"
                    : string.Empty;
            }
        }

        /// <summary>
        /// Unlike Description, Code has no null fallback, so it needs a wrapped entity.
        /// </summary>
        public int Code => m_WrappedEntity.Code;
        public string Description => m_WrappedEntity?.Description ?? string.Empty;

        public StockDeclarationNatureOfTransactionViewObject(ICdsNatureOfTransaction wrappedEntity)
        {
            m_WrappedEntity = wrappedEntity;
        }
    }
}
