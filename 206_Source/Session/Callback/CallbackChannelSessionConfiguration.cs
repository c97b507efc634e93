/*
 * Session configuration for callback sessions; it carries no settings.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.Callback
{
    public class CallbackChannelSessionConfiguration : ISessionConfiguration
    {

    }
}
