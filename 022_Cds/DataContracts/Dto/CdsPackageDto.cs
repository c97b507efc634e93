namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    /// <summary>
    /// CDS Package
    /// </summary>
    public class CdsPackageDto
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        /// <value>
        /// The number.
        /// </value>
        public int? Number { get; set; }

        /// <summary>
        /// Gets or sets the marks.
        /// </summary>
        /// <value>
        /// The marks.
        /// </value>
        public string Marks { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order { get; set; }
    }
}
