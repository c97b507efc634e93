/*
 * Builds a Unity container from a configuration file, as a service host would. The test writes the
 * XML to a temp file and starts an application domain that uses it as its configuration file.
 * Probe then resolves the mapped interface there through two separate factories and reports the
 * concrete type, and whether both gave the same object. The domain is unloaded and the file
 * deleted in the finally block.
 */
using System;
using System.IO;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Http;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, never in parallel.
    /// </summary>
    [Collection("Application domains")]
    public class UnityContainerFactoryTests
    {
        /// <summary>
        /// The container maps IRequestProcessor to ReadyRequestProcessor with the lifetime aliased
        /// as singleton, which is ContainerControlledLifetimeManager.
        /// </summary>
        private const string Config = @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <section name=""unity"" type=""Microsoft.Practices.Unity.Configuration.UnityConfigurationSection, Microsoft.Practices.Unity"" />
  </configSections>
  <unity>
    <typeAliases>
      <typeAlias alias=""singleton"" type=""Microsoft.Practices.Unity.ContainerControlledLifetimeManager, Microsoft.Practices.Unity"" />
    </typeAliases>
    <containers>
      <container name=""OneContainerToRuleThemAll"">
        <types>
          <type type=""CYRETIX.Sequoia.Common.Http.IRequestProcessor, CYRETIX.Sequoia.Common""
                mapTo=""CYRETIX.Sequoia.Common.Http.ReadyRequestProcessor, CYRETIX.Sequoia.Common"">
            <lifetime type=""singleton"" />
          </type>
        </types>
      </container>
    </containers>
  </unity>
</configuration>";

        /// <summary>Runs in an application domain whose configuration file is the one above, as a service host's .exe.config.</summary>
        public class Probe : MarshalByRefObject
        {
            public string Resolve()
            {
                var first = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll").Resolve<IRequestProcessor>();
                // A second factory is expected to give the same object. With a per-container
                // singleton, this means both factories return the same container for the name.
                var second = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll").Resolve<IRequestProcessor>();
                Assert.Throws<System.Configuration.ConfigurationErrorsException>(() => new UnityContainerFactory().GetContainer("NoSuchContainer"));
                return first.GetType().Name + (ReferenceEquals(first, second) ? " shared" : " not shared");
            }
        }

        [Fact]
        public void BuildsTheNamedContainerOfTheProgramsUnitySection()
        {
            var configFile = Path.Combine(Path.GetTempPath(), "unity-" + Guid.NewGuid() + ".config");
            File.WriteAllText(configFile, Config);
            var domain = AppDomain.CreateDomain("unity", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            });
            try
            {
                // Probe derives from MarshalByRefObject, so a proxy comes back. Resolve runs
                // inside the new domain, and only its string crosses back.
                var probe = (Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName);
                Assert.Equal("ReadyRequestProcessor shared", probe.Resolve());
            }
            finally
            {
                // The domain is unloaded before its configuration file is deleted.
                AppDomain.Unload(domain);
                File.Delete(configFile);
            }
        }
    }
}
