namespace CYRETIX.Common.ServiceStack.Licensing
{
    /// <summary>
    /// Marks the object whose creation applies the ServiceStack licence (see <see cref="ServiceStackLicenseProvider"/>)
    /// </summary>
    public interface IServiceStackLicenseProvider
    {
    }
}
