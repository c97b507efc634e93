namespace CYRETIX.Sequoia.Mpe.Quanebex.Constants
{
    /// <summary>
    /// The database ID values for the Consignment Categories.
    /// </summary>
    internal class ConsignmentCategory
    {
        #region Load Message ID Codes

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Basic’ Consignment.
        /// </summary>
        internal const string BasicConsignment = "4EF6BF7B-8246-4560-9F53-9B3800887CC8";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Freight-Only’ Consignment.
        /// </summary>
        internal const string FreightOnlyConsignment = "30EB2ACE-CD0F-411E-859C-9DAE00984886";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘House’ Consignment.
        /// </summary>
        internal const string HouseConsignment = "B2B32F6A-48AB-4462-8C15-9B380088BC2F";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Master’ Consignment.
        /// </summary>
        internal const string MasterConsignment = "D1AD223E-35A1-4776-9F3C-9B38008893FB";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Pre-Arrival Basic’ Consignment.
        /// </summary>
        internal const string PreArrivalBasicConsignment = "3A01A94B-8DE4-4A44-808F-9B53009003AD";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Pre-Arrival House’ Consignment.
        /// </summary>
        internal const string PreArrivalHouseConsignment = "496F7763-9523-4EC0-B438-9B53009027EE";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Pre-Arrival Master’ Consignment.
        /// </summary>
        internal const string PreArrivalMasterConsignment = "C1F6E00C-A636-4315-B4D2-9B5300901742";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Split Basic’ Consignment.
        /// </summary>
        internal const string SplitBasicConsignment = "662D209D-9DC6-4E05-8822-9B380088CC87";

        /// <summary>
        /// The Identifier of the Consignment Category Code for a ‘Split House’ Consignment.
        /// </summary>
        internal const string SplitHouseConsignment = "961BA509-D2AD-4BC5-9C62-9B380088D763";

        /// <summary>
        /// The Identifier of the Consignment Category Code for ‘Unidentified Freight’.
        /// </summary>
        internal const string UnidentifiedFreight = "29C6A86E-CFE9-489C-8DEB-9D4100C397E0";
        #endregion

    }
}
