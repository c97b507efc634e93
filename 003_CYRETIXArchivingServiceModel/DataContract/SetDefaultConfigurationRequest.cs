/*
 * An empty type without the Route and IReturn markers that the other request types carry.
 */
namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    public class SetDefaultConfigurationRequest
    {
    }
}
