/*
 * Two choices: None (implicitly 0, the default) and CT (1).
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum SciDefaultType
    {
        None,
        CT
    }
}
