using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the acceptance summary.
    /// </summary>
    public interface IGbSadAcceptanceSummaryData
    {
        /// <summary>
        /// Gets or sets the acceptance summary identifier.
        /// </summary>
        /// <value>The acceptance summary identifier.</value>
        Guid AcceptanceSummaryId { get; set; }
        /// <summary>
        /// Gets or sets the sadheader identifier.
        /// </summary>
        /// <value>The sadheader identifier.</value>
        Guid SadheaderId { get; set; }
        /// <summary>
        /// Gets or sets the acceptance time.
        /// </summary>
        /// <value>The acceptance time.</value>
        DateTime? AcceptanceTime { get; set; }
        /// <summary>
        /// Gets or sets the entry epu number.
        /// </summary>
        /// <value>The entry epu number.</value>
        string EntryEpuNumber { get; set; }
        /// <summary>
        /// Gets or sets the entry number.
        /// </summary>
        /// <value>The entry number.</value>
        string EntryNumber { get; set; }
        /// <summary>
        /// Gets or sets the entry route identifier.
        /// </summary>
        /// <value>The entry route identifier.</value>
        Guid? EntryRouteId { get; set; }
        /// <summary>
        /// Gets or sets the status of export entry identifier.
        /// </summary>
        /// <value>The status of export entry identifier.</value>
        Guid? StatusOfExportEntryId { get; set; }
        /// <summary>
        /// Gets or sets the MRN.
        /// </summary>
        /// <value>The MRN.</value>
        string Mrn { get; set; }
        /// <summary>
        /// Gets or sets the vat payable.
        /// </summary>
        /// <value>The vat payable.</value>
        decimal? VatPayable { get; set; }
        /// <summary>
        /// Gets or sets the vat paid.
        /// </summary>
        /// <value>The vat paid.</value>
        decimal? VatPaid { get; set; }
        /// <summary>
        /// Gets or sets the customs duty payable.
        /// </summary>
        /// <value>The customs duty payable.</value>
        decimal? CustomsDutyPayable { get; set; }
        /// <summary>
        /// Gets or sets the duty paid.
        /// </summary>
        /// <value>The duty paid.</value>
        decimal? DutyPaid { get; set; }
        /// <summary>
        /// Gets or sets the other revenue.
        /// </summary>
        /// <value>The other revenue.</value>
        decimal? OtherRevenue { get; set; }
        /// <summary>
        /// Gets or sets the other revenue paid.
        /// </summary>
        /// <value>The other revenue paid.</value>
        decimal? OtherRevenuePaid { get; set; }
        /// <summary>
        /// Gets or sets the revenue payable.
        /// </summary>
        /// <value>The revenue payable.</value>
        decimal? RevenuePayable { get; set; }
        /// <summary>
        /// Gets or sets the revenue paid.
        /// </summary>
        /// <value>The revenue paid.</value>
        decimal? RevenuePaid { get; set; }
        /// <summary>
        /// Gets or sets the defered revenue.
        /// </summary>
        /// <value>The defered revenue.</value>
        decimal? DeferedRevenue { get; set; }
        /// <summary>
        /// Gets or sets the immediate revenue.
        /// </summary>
        /// <value>The immediate revenue.</value>
        decimal? ImmediateRevenue { get; set; }
        /// <summary>
        /// Gets or sets the entry version number.
        /// </summary>
        /// <value>The entry version number.</value>
        string EntryVersionNumber { get; set; }
        /// <summary>
        /// Gets or sets the ics code identifier.
        /// </summary>
        /// <value>The ics code identifier.</value>
        Guid? IcsCodeId { get; set; }
        /// <summary>
        /// Gets or sets the entry time.
        /// </summary>
        /// <value>The entry time.</value>
        DateTime? EntryTime { get; set; }
    }
}
