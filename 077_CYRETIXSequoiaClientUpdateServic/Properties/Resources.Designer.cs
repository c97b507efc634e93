namespace CYRETIX.Sequoia.ClientUpdateService.Properties
{
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class Resources
    {
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources()
        {
        }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
            {
      get
                {
        if (object.ReferenceEquals(resourceMan, null))
                    { resourceMan =
                            new global::System.Resources.ResourceManager("CYRETIX.Sequoia.ClientUpdateService.Properties.Resources", typeof(Resources).Assembly); }
                return resourceMan;
                }
            }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
            {
      get
                {
                return resourceCulture;
                }
      set
                {
                resourceCulture = value;
                }
            }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon.
    /// </summary>
    internal static global::System.Drawing.Icon ServerExecute
            {
            get
                {
                object obj = ResourceManager.GetObject("ServerExecute", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
                }
      }
    }
}
