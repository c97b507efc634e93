/*
 * Wraps a valuation method for selection lists. Its members are null-safe, so an instance built
 * without an entity acts as an empty entry.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class ValuationMethodViewObject
    {
        #region private members
        private readonly ICdsValuationMethod m_WrappedEntity;
        #endregion

        #region public properties

        #region Computed properties

        public string ValuationMethodDisplayValue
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

        #region From ICdsValuationMethod interface

        public string Code => m_WrappedEntity?.Code ?? string.Empty;
        public string Description => m_WrappedEntity?.Description ?? string.Empty;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the entity null, so Code, Description and the display value are all empty
        /// strings.
        /// </summary>
        public ValuationMethodViewObject()
        {
            
        }

        public ValuationMethodViewObject(ICdsValuationMethod valuationMethod)
        {
            m_WrappedEntity = valuationMethod;
        }

        #endregion

        #region Public and Override methods

        /// <summary>
        /// Returns only the code, not the "Code - Description" display value, so controls that use
        /// ToString show just the code. An empty entry shows an empty string.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }

        #endregion
    }
}
