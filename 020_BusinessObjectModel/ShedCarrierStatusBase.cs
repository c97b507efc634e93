/*
 * Holds the fields every shed/carrier status response shares: day, month, time, piece count,
 * weight and shipment description code. It builds the common pieces of report text from them. The
 * date can be filled from a DateTime or from the raw message strings. Subclasses combine the three
 * protected text helpers into their own ReportText layouts.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;

  public class ShedCarrierStatusBase {
    private string m_Month;
    private string m_WeightCode;

    public string Day { get; set; }

    /// <summary>
    /// Read back upper-cased, so Month must be set before it is read.
    /// </summary>
    public string Month {
      get { return m_Month.ToUpper(); }
      set { m_Month = value; }
    }

    public string Time { get; set; }
    public string ShipmentDescriptionCode { get; set; }
    public string NumberOfPieces { get; set; }

    /// <summary>
    /// "L" in either case reads as "lb", any other non-empty code reads as "kg", and null or empty
    /// reads as an empty string.
    /// </summary>
    public string WeightCode {
      get {
        if (string.IsNullOrEmpty(m_WeightCode)) return string.Empty;

        return m_WeightCode.ToUpper() == "L" ? "lb" : "kg";
      }
      set { m_WeightCode = value; }
    }

    public string Weight { get; set; }

    /// <summary>
    /// Day and time are zero-padded, so day 5 at 09:07 gives Day "05" and Time "0907". Month is the
    /// current culture's abbreviated month name, upper-cased when read.
    /// </summary>
    public void SetDateTime(DateTime dateToSet) {
      Day = dateToSet.Day.ToString().PadLeft(2, '0');
      Month = string.Format("{0:MMM}", dateToSet);
      Time = dateToSet.TimeOfDay.Hours.ToString().PadLeft(2, '0') + dateToSet.TimeOfDay.Minutes.ToString().PadLeft(2, '0');
    }

    /// <summary>
    /// Stores the message strings as given, with no padding or checks.
    /// </summary>
    public void SetDateTime(string day, string month, string time) {
      Day = day;
      m_Month = month;
      Time = time;
    }

    /// <summary>
    /// Weight is shown only when present. For example, 3 pieces, weight "12.5" and code "K" give "3
    /// pcs (12.5kg)".
    /// </summary>
    protected string PiecesAndWeightReportText() {
      if (!string.IsNullOrEmpty(Weight))
        return string.Format("{0} pcs ({1}{2})", NumberOfPieces, Weight, WeightCode);

      return string.Format("{0} pcs", NumberOfPieces);
    }

    /// <summary>
    /// The " at time" part is left out when Time is null or empty.
    /// </summary>
    protected string DayMonthTimeReportText() {
      if (!string.IsNullOrEmpty(Time))
        return string.Format("{0} {1} at {2}", Day, Month, Time);

      return string.Format("{0} {1}", Day, Month);
    }

    /// <summary>
    /// Appends the definition when the code is known, so "T" gives "Shipment Description Code: T -
    /// Total Consignment". An unknown code shows only the code.
    /// </summary>
    protected string ShipmentDescriptionCodeReportText() {
      return string.Format("Shipment Description Code: {0}{1}", ShipmentDescriptionCode, GetShipmentDescriptionCodeDefinition());
    }

    /// <summary>
    /// Any code not listed, including null, adds no definition text.
    /// </summary>
    private string GetShipmentDescriptionCodeDefinition() {
      // Define the text associated with the shed / carrier response message Shipment Description Code.
      //
      var shipmentDescriptionCode = string.Empty;
      switch (ShipmentDescriptionCode) {
        case "D":
          shipmentDescriptionCode = " - Divided Consignment";
          break;
        case "M":
          shipmentDescriptionCode = " - Multi-Shipments";
          break;
        case "P":
          shipmentDescriptionCode = " - Part Consignment";
          break;
        case "S":
          shipmentDescriptionCode = " - Split Consignment";
          break;
        case "T":
          shipmentDescriptionCode = " - Total Consignment";
          break;
      }

      return shipmentDescriptionCode;
    }
  }
}
