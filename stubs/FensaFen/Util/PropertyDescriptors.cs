// Stand-in for the FensaFen framework (FensaFen.Util): property descriptors built from getter/setter delegates and the
// per-type list of descriptors that binding uses.
using System;
using System.ComponentModel;

namespace FensaFen.Util
{
  public delegate object GetterDelegate(object pInstance);

  public delegate void SetterDelegate(object pInstance, object pValue);

  /// <summary>A property descriptor whose value comes from a getter (and goes to a setter, when given), or — for the
  /// generated EntityPropertyDescriptors — from a property path followed from a root type ("Customer.Address.City").</summary>
  public class AdaptedPropertyDescriptor : PropertyDescriptor
  {
    readonly Type mComponentType;
    readonly Type mPropertyType;
    readonly GetterDelegate mGetter;
    readonly SetterDelegate mSetter;
    readonly AdaptedPropertyDescriptor mParent;
    readonly PropertyDescriptor mTarget;

    /// <summary>The root descriptor of a type: the type itself, with an empty path.</summary>
    protected AdaptedPropertyDescriptor(Type pComponentType)
      : base(pComponentType.Name, null)
    {
      mComponentType = pComponentType;
      mPropertyType = pComponentType;
      PropertyPath = string.Empty;
    }

    /// <summary>The descriptor of a property of the parent descriptor's property type.</summary>
    public AdaptedPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
      : base(PathOf(pParentDescriptor, pPropertyPath).Replace('.', '_'), null)
    {
      mParent = pParentDescriptor;
      mComponentType = pParentDescriptor.ComponentType;
      PropertyPath = PathOf(pParentDescriptor, pPropertyPath);
      mTarget = TypeDescriptor.GetProperties(pParentDescriptor.PropertyType).Find(pPropertyPath, false);
      mPropertyType = mTarget == null ? typeof(object) : mTarget.PropertyType;
    }

    static string PathOf(AdaptedPropertyDescriptor pParent, string pPropertyPath)
    {
      return string.IsNullOrEmpty(pParent.PropertyPath) ? pPropertyPath : pParent.PropertyPath + "." + pPropertyPath;
    }

    /// <summary>The dotted path from the root type ("" for a root descriptor).</summary>
    public string PropertyPath { get; private set; }

    public AdaptedPropertyDescriptor ParentDescriptor { get { return mParent; } }

    /// <summary>The descriptor of a property of this descriptor's property type.</summary>
    protected AdaptedPropertyDescriptor Get(string pPropertyName) { return new AdaptedPropertyDescriptor(this, pPropertyName); }

    /// <summary>The typed descriptor of a related entity property of this descriptor's property type.</summary>
    protected T Get<T>(string pPropertyName) where T : AdaptedPropertyDescriptor
    {
      return (T)Activator.CreateInstance(typeof(T), this, pPropertyName);
    }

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
    public override bool IsReadOnly { get { return mGetter == null ? mTarget == null || mTarget.IsReadOnly : mSetter == null; } }

    public override object GetValue(object pComponent)
    {
      if (mGetter != null) {
        return mGetter(pComponent);
      }
      if (mParent == null) {
        return pComponent;
      }
      object owner = mParent.GetValue(pComponent);
      return owner == null || mTarget == null ? null : mTarget.GetValue(owner);
    }

    public override void SetValue(object pComponent, object pValue)
    {
      if (mGetter == null && mTarget != null) {
        object owner = mParent.GetValue(pComponent);
        if (owner != null) {
          mTarget.SetValue(owner, pValue);
          OnValueChanged(pComponent, EventArgs.Empty);
        }
        return;
      }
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
