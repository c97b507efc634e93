using Xunit;

namespace Backend.Tests
{
    // Under Mono these run alone, after the parallel collections: its WCF shares its HTTP listener table between hosts without
    // locking; an application domain made, called or unloaded, Windows Forms (one X11 driver for the process) and Dynamic LINQ's
    // scan of every loaded assembly's types can crash the runtime while other threads load assemblies; validation registrations
    // are process-wide
    [CollectionDefinition("WCF service hosts", DisableParallelization = true)]
    public class WcfServiceHostsCollection
    {
    }

    [CollectionDefinition("Application domains", DisableParallelization = true)]
    public class ApplicationDomainsCollection
    {
    }

    [CollectionDefinition("Windows Forms", DisableParallelization = true)]
    public class WindowsFormsCollection
    {
    }

    [CollectionDefinition("Dynamic LINQ", DisableParallelization = true)]
    public class DynamicLinqCollection
    {
    }

    [CollectionDefinition("Validation registrations", DisableParallelization = true)]
    public class ValidationRegistrationsCollection
    {
    }
}
