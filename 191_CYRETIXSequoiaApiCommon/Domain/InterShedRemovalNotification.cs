/*
 * Declares an empty class with no members and no serialization attributes.
 */
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace CYRETIX.Sequoia.Api.Common.Domain {			
	public class InterShedRemovalNotification {		
	}
}
