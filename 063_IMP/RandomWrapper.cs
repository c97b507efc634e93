// Written for the build: the random source that 202's OfflineImport.Delete and 142's delete activities (DeleteAgentInventoryActivity,
// DeleteDeclarationActivity) use to overwrite the references of a deleted record; one Random shared by the process, under a lock.
namespace CYRETIX.Common
{
    using System;

    public class RandomWrapper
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
