namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public enum PartyControlType
    {
        ContactPersonOnly,

        AddressAndContactDetails,

        // the names the client core's party presenters use (written for the build)
        ContactOnly = ContactPersonOnly,

        AddressAndContact = AddressAndContactDetails
    }
}
