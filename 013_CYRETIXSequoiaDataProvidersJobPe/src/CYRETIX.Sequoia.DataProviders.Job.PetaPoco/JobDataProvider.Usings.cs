namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
	#region Using Directives


	using CYRETIX.Sequoia.Common.Domain.Entities.Job;
	using CYRETIX.Sequoia.Common.Domain.Entities.Query;
	using CYRETIX.Sequoia.Common.Domain.ValueObjects;
	using CYRETIX.Sequoia.Common.Exceptions;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
	using global::PetaPoco;
	using Omu.ValueInjecter;

	using Customer = CYRETIX.Sequoia.Common.Domain.Entities.Account.Customer;
	using OrganisationAddress = CYRETIX.Sequoia.Common.Domain.Entities.Address.OrganisationAddress;
	using Package = CYRETIX.Sequoia.Common.Domain.Entities.Package.Package;

	using CreditData = CYRETIX.Sequoia.DataProvider.Contracts.Model.CreditData;
	using CreditWalletData = CYRETIX.Sequoia.DataProvider.Contracts.Model.CreditWalletData;
	using CreditWalletTransactionData = CYRETIX.Sequoia.DataProvider.Contracts.Model.CreditWalletTransactionData;
	using DirectionOfTravelData = CYRETIX.Sequoia.DataProvider.Contracts.Model.DirectionOfTravelData;
	using DirectionOfTravelTypeData = CYRETIX.Sequoia.DataProvider.Contracts.Model.DirectionOfTravelTypeData;
	using ExternalInvoiceData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ExternalInvoiceData;
	using ExternalInvoiceLineData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ExternalInvoiceLineData;
	using JobCommunityTransitMovementData = CYRETIX.Sequoia.DataProvider.Contracts.Model.JobCommunityTransitMovementData;
	using JobDeclarationData = CYRETIX.Sequoia.DataProvider.Contracts.Model.JobDeclarationData;
	using JobDocumentData = CYRETIX.Sequoia.DataProvider.Contracts.Model.JobDocumentData;
	using JobPackageData = CYRETIX.Sequoia.DataProvider.Contracts.Model.JobPackageData;
	using JobPackageMarkData = CYRETIX.Sequoia.DataProvider.Contracts.Model.JobPackageMarkData;
	using OrganisationData = CYRETIX.Sequoia.DataProvider.Contracts.Model.OrganisationData;
	using ProductFamilyData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ProductFamilyData;
	using ProductItemData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ProductItemData;
	using Shipment = CYRETIX.Sequoia.Common.Domain.Entities.Shipment.Shipment;
	using User = CYRETIX.Sequoia.Common.Domain.Entities.User.User;

	#endregion

	public partial class JobDataProvider : IJobDataProvider
	{
    }
}
