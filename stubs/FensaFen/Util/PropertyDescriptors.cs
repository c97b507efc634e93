// Stand-in for the FensaFen framework (FensaFen.Util): property descriptors built from getter/setter delegates and the
// per-type list of descriptors that binding uses.
using System;
using System.ComponentModel;

namespace FensaFen.Util
{
  public delegate object GetterDelegate(object pInstance);

  public delegate void SetterDelegate(object pInstance, object pValue);

  /// <summary>A property descriptor whose value comes from a getter (and goes to a setter, when given).</summary>
  public class AdaptedPropertyDescriptor : PropertyDescriptor
  {
    readonly Type mComponentType;
    readonly Type mPropertyType;
    readonly GetterDelegate mGetter;
    readonly SetterDelegate mSetter;

    public AdaptedPropertyDescriptor(string pName, Type pComponentType, Type pPropertyType, GetterDelegate pGetter,
      SetterDelegate pSetter)
      : base(pName, null)
    {
      mComponentType = pComponentType;
      mPropertyType = pPropertyType;
      mGetter = pGetter;
      mSetter = pSetter;
    }

    public override Type ComponentType { get { return mComponentType; } }
    public override Type PropertyType { get { return mPropertyType; } }
    public override bool IsReadOnly { get { return mSetter == null; } }

    public override object GetValue(object pComponent) { return mGetter(pComponent); }

    public override void SetValue(object pComponent, object pValue)
    {
      if (mSetter == null) {
        throw new InvalidOperationException("Property '" + Name + "' is read-only.");
      }
      mSetter(pComponent, pValue);
      OnValueChanged(pComponent, EventArgs.Empty);
    }

    public override bool CanResetValue(object pComponent) { return false; }
    public override void ResetValue(object pComponent) { }
    public override bool ShouldSerializeValue(object pComponent) { return false; }
  }
}
