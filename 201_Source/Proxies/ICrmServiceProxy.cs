/*
 * Looks up CRM accounts by Guid or short code, and products for a customer–supplier pair.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.WorksheetService.Proxies
{
	public interface ICrmServiceProxy
	{
		IAccount GetAccount(Guid accountId);

		IAccount GetAccount(string shortCode);

		ICrmProduct GetProduct(string productCode, string customerShortCode, string supplierShortCode);
	}
}
