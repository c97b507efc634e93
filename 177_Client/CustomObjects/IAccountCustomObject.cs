/*
 * Contract for an object that pairs an account with its address view object. Both are settable.
 */
using CYRETIX.Sequoia.Client.Infrastructure.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Infrastructure.CustomObjects
{
    public interface IAccountCustomObject
    {
        IAccount Account { get; set; }
        AccountAddressViewObject AccountAddressViewObject { get; set; }
    }
}
