/*
 * Read-only display wrapper around one ICrmCpcDefault: it exposes the CPC code and the supervising
 * office as one comma-joined address line. Refresh raises PropertyChanged for every public
 * instance property, so bindings re-read values after the entity has changed underneath.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataModel
{
  public class CrmCpcDefaultViewObject : INotifyPropertyChanged
  {
    private readonly ICrmCpcDefault m_CrmCpcDefault;
    /// <summary>
    /// Holds the last address built, so it is returned again whenever the office is currently null.
    /// </summary>
    private string m_FormattedAddress;

    public ISequoiaEntity WrappedEntity
    {
      get
      {
        return m_CrmCpcDefault;
      }
    }

    public string CpcCode
    {
      get { return m_CrmCpcDefault.CpcCode; }
    }

    public string Address
    {
      get { return FormattedSpoffNameAndAddress(); }
    }

    public CrmCpcDefaultViewObject(ICrmCpcDefault crmCpcDefault)
    {
      m_CrmCpcDefault = crmCpcDefault;
    }

    /// <summary>
    /// Joins name, street, city, postcode and country code, skipping null or empty parts. For
    /// example, Name "A", Street null and City "B" give "A, B". With no office and nothing built
    /// before, the result is an empty string.
    /// </summary>
    private string FormattedSpoffNameAndAddress()
    {
      if (m_CrmCpcDefault.QuasalixSupervisingOffice != null)
      {
        var stringBuilder = new StringBuilder();

        AppendAddress(stringBuilder, m_CrmCpcDefault.QuasalixSupervisingOffice.Name);
        AppendAddress(stringBuilder, m_CrmCpcDefault.QuasalixSupervisingOffice.Street);
        AppendAddress(stringBuilder, m_CrmCpcDefault.QuasalixSupervisingOffice.City);
        AppendAddress(stringBuilder, m_CrmCpcDefault.QuasalixSupervisingOffice.PostCode);
        AppendAddress(stringBuilder, m_CrmCpcDefault.QuasalixSupervisingOffice.CountryIsoCode);

        m_FormattedAddress = stringBuilder.ToString();
      }

      return m_FormattedAddress ?? string.Empty;
    }

    private void AppendAddress(StringBuilder builder, string stringToAppend)
    {
      if (string.IsNullOrEmpty(stringToAppend))
      {
        return;
      }
      // A separator goes in only after something has been written, so there is never a leading ",
      // ".
      if (builder.Length > 0)
      {
        builder.Append(", ");
      }
      builder.Append(stringToAppend);
    }

    public void Refresh()
    {
      IEnumerable<PropertyInfo> propeties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
      foreach (var propety in propeties)
      {
        RaisePropertyChanged(propety.Name);
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void RaisePropertyChanged(string propertyName)
    {
      // The handler is copied to a local first so an unsubscribe between the null check and the
      // call cannot cause a null invocation.
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
