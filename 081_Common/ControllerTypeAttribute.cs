/*
 * Attribute for classes that keeps the one string passed to its constructor and exposes it
 * read-only as ControllerType.
 */
using System;

namespace CYRETIX.Sequoia.Common
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ControllerTypeAttribute : Attribute
    {
        public string ControllerType { get; private set; }
        public ControllerTypeAttribute(string viewType)
        {
            ControllerType = viewType;
        }
    }
}
