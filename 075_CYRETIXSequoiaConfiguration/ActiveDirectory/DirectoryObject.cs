/*
 * Holds one directory entry: its name, path, schema class, UPN and the raw attribute values
 * fetched with it. The constructor sets all five, and other classes can only read them.
 */
namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    public class DirectoryObject
    {
        public DirectoryObject(string name, string path, string schemaClass, string upn, object[] fetchedAttributes)
        {
            Name = name;
            Path = path;
            SchemaClassName = schemaClass;
            Upn = upn;
            FetchedAttributes = fetchedAttributes;
        }

        public object[] FetchedAttributes { get; private set; }

        public string Name { get; private set; }

        public string Path { get; private set; }

        public string SchemaClassName { get; private set; }

        public string Upn { get; private set; }
    }
} 
