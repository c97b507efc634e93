// Written for the build: the JetBrains NotNull annotation that Annotations/Annotations.cs uses beside the others it declares.
using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Annotations
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class NotNullAttribute : Attribute { }
}
