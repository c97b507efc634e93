/*
 * Serializes an object to JSON with empty and default values left out. The object becomes a token
 * tree, RemoveEmptyChildren rebuilds its objects and arrays recursively, and IsEmptyOrDefault
 * decides which members and elements to drop. Pruning runs bottom-up, so a container emptied by
 * its own children is dropped too.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation
{
    internal static class JsonHelper
    {
        internal static string SerializeToMinimalJson(object obj)
        {
            // The root itself is never tested, so an object whose members are all empty still
            // comes out as {}.
            return JToken.FromObject(obj).RemoveEmptyChildren().ToString();
        }

        /// <summary>
        /// Builds new containers rather than editing in place, and returns scalars as they are. For
        /// example, {"n":0,"s":"","o":{"x":false},"f":0.0} becomes {"f":0.0} because o is emptied
        /// first and then dropped.
        /// </summary>
        internal static JToken RemoveEmptyChildren ( this JToken token )
        {
            switch ( token.Type )
            {
                case JTokenType.Object:
                    var copy = new JObject ( );
                    foreach ( var prop in token.Children<JProperty> ( ) )
                    {
                        var child = prop.Value;
                        // Only containers have values, so nested objects and arrays are pruned
                        // before the test and plain values go straight to it.
                        if ( child.HasValues )
                        {
                            child = RemoveEmptyChildren ( child );
                        }
                        if ( !child.IsEmptyOrDefault ( ) )
                        {
                            copy.Add ( prop.Name, child );
                        }
                    }
                    return copy;

                case JTokenType.Array:
                    var array = new JArray ( );
                    foreach ( var item in token.Children ( ) )
                    {
                        var child = item;
                        if ( child.HasValues )
                        {
                            child = RemoveEmptyChildren ( child );
                        }
                        if ( !child.IsEmptyOrDefault ( ) )
                        {
                            array.Add ( child );
                        }
                    }
                    return array;
            }

            return token;
        }

        internal static bool IsEmptyOrDefault ( this JToken token )
        {
            // A floating zero counts as not empty, so 0.0 survives pruning while an integer 0,
            // false, "", null and empty containers are removed.
            if ( token.Type == JTokenType.Float && token.Value < double? > ( ) == 0.0 )
            {
                return false;
            }

            return ( token.Type == JTokenType.Boolean && token.Value < bool > ( ) == default ( bool ) ) || // false
                ( token.Type == JTokenType.Array && !token.HasValues ) ||
                ( token.Type == JTokenType.Object && !token.HasValues ) ||
                ( token.Type == JTokenType.String && token.ToString ( ) == string.Empty ) ||
                ( token.Type == JTokenType.Null ) ||
                ( token.Type == JTokenType.Integer && token.ToString ( ) == "0" ) ||
                ( token.Type == JTokenType.Float && token.Value < double > ( ) == 0.0 );
        }
    }
}
