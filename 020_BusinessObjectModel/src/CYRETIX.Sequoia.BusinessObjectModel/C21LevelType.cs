using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public enum C21LevelType
    {
        H = 0, I = 1 // IgnoreSpellCheck
    }
}
