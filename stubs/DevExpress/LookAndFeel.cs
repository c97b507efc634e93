// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.UserSkins (DevExpress skins): skins are not drawn
// here, so registering skins and choosing a skin only record the choice.
namespace DevExpress.LookAndFeel {
  public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
  public class UserLookAndFeel {
    public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
    public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
    public bool UseDefaultLookAndFeel { get; set; } = true;
    public bool UseWindowsXPTheme { get; set; }
    /// <summary>The chosen skin (setting it is SetSkinStyle).</summary>
    public string SkinName { get; set; } = "DevExpress Style";
    public void SetSkinStyle(string skinName) { SkinName = skinName; }
  }
}

namespace DevExpress.Skins {
  public static class SkinManager {
    public static bool AllowFormSkins { get; private set; }
    public static void EnableFormSkins() { AllowFormSkins = true; }
  }
}

namespace DevExpress.UserSkins {
  public static class OfficeSkins { public static void Register() { } }
  public static class BonusSkins { public static void Register() { } }
}
