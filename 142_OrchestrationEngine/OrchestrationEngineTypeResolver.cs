namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// resolves types necessary for deserializing orchestration engine types contained in messages serialized on AMQP messsges sent to the orchestration engine.
    /// </summary>
    public static class OrchestrationEngineTypeResolver
    {
        #region Methods

        /// <summary>
        /// Gets the type of the qualified name of order chestration engine.
        /// </summary>
        /// <param name="qualifiedNameOfTypeToGet">The qualified name of type to get.</param>
        /// <returns>Type, or null if it cannot be loaded</returns>
        public static Type GetOrchestrationEngineType(string qualifiedNameOfTypeToGet)
        {
            try
            {
                var AssembliesPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var AssemblyToLoad = Path.Combine(AssembliesPath, "CYRETIX.Sequoia.OrchestrationEngine.Workflows.dll");
                var cyretix = Assembly.LoadFrom(AssemblyToLoad);
                return cyretix.GetType(qualifiedNameOfTypeToGet);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion
    }
}
