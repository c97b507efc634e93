/*
 * Wraps a nature-of-transaction entity so lists can show its code and description together as one
 * line of text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class NatureOfTransactionViewObject
    {
        #region private members
        private readonly ICdsNatureOfTransaction m_WrappedEntity;
        #endregion

        #region public properties

        #region Computed properties

        /// <summary>
        /// Code 1 with description D gives "1 - D", and a null entity gives an empty string.
        /// </summary>
        public string NatureOfTransactionToDisplay
        {
            get
            {
                if (m_WrappedEntity != null)
                {
                    return $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";
                }
                return string.Empty;
            }
        }

        #endregion

        #region From ICdsNatureOfTransaction interface

        /// <summary>
        /// Unlike Description, Code has no null fallback and throws NullReferenceException when no
        /// entity was supplied.
        /// </summary>
        public int Code => m_WrappedEntity.Code;
        public string Description => m_WrappedEntity?.Description ?? string.Empty;

        #endregion

        #endregion

        #region Constructors

        public NatureOfTransactionViewObject(ICdsNatureOfTransaction wrappedEntity)
        {
            m_WrappedEntity = wrappedEntity;
        }

        #endregion
    }
}
