namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

    public partial class WorksheetHeader : IWorksheetHeader
    {
        #region Implementation of IWorksheetHeader
        /// <summary>
        /// Gets or sets the inco term.
        /// </summary>
        /// <value>
        /// The inco term.
        /// </value>
        public string IncoTerm { get; set; }

        /// <summary>
        /// Gets or sets the location of incoterm
        /// </summary>
        /// <value>
        /// Incoterm location
        /// </value>
        public string IncoTermLocation { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public Guid ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the row version.
        /// </summary>
        /// <value>
        /// The row version.
        /// </value>
        public int RowVersion { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the worksheet rows.
        /// </summary>
        /// <value>
        /// The worksheet rows.
        /// </value>
        public IList<IWorksheetRow> WorksheetRows { get; set; }

        /// <summary>
        /// Gets or sets the warehouse identity.
        /// </summary>
        /// <value>
        /// The warehouse identity.
        /// </value>
        public string WarehouseIdentity { get; set; }

        /// <summary>
        /// Gets or sets the warehouse site.
        /// </summary>
        /// <value>
        /// The warehouse site.
        /// </value>
        public string WarehouseSite { get; set; }

        /// <summary>
        /// Gets or sets the supplier short code.
        /// </summary>
        /// <value>
        /// The supplier short code.
        /// </value>
        public string SupplierShortCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [ignore product catalogue].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [ignore product catalogue]; otherwise, <c>false</c>.
        /// </value>
        public bool IgnoreProductCatalogue { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [auto populate declaration taxlines].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [auto populate declaration taxlines]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoPopulateDeclarationTaxlines { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to [apportion net mass by value].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if to [apportion net mass by value]; otherwise, <c>false</c>, then apportion by quantity
        /// </value>
        public bool ApportionNetMassByValue { get; set; }

        /// <summary>
        /// Gets or sets the net mass.
        /// </summary>
        /// <value>
        /// The net mass.
        /// </value>
        public decimal? NetMass { get; set; }
        #endregion
    }
}
