namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

    /// <summary>
    /// Represents StockRemovalDeclarationBuilderData.
    /// </summary>
    public class StockRemovalDeclarationBuilderData : IStockRemovalDeclarationBuilderData
    {
        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the StockHeader.
        /// </summary>
        public IStockRecord StockHeader { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationType.
        /// </summary>
        public string DeclarationType { get; set; }
    }
}
