/*
 * Holds raw SQL text for reading job headers and job references and for an insert into the job
 * reference view; none of the strings carries parameters or a WHERE clause.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
	internal static class Constants
	{
		/// <summary>
		/// Type and Mode split the job type description at its first space. For "Air Import",
		/// CHARINDEX gives 4, so Type is "Air " with its trailing space, and Mode takes up to six
		/// characters from position 5, giving "Import". With no space, CHARINDEX is 0, which gives
		/// an empty Type and the first six characters as Mode.
		/// </summary>
		internal const string JobHeaderQuery = "SELECT [JobHeaderID]\r\n      ,[Job].[JobHeader].[JobTypeID]\r\n\t  ,SUBSTRING([Job].[JobType].[Description], 1, CHARINDEX(' ', [Job].[JobType].[Description])) AS [Type]\r\n\t  ,SUBSTRING([Job].[JobType].[Description], CHARINDEX(' ', [Job].[JobType].[Description]) + 1, 6) AS [Mode]\r\n      ,[ShipmentID]\r\n      ,[CustomerAccountID]\r\n      ,[ConsignorAccountID]\r\n      ,[ConsigneeAccountID]\r\n      ,[OriginUnLocationID]\r\n      ,[DestinationUnLocationID]\r\n      ,[CurrencyID]\r\n      ,[TeamID]\r\n      ,[CommunityTransitID]\r\n      ,[JobReference]\r\n      ,[Packages]\r\n      ,[GrossWeight]\r\n      ,[FreightCharges]\r\n      ,[TransportCosts]\r\n      ,[GoodsDescription]\r\n      ,[UniqueConsignmentReference]\r\n      ,[IsPendingDisassociation]\r\n      ,[IsPendingDepAmendment]\r\n      ,[Finalised]\r\n      ,[IsDeleted]\r\n      ,[CreatedOn]\r\n      ,[CreatedBy]\r\n      ,[Job].[JobHeader].[ModifiedOn]\r\n      ,[ModifiedBy]\r\n      ,[ChargeableWeight]\r\n      ,[RowVersion]\r\n  FROM [Job].[JobHeader]\r\nINNER JOIN\r\n[Job].[JobType] ON\r\n[Job].[JobHeader].[JobTypeID] = [Job].[JobType].[JobTypeID]";

		internal const string JobReferenceQuery = "SELECT [JobReferenceID]\r\n      ,[JobReferenceTypeID]\r\n      ,[JobHeaderID]\r\n      ,[ReferenceNumber]\r\n      ,[Code]\r\n      ,[RowVersion]\r\n  FROM [Job].[JobReferenceView]";

		/// <summary>
		/// Its column list follows the same order as JobReferenceQuery.
		/// </summary>
		internal const string JobReferenceInsertQuery = "Insert into [Job].[JobReferenceView]\r\n(\r\n[JobReferenceID]\r\n      ,[JobReferenceTypeID]\r\n      ,[JobHeaderID]\r\n      ,[ReferenceNumber]\r\n      ,[Code]\r\n      ,[RowVersion]\r\n)";
	}
}
