namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Used to generate hash code for strings that does not depend on the running process, so the same string always gets the same hash code
    /// </summary>
    internal sealed class StringHasher
    {
        internal static uint ComputeStringHash(string s)
        {
            uint hash = 0;
            if (s != null)
            {
                hash = unchecked((uint)0x811c9dc5);
                for (var idx = 0; idx < s.Length; ++idx)
                {
                    unchecked
                    {
                        hash = ((uint)s[idx] ^ hash) * (uint)0x1000193;
                    }
                }
            }
            return hash;
        }
    }
}
