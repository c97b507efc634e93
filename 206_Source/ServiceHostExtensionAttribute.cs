/*
 * Marks a class with a Type, exposed read-only through ExtensionType.
 */
using System;

namespace CYRETIX.Sequoia.Service.Common
{
  [AttributeUsage(AttributeTargets.Class)]
  public class ServiceHostExtensionAttribute : Attribute
  {
    public Type ExtensionType { get; private set; }

    public ServiceHostExtensionAttribute(Type extensionType)
    {
      ExtensionType = extensionType;
    }
  }
}
