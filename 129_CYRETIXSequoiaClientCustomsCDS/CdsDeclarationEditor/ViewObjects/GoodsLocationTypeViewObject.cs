/*
 * Wraps a goods-location type so selection lists can show it as "Code - Description". ToString
 * returns the same text for controls that display items through it.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    public class GoodsLocationTypeViewObject
    {
        #region private members
        private readonly ICdsGoodsLocationType m_WrappedEntity;
        #endregion

        #region public properties

        #region Computed properties

        /// <summary>
        /// Code T with description D gives "T - D". There is no null guard, so every member throws
        /// if the constructor received null.
        /// </summary>
        public string GoodsLocationTypeDisplayValue => $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";

        #endregion

        #region From ICdsGoodsLocationType interface

        public string Code => m_WrappedEntity.Code;

        #endregion

        #endregion

        #region Constructors

        public GoodsLocationTypeViewObject(ICdsGoodsLocationType goodsLocationType)
        {
            m_WrappedEntity = goodsLocationType;
        }

        #endregion

        #region Public and Override methods

        public override string ToString()
        {
            return GoodsLocationTypeDisplayValue;
        }

        #endregion
    }
}
