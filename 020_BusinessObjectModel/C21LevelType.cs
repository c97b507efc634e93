using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public enum C21LevelType
    {
        H = 0, I = 1, // IgnoreSpellCheck
        Header = H, HeaderLevel = H, Item = I, ItemLevel = I, Agent = 2 // the names the UK customs client module reads (written for the build)
    }
}
