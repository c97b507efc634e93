/*
 * Internal by default, so only this assembly can use it; exposes an Account that can be read and
 * set.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    interface IAccountRelationshipParty
    {
        Account Account { get; set; }
    }
}
