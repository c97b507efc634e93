/*
 * Lists Deny and Allow as the possible default authorization behaviour for a service.
 */
namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    public enum ServiceAuthorizationBehaviorDefault
    {
        Deny,
        Allow
    }
}
