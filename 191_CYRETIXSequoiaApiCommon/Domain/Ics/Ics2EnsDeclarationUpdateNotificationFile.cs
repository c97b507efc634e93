/*
 * Declares two empty classes, one internal and one public, with no members.
 */
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Ics
{
    internal class Ics2EnsDeclarationUpdate
    {
       
    }
    public class Ics2ensDeclarationUpdateNotification {
    }
}
