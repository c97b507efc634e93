using System;

namespace CYRETIX.Archiving.DataProvider.Contracts.Model
{
    // The archiving data provider contracts are not in the first commit: written from DataProvider.UserData and its callers.
    public interface ISequoiaUserData
    {
        Guid UserId { get; set; }

        Guid OrganisationId { get; set; }
    }
}
