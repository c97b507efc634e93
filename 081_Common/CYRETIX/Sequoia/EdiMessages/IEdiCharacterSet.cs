/*
 * Describes an EDI character set: three separator characters named like the EdiDelimeter values,
 * an escape character, a name and suffix, and string escaping, unescaping and usage checks.
 */
namespace CYRETIX.Sequoia.EdiMessages {

    public enum EdiDelimeter {
        Is1,
        Is3,
        Is4
    }

    public interface IEdiCharacterSet {
        char IS1 { get; }
        char IS3 { get; }
        char IS4 { get; }
        string UnoSuffix { get; }
        string Name { get; }
        char EscapeCharacter { get; }
        bool IsUsedInMessage(string message);
        string RemoveEscapedCharacters(string message);
        string EscapeString(string valueToEscape);
        string UnescapeString(string valueToUnescape);
    }
}
