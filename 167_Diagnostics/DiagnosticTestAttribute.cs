using System;

namespace CYRETIX.Sequoia.Diagnostics
{
    /// <summary>
    /// Marks an <see cref="IDiagnosticTest"/> to run: its description, when it runs and in which order
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DiagnosticTestAttribute : Attribute
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public float ExecutionOrder { get; set; }

        public TestType TestType { get; set; }
    }
}
