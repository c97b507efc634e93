/*
 * Holds one shed/carrier status query: when it was made, the air waybill number it concerns and a
 * shed/carrier code, checking only the waybill number on assignment.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using CYRETIX.Sequoia.Common;

  public class QueryShedCarrier {
    private string m_AirWaybillNumber;
    public DateTime TimeOfQuery { get; set; }

    public string AirWaybillNumber {
      get { return m_AirWaybillNumber; }
      set {
        // Null or empty is stored unchecked; any other value must be three letters or three digits
        // then eight digits, such as "ABC12345678".
        if (!string.IsNullOrEmpty(value))
          RegexLibrary.AssertValid("^([A-Za-z]{3}|[0-9]{3})([0-9]{8})$", value);
        m_AirWaybillNumber = value;
      }
    }

    public string ShedCarrierCode { get; set; }
  }
}
