namespace CYRETIX.Sequoia.Client.Customs.CDS.Enum
{
    public enum FocusedTab
    {
        Header,
        Item
    }
}
