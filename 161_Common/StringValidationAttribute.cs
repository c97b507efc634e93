// Written for the build: the string rule that 223's worksheet Row properties are marked with and that no file held.
using System;

namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>Marks a string property with the longest value it may hold.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StringValidationAttribute : Attribute
    {
        public int MaxLength { get; set; }
    }
}
