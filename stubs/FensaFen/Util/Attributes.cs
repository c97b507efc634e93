// Stand-in for the FensaFen framework (FensaFen.Util): attributes the generated entities carry; they hold the values given.
using System;

namespace FensaFen.Util
{
  /// <summary>Whether a member or type is offered for data binding.</summary>
  [AttributeUsage(AttributeTargets.All)]
  public class BindingBrowsableAttribute : Attribute
  {
    public BindingBrowsableAttribute(bool pBrowsable) { Browsable = pBrowsable; }

    public bool Browsable { get; private set; }
  }

  /// <summary>The database type of a property's column.</summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class DBDataTypeAttribute : Attribute
  {
    public DBDataTypeAttribute(Type pDataType) { DataType = pDataType; }

    public Type DataType { get; private set; }
  }

  /// <summary>The longest text a property's column takes.</summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class MaxTextLengthAttribute : Attribute
  {
    public MaxTextLengthAttribute(int pMaxLength) { MaxLength = pMaxLength; }

    public int MaxLength { get; private set; }
  }
}
