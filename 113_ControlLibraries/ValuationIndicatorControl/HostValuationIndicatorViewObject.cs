/*
 * Exposes valuation indicators as a settable string beside a read-only view object.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.ValuationIndicatorControl {
    public interface IHostValuationIndicatorViewObject {
        string ValuationIndicators { get; set; }
        ValuationIndicatorViewObject ValuationIndicatorViewObject { get; }
    }
}
