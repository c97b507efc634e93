/*
 * Holds one address of an account, linked by the AccountId Guid, with street lines, contact data
 * and a set of usage flags.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using System;

  public interface IAccountAddress : ISequoiaEntity, IUniqueIdentifier
  {
    Guid AccountId { get; set; }

    string Street1 { get; set; }

    string Street2 { get; set; }

    string Street3 { get; set; }

    string City { get; set; }

    string State { get; set; }

    string PostCode { get; set; }

    string CountryCode { get; set; }

    string Telephone { get; set; }

    string Fax { get; set; }

    string Description { get; set; }

    /// <summary>
    /// Each usage flag is an independent boolean, so one address can serve several roles at once.
    /// The contract does not limit how many addresses of an account are marked primary.
    /// </summary>
    bool IsPrimaryAddress { get; set; }

    bool IsAirWaybill { get; set; }

    bool IsInvoice { get; set; }

    bool IsWarehouse { get; set; }

    bool IsConsignee { get; set; }

    bool IsShipper { get; set; }

    bool IsCollection { get; set; }

    bool IsDelivery { get; set; }

    bool IsCustomer { get; set; }

    bool IsAirlineMessaging { get; set; }

    bool IsOceanDocumentation { get; set; }

    string TraderIdentifier { get; set; }

    string ContactName { get; set; }

    string Email { get; set; }
  }
}
