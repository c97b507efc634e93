// Written for 202: the random source OfflineImport.Delete uses to overwrite the references of a deleted offline import.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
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
