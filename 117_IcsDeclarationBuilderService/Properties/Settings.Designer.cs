using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance = (Settings)Synchronized(new Settings());

    public static Settings Default
    {
      get { return defaultInstance; }
    }

    [DebuggerNonUserCode]
    [ApplicationScopedSetting]
    [DefaultSettingValue("")]
    public string ThreeCharacterIcsLocalReferenceNumberOverride
    {
      get { return (string)this["ThreeCharacterIcsLocalReferenceNumberOverride"]; }
    }
  }
}
