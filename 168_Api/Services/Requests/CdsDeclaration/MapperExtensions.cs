using System;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
	/// <summary>
	/// Defines a set of methods to map transport entities to domain entities
	/// </summary>
	public static class MapperExtensions
	{
		/// <summary>
		/// Maps additions/deductions transport entities to domain entities
		/// </summary>
		/// <param name="data">Additions/deductions transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsAdditionsDeductions ToDomain(this additionOrDeduction data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
			mapped.Code = data.code;
			mapped.Currency = data.currency;
			mapped.Amount = Convert.ToDecimal(data.amount);
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps authorisation holder transport entities to domain entities
		/// </summary>
		/// <param name="data">Authorisation holder transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsAuthorisationHolder ToDomain(this authorisationHolder data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
			mapped.Identifier = data.identifier;
			mapped.Code = data.type;
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps supply chain actor transport entities to domain entities
		/// </summary>
		/// <param name="data">Supply chain actor transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsSupplyChainActor ToDomain(this supplyChainActor data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();
			mapped.Identifier = data.identifier;
			mapped.Role = data.role;
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps previous document transport entities to domain entities
		/// </summary>
		/// <param name="data">Previous document transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsPreviousDocument ToDomain(this previousDocument data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
			mapped.Identifier = data.identifier;
			mapped.Category = data.category;
			mapped.Type = data.type;
			mapped.Reference = data.reference?.Trim();
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps fiscal reference  transport entities to domain entities
		/// </summary>
		/// <param name="data">Fiscal reference transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsFiscalReference ToDomain(this fiscalReference data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
			mapped.Role = data.role;
			mapped.Identifier = data.identifier;
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps guarantee transport entities to domain entities
		/// </summary>
		/// <param name="data">Guarantee transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsGuarantee ToDomain(this guarantee data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>();
			mapped.Type = data.type;
			mapped.Reference = data.reference;
			mapped.OtherReference = data.otherReference;
			mapped.AccessCode = data.accessCode;
			mapped.Currency = data.currency;
			mapped.Amount = Convert.ToDecimal(data.amount);
			mapped.Office = data.office;
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps taxline  transport entities to domain entities
		/// </summary>
		/// <param name="data">Taxline transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsTaxline ToDomain(this taxline data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
			mapped.Type = data.taxType;
			mapped.MethodOfPayment = data.methodOfPayment;
			if (data.taxBaseQuantitySpecified)
			{
				mapped.TaxBaseQuantity = Convert.ToDecimal(data.taxBaseQuantity);
			}
			if (data.taxPayableSpecified)
			{
				mapped.TaxPayable = Convert.ToDecimal(data.taxPayable);
			}
			if (data.totalSpecified)
			{
				mapped.Total = Convert.ToDecimal(data.total);
			}
			mapped.MeasurementUnit = data.measurementUnit;
			mapped.TaxBaseCurrency = data.currency;
			if (data.taxBaseAmountSpecified)
			{
				mapped.TaxBaseAmount = Convert.ToDecimal(data.taxBaseAmount);
			}
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps package transport entities to domain entities
		/// </summary>
		/// <param name="data">Package transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsPackage ToDomain(this package data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();
			mapped.Type = data.kind;
			int number;
			if (!String.IsNullOrEmpty(data.number) && Int32.TryParse(data.number, out number))
			{
				mapped.Number = number;
			}
			mapped.Marks = data.marks;
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps document and certificate authorisation and reference transport entities to domain entities
		/// </summary>
		/// <param name="data">Document and certificate authorisation and reference transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsDocumentCertificateAuthorisationReference ToDomain(this documentAndCertificate data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
			mapped.Type = data.type;
			mapped.Status = data.status;
			mapped.Reason = data.reason;
			mapped.Unit = data.units;
			mapped.Identifier = data.reference;
			mapped.IssuingAuthority = data.issuingAuthority;
			mapped.ValidityDate = data.validityDate;
			if (data.quantitySpecified)
			{
				mapped.Quantity = Convert.ToDecimal(data.quantity);
			}
			if (data.validityDate == DateTime.MinValue)
			{
				mapped.ValidityDate = null;
			}
			mapped.Order = order;
			return mapped;
		}

		/// <summary>
		/// Maps additional information transport entities to domain entities
		/// </summary>
		/// <param name="data">Additional information transport entities</param>
		/// <param name="domainEntitiesProvider">A service which is in charge of creating Sequoia's domain entities</param>
		/// <param name="order">The order of the maped entity.</param>
		public static ICdsAdditionalInformation ToDomain(this additionalInformation data,
			IDomainEntitiesProvider domainEntitiesProvider, int order)
		{
			var mapped = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
			mapped.Code = data.code;
			mapped.Description = data.description;
			mapped.Order = order;
			return mapped;
		}
	}
}
