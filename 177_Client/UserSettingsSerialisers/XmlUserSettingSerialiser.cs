/*
 * Stores setting values as XML text, using an XmlSerializer built for the target type on each
 * call. Serialise uses the value's runtime type, so Deserialise must be called with a type that
 * matches that XML.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.UserSettingsSerialisers
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;


    #endregion

    public class XmlUserSettingSerialiser : IUserSettingSerialiser
    {
        #region IUserSettingSerialiser Members

        public T Deserialise<T>( string serialisedValue )
        {
            var textReader = new StringReader( serialisedValue );
            var serialiser = new XmlSerializer( typeof( T ) );

            // The reader rejects documents containing a DTD and resolves no external resources.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using ( var xmlReader = XmlReader.Create( textReader, readerSettings ) )
            {
                return ( T ) serialiser.Deserialize( xmlReader );
            }
        }

        public bool CanSerialise( Type type )
        {
            // Every type is accepted here; a type XmlSerializer cannot handle fails later, in
            // Serialise or Deserialise.
            return true;
        }

        public string Serialise( object deserialisedValue )
        {
            var serialiser = new XmlSerializer( deserialisedValue.GetType() );
            // The writer is created with the invariant culture, and its accumulated text is
            // returned once serialisation finishes.
            var writer = new StringWriter( System.Globalization.CultureInfo.InvariantCulture );

            serialiser.Serialize( writer, deserialisedValue );

            return writer.ToString();
        }


        #endregion
    }
}
