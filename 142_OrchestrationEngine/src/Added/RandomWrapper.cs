// Written for the build: the random source that the delete activities (DeleteAgentInventoryActivity,
// DeleteDeclarationActivity) use to overwrite the references of a deleted record (as 202's RandomWrapper).
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;

    internal class RandomWrapper
    {
        private static readonly Random s_Random = new Random();

        /// <summary>A random number from 0 (included) to 1 (excluded).</summary>
        public double NextDouble()
        {
            lock (s_Random)
            {
                return s_Random.NextDouble();
            }
        }
    }
}
