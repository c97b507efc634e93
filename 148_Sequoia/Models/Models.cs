#pragma warning disable 1591

namespace CYRETIX.Sequoia.Reporting.ScheduledReportService.PetaPoco.Models
{

	using global::PetaPoco;
	using System;
	using CYRETIX.Sequoia.Common.Domain.Enum;

	[TableName("System.ScheduledReportColumn")]
	[PrimaryKey("ScheduledReportColumnID", autoIncrement=false)]
    public partial class ScheduledReportColumnPoco
    {
		/// <summary>
		/// The key column name ends in "ID" while the property ends in "Id". The Column attribute
		/// is what links them.
		/// </summary>
		[Column("ScheduledReportColumnID")] public Guid ScheduledReportColumnId { get; set; }
		/// <summary>
		/// The property is Name but the column is ColumnName. Renaming either one without the
		/// attribute would break the mapping.
		/// </summary>
		[Column("ColumnName")] public string Name { get; set; }
		[Column("Order")] public int Order { get; set; }
		
	}
	
	[TableName("[System].[ScheduledReportColumnSelection]")]
	[PrimaryKey("ScheduledReportColumnSelectionID", autoIncrement=false)]
    public partial class ScheduledReportColumnSelectionPoco
    {
		[Column("ScheduledReportColumnSelectionID")] public Guid ScheduledReportColumnSelectionId { get; set; }
		/// <summary>
		/// Each row pairs one scheduled report id with one column id. A report's chosen columns are
		/// therefore stored as several rows.
		/// </summary>
		[Column("ScheduledReportID")] public Guid ScheduledReportId { get; set; }
		[Column("ScheduledReportColumnID")] public Guid ScheduledReportColumnId { get; set; }
		
	}
	
	[TableName("[System].[ScheduledReportHistory]")]
	[PrimaryKey("ScheduledReportHistoryID", autoIncrement=false)]
    public partial class ScheduledReportHistoryPoco
    {
		[Column("ScheduledReportHistoryID")] public Guid ScheduledReportHistoryId { get; set; }
		[Column("UserID")] public Guid UserId { get; set; }
		[Column("ReportType")] public string ReportType { get; set; }
		[Column("SearchCriteriaName")] public string SearchCriteriaName { get; set; }
		[Column("StartDateTime")] public DateTime StartDateTime { get; set; }
		/// <summary>
		/// Nullable, so a history row can be stored before it has an end time.
		/// </summary>
		[Column("EndDateTime")] public DateTime? EndDateTime { get; set; }
		/// <summary>
		/// The stored column value is read into ReportStatusEnum. Changing the enum's members
		/// changes how existing rows are interpreted.
		/// </summary>
		[Column("ReportStatus")] public ReportStatusEnum ReportStatus { get; set; }
		
	}
	
	[TableName("[System].[ScheduledReport]")]
	[PrimaryKey("ScheduledReportID", autoIncrement=false)]
    public partial class ScheduledReportPoco
    {
		[Column("ScheduledReportID")] public Guid ScheduledReportId { get; set; }
		[Column("SearchCriteriaUserID")] public Guid? SearchCriteriaUserId { get; set; }
		/// <summary>
		/// Holds the id of a ScheduledReportType row. ScheduledReportData exposes the type as a
		/// string instead.
		/// </summary>
		[Column("ScheduledReportTypeID")] public Guid ScheduledReportTypeId { get; set; }
		[Column("EmailRecipients")] public string EmailRecipients { get; set; }
		[Column("EmailSubject")] public string EmailSubject { get; set; }
		[Column("EmailBody")] public string EmailBody { get; set; }
		[Column("EmailAttachmentName")] public string EmailAttachmentName { get; set; }
		/// <summary>
		/// The schedule fields are nullable, so a report can be saved without a schedule.
		/// </summary>
		[Column("EmailStartDate")] public DateTime? EmailStartDate { get; set; }
		[Column("EmailFrequency")] public int? EmailFrequency { get; set; }
		[Column("EmailDayOfMonth")] public int? EmailDayOfMonth { get; set; }
		[Column("EmailExpiryDate")] public DateTime? EmailExpiryDate { get; set; }
		[Column("OutputToFileSystem")] public bool OutputToFileSystem { get; set; }
		[Column("CompressFile")] public bool CompressFile { get; set; }
		[Column("SendAsEmail")] public bool SendAsEmail { get; set; }
		[Column("UserID")] public Guid UserId { get; set; }
		
	}
	
	[TableName("[System].[ScheduledReportType]")]
	[PrimaryKey("ScheduledReportTypeID", autoIncrement=false)]
    public partial class ScheduledReportTypePoco
    {
		[Column("ScheduledReportTypeID")] public Guid ScheduledReportTypeId { get; set; }
		[Column("ReportTypeDefinition")] public string ReportTypeDefinition { get; set; }
		
	}
	
	[TableName("[Query].[SearchCriteriaView]")]
	[PrimaryKey("SearchCriteriaID", autoIncrement=false)]
    public partial class SearchCriteriaViewPoco
    {
		/// <summary>
		/// Bound to a view rather than a table.
		/// </summary>
		[Column("SearchCriteriaID")] public Guid SearchCriteriaId { get; set; }
		[Column("QueryDefinitionKey")] public string QueryDefinitionKey { get; set; }
		[Column("UserID")] public Guid? UserId { get; set; }
		[Column("Name")] public string Name { get; set; }
		/// <summary>
		/// The search is stored here as text, while the data classes carry it as an ISequoiaQuery.
		/// </summary>
		[Column("SearchCriteria")] public string SearchCriteria { get; set; }
		
	}
	
}
