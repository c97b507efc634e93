using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's CfspDeclaration list, as the list service returns it.
    /// </summary>
    public interface ICfspDeclarationListItem : IDeclarationListItem
    {
        string AuthorisedTraderName { get; set; }

        string AuthorisedTraderShortCode { get; set; }

        string AuthorisedTraderTid { get; set; }

        int SupplementaryDeclarationCount { get; set; }
    }
}
