/*
 * Registers or unregisters performance counters by finding every type in the entry assembly that
 * can be assigned to IPerformanceCountersInstaller. Each call scans the types again and creates a
 * new instance of each one with Activator, so every installer type needs a public parameterless
 * constructor.
 */
using System;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Common.PerformanceCounters
{
    public class PerformanceCounterInstallerInvoker
    {
        public void RegisterPerformanceCounters(string name, string description)
        {
            GetPerformanceCountersInstallers().ForEach(installer => ((IPerformanceCountersInstaller)Activator.CreateInstance(installer)).Register(name, description));
        }

        public void UnRegisterPerformanceCounters(string name)
        {
            GetPerformanceCountersInstallers().ForEach(installer => ((IPerformanceCountersInstaller)Activator.CreateInstance(installer)).UnRegister(name));
        }

        private static System.Collections.Generic.List<Type> GetPerformanceCountersInstallers()
        {
            return Assembly.GetEntryAssembly().GetTypes().Where(type => typeof(IPerformanceCountersInstaller).IsAssignableFrom(type)).ToList();
        }


    }
}
