namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    public static class Constants
    {
        #region Declaration Universal Resource Identifier (URI)
        /// <summary>
        /// This URI is used to go all the way to the import declaration builder based on the stock remoavl details. In the Uri it doesn't specify what context we're going
        /// to deal with
        /// </summary>
        public const string ImportDeclarationBuilderFromStockRemovalUri = @"builder://importDeclaration//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the export declaration builder based on the stock remoavl details. In the Uri it doesn't specify what context we're going
        /// to deal with
        /// </summary>
        public const string ExportDeclarationBuilderFromStockRemovalUri = @"builder://exportDeclaration//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the import declaration item builder based on the stock remoavl details. In the Uri it doesn't specify what context we're
        /// going to deal with
        /// </summary>
        public const string ImportDeclarationItemBuilderFromStockRemovalUri = @"builder://importDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the export declaration item builder based on the stock remoavl details. In the Uri it doesn't specify what context we're
        /// going to deal with
        /// </summary>
        public const string ExportDeclarationItemBuilderFromStockRemovalUri = @"builder://exportDeclarationItem//stockRemoval"; 
        #endregion

        #region Account Defaulter URI's
        /// <summary>
        /// This URI is used to go all the way to the consignee account defaulter
        /// </summary>
        public const string ConsigneeAccountDefaulterBuilderFromStockRemovalUri = @"builder://consigneeAccountDefaulter//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the consignor account defaulter
        /// </summary>
        public const string ConsignorAccountDefaulterBuilderFromStockRemovalUri = @"builder://consignorAccountDefaulter//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the post process defaulter
        /// </summary>
        public const string PostProcessDefaulterBuilderFromStockRemovalUri = @"builder://postProcessDefaulter//stockRemoval";
        #endregion

        #region Populator URI's
        /// <summary>
        /// This URI is used to go all the way to the previous document populator
        /// </summary>
        public const string PreviousDocumentPopulatorFromStockRemovalUri = @"populator://previousDocumentDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item document populator
        /// </summary>
        public const string DocumentPopulatorFromStockRemovalUri = @"populator://documentDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item additional information populator
        /// </summary>
        public const string AiStatementPopulatorFromStockRemovalUri = @"populator://aiStatementDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item taxline populator
        /// </summary>
        public const string TaxlinePopulatorFromStockRemovalUri = @"populator://taxlineDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item package populator
        /// </summary>
        public const string PackagePopulatorFromStockRemovalUri = @"populator://packageDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item duty taxline populator
        /// </summary>
        public const string DutyTaxlinePopulatorFromStockRemovalUri = @"populator://dutyTaxlineDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item vat taxline populator
        /// </summary>
        public const string VatTaxlinePopulatorFromStockRemovalUri = @"populator://vatTaxlineDeclarationItem//stockRemoval";

        /// <summary>
        /// This URI is used to go all the way to the declaration item other revenue taxline populator
        /// </summary>
        public const string OtherRevenueTaxlinePopulatorFromStockRemovalUri = @"populator://otherRevenueTaxlineDeclarationItem//stockRemoval";
        #endregion

        #region ExWarehouse
        /// <summary>
        /// Can be used to get the list of removalids that needs to be used for the Gen53ExWarehouse Statement if the 
        /// transaction id of the bulkremoval is in the keybank corresponding to this key
        /// </summary>
        public const string Gen53StatementRequirementsKey = "Gen53StatementRequirements";

        /// <summary>
        /// Can be used to get the list of transaction ids that needs to be used for the Gen53ExWarehouse Statement
        /// </summary>
        public const string Gen53StatementExWarehouseRequirementsKey = "Gen53StatementExWarehouseRequirements"; 
        #endregion
    }
}
