/*
 * Holds a contact identifier and number and renders them as a slash-prefixed section of a cargo
 * message line.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
  [Serializable]
  public class CargoImpContactDetails
  {
    private string m_ContactNumber;
    private string m_ContactIdentifier;
    [ValidRegex("^[a-zA-Z0-9]*$")]
    [ValidStringLength(1, 35)]
    public string ContactNumber
    {
      get { return m_ContactNumber; }
      set { m_ContactNumber = value; }
    }

    [ValidRegex("^[A-Za-z0-9]{1,3}$")]
    public string ContactIdentifier
    {
      get { return m_ContactIdentifier; }
      set { m_ContactIdentifier = value; }
    }

    public CargoImpContactDetails(string contactIdentifier, string contactNumber)
    {
      m_ContactIdentifier = contactIdentifier;
      m_ContactNumber = contactNumber;
    }

    public string BuildSection()
    {
      // Validation runs first, so an identifier or number that breaks its pattern or length
      // attributes stops the section from being built. Both values are then uppercased with the
      // invariant culture, so "te" and "12ab" give "/TE/12AB".
      PropertyValidator.Validate(this);
      return "/" + m_ContactIdentifier.ToUpper(CultureInfo.InvariantCulture) + "/" + m_ContactNumber.ToUpper(CultureInfo.InvariantCulture);
    }
  }
}
