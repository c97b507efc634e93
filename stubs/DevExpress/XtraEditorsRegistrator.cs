// Stand-in for DevExpress.XtraEditors.Registrator, .ViewInfo and .Drawing (DevExpress editor registration): the
// registry of editor kinds (name → editor, repository item, view info and painter types) that custom repository items add
// themselves to. Nothing is painted here: the view info and painter types only name the kind.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.XtraEditors.Registrator {
  /// <summary>Marks a repository item whose static method (named here) registers it.</summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class UserRepositoryItemAttribute : Attribute {
    public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
    public string RegisterMethodName { get; private set; }
  }

  public class EditorClassInfo {
    public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible)
      : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, null, null) { }
    public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, object painter, bool designTimeVisible, Image image, Type accessibleType) {
      Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter;
      DesignTimeVisible = designTimeVisible; Image = image; AccessibleType = accessibleType;
    }
    public string Name { get; private set; }
    public Type EditorType { get; private set; }
    public Type PropertiesType { get; private set; }
    public Type ViewInfoType { get; private set; }
    public object Painter { get; private set; }
    public bool DesignTimeVisible { get; private set; }
    public Image Image { get; private set; }
    public Type AccessibleType { get; private set; }
  }

  public class EditorClassInfoCollection : Collection<EditorClassInfo> {
    /// <summary>The kind registered under the name (the last one added), or null.</summary>
    public EditorClassInfo this[string name] {
      get { for (var i = Count - 1; i >= 0; i--) if (this[i].Name == name) return this[i]; return null; }
    }
  }

  public class EditorRegistrationInfo {
    public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
    public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
  }
}

namespace DevExpress.XtraEditors.ViewInfo {
  public class BaseEditViewInfo { }
  public class TextEditViewInfo : BaseEditViewInfo { }
  public class ButtonEditViewInfo : TextEditViewInfo { }
  public class LookUpEditViewInfo : ButtonEditViewInfo { }
}

namespace DevExpress.XtraEditors.Drawing {
  public class BaseEditPainter { }
  public class TextEditPainter : BaseEditPainter { }
  public class ButtonEditPainter : TextEditPainter { }
}

namespace DevExpress.Accessibility {
  /// <summary>The accessibility object of a text box editor (named by editor registrations).</summary>
  public class TextEditAccessible : TextAccessible {
    public TextEditAccessible(DevExpress.XtraEditors.Repository.RepositoryItemTextEdit item) : base(item) { }
  }
}
