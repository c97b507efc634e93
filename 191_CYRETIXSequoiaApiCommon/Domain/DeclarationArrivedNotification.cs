/*
 * Declares a memberless public class; instances carry no data of their own.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain
{
    public class DeclarationArrivedNotification {
    }
}
