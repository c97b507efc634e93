namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    /// <summary>
    /// Custom Domain Object <see cref="SensitiveGoods"/>
    /// </summary>
    [Serializable()]
    public sealed class SensitiveGoods : SensitiveGoodsDataRow
    {
        /// <summary>
        /// Don't use this Constructor explicitly. This needs to be left as private.
        /// </summary>
        private SensitiveGoods() : this((System.Data.DataRowBuilder)null) { }



        /// <summary>
        /// Constructor that supports <c>EntityAspect</c>.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Used by EntityAspect to initialize this EntityImpl with a DataRow.
        /// </param>
        public SensitiveGoods(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Converts <c>Quantity</c> to <c>decimal?</c>.
        /// </summary>
        public decimal? DisplayQuantity
        {
            get { return Quantity; }
            set { Quantity = value ?? 0; }
        }

        internal static SensitiveGoods Create(NctsDeclarationItem nctsDeclarationItem)
        {
            var sensitiveGoods = Create<SensitiveGoods>(nctsDeclarationItem.PersistenceManager);
            sensitiveGoods.NctsDeclarationItem = nctsDeclarationItem;

            return sensitiveGoods;
        }
    }
}
