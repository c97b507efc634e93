/*
 * Converts setting values to and from strings using the TypeConverter registered for the type. It
 * accepts only types whose converter works with string in both directions, and it always uses the
 * invariant culture, so stored text does not depend on the user's locale.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.UserSettingsSerialisers
{
    #region Using Directives

    using System;
    using System.ComponentModel;


    #endregion

    public class StringUserSettingSerialiser : IUserSettingSerialiser
    {
        #region IUserSettingSerialiser Members

        public T Deserialise<T>( string serialisedValue )
        {
            var converter = TypeDescriptor.GetConverter( typeof( T ) );

            // Repeats the same two-way test that GetConverter makes, but a type failing it throws
            // ArgumentException here instead of yielding null.
            if ( ( converter == null ) ||
                 ( ! converter.CanConvertTo( typeof( string ) ) ) ||
                 ( ! converter.CanConvertFrom( typeof( string ) ) ) )
            {
                throw new ArgumentException( "Unable to convert type from string" );
            }


            // Parses with the invariant culture; for example, "1.5" reads as one and a half for
            // double under any locale.
            return ( T ) converter.ConvertFromInvariantString( serialisedValue );
        }

        public bool CanSerialise( Type type )
        {
            // True only when the type's converter can convert both to and from string.
            return GetConverter( type ) != null;
        }

        public string Serialise( object deserialisedValue )
        {
            // The value's runtime type selects the converter, so the value must not be null.
            var converter = GetConverter( deserialisedValue.GetType() );

            if ( converter == null )
                throw new ArgumentException(
                    string.Format( "value '{0}' cannot be stored as as user setting because it cannot be serialised to a string", deserialisedValue ) );

            return converter.ConvertToInvariantString( deserialisedValue );
        }

        #endregion

        private TypeConverter GetConverter( Type targetType )
        {
            var converter = TypeDescriptor.GetConverter( targetType );

            if ( !converter.CanConvertTo( typeof( string ) ) || !converter.CanConvertFrom( typeof( string ) ) )
            {
                return null;
            }

            return converter;
        }
    }
}
