using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Marks code that the coverage tool leaves out of its figures (NCover's convention: any attribute of this name).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class CoverageExcludeAttribute : Attribute
    {
    }
}
