namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public enum PartyControlType
    {
        ContactPersonOnly,

        AddressAndContactDetails
    }
}
