namespace CYRETIX.Sequoia.Client.Customs.CDS.Enum
{
    public enum FocusedTab
    {
        Header,
        Item,
        Main = Header, Items = Item // the name the offline export and template editor views give it (written for the build)
    }
}
