// Written for the build: the modifier aspect that 042's declaration builders are marked with and that no file held.
// PostSharp is not woven here (stubs/PostSharp): the attribute records which operation of which type the builder
// modifies and how; the service itself calls its builders.
using System;

namespace CYRETIX.Sequoia.Common.AopPatterns.Modifier
{
    /// <summary>How a modifier changes the operation it names.</summary>
    public enum ModifierOperationType
    {
        /// <summary>The modifier runs around the operation, adding to what it does.</summary>
        Decorate
    }

    /// <summary>Marks a class as a modifier of the operation <see cref="OperationName"/> of <see cref="TargetType"/>.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ModifierOperationAttribute : Attribute
    {
        public ModifierOperationAttribute(ModifierOperationType operationType, Type targetType, string operationName)
        {
            OperationType = operationType;
            TargetType = targetType;
            OperationName = operationName;
        }

        public ModifierOperationType OperationType { get; }

        public Type TargetType { get; }

        public string OperationName { get; }
    }
}
