/*
 * Declares an empty CompositeEvent whose payload type is Account.
 */
namespace CYRETIX.Sequoia.Client.Crm.Events
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class CreateCrmAccountEvent : CompositeEvent<Account>
    {
    }
}
