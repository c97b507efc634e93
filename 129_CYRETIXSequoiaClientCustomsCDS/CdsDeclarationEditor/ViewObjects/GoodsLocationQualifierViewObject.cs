/*
 * Wraps a goods-location qualifier so selection lists can show it as "Code - Description".
 * ToString returns the same text for controls that display items through it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class GoodsLocationQualifierViewObject
    {
        #region private members
        private readonly ICdsGoodsLocationQualifier m_WrappedEntity;
        #endregion

        #region public properties

        #region Computed properties

        /// <summary>
        /// Code Q with description D gives "Q - D". There is no null guard, so the constructor must
        /// receive a non-null entity.
        /// </summary>
        public string GoodsLocationQualifierDisplayValue => $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";

        #endregion

        #region From ICdsGoodsLocationQualifier interface

        public string Code => m_WrappedEntity.Code;

        #endregion

        #endregion

        #region Constructors

        public GoodsLocationQualifierViewObject(ICdsGoodsLocationQualifier goodsLocationQualifier)
        {
            m_WrappedEntity = goodsLocationQualifier;
        }

        #endregion

        #region Public and Override methods

        public override string ToString()
        {
            return GoodsLocationQualifierDisplayValue;
        }

        #endregion
    }
}
