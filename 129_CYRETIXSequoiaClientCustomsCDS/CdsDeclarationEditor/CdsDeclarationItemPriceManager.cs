/*
 * Recalculates an item's gross and net mass in proportion to its price when the watched view
 * object reports an ItemPrice change. Manage subscribes to PropertyChanged and captures the import
 * flag once; TearDown unsubscribes. Each mass is the declaration total divided by the invoice
 * total, multiplied by the item price. The result is rounded to an import mask of 16 digits with
 * up to 6 decimals, or an export mask of 11 digits with up to 3, and then padded to at least two
 * decimal places.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;

    /// <summary>
    /// Domain logic class for managing item prices
    /// </summary>
    public class CdsDeclarationItemPriceManager:
        ICdsDeclarationItemPriceManager
    {
        #region Logger

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Captured in Manage; a later change of declaration type is not picked up until Manage
        /// runs again.
        /// </summary>
        private bool m_IsImport;

        #endregion

        #region Methods

        /// <summary>
        /// Manages the specified view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == default(CdsDeclarationViewObject))
            {
                return;
            }

            m_ViewObject = viewObject;
            // Removing the handler before adding it keeps repeated Manage calls on the same object
            // from subscribing twice.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            m_IsImport = m_ViewObject.InternalDeclarationType.Id.IsDeclarationImportType();
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ItemPrice changes trigger recalculation; all other property notifications are
            // ignored.
            if (e.PropertyName != "ItemPrice")
            {
                return;
            }

            // The sender is cast to an item view object, so an ItemPrice notification must be
            // raised with an item as its sender.
            var currentItem = ((CdsDeclarationItemViewObject)sender);

            // A cleared price leaves both masses at their existing values.
            if (currentItem.ItemPrice == null)
            {
                return;
            }

            // Gross and net masses are set independently; each returns early on its own missing
            // totals, so one can update while the other stays unchanged.
            SetGrossMass(currentItem);

            SetNetMass(currentItem);
        }

        private void SetNetMass(CdsDeclarationItemViewObject currentItem)
        {
            decimal? grossMass1Kilogram;

            // A missing total or a zero invoice total skips the calculation, which also prevents
            // division by zero.
            if (m_ViewObject.TotalNetMass == null || m_ViewObject.InvoiceTotal == null || m_ViewObject.InvoiceTotal == 0)
            {
                return;
            }

            // Example: TotalNetMass 200 and InvoiceTotal 1000 give 0.2 per unit of price, so an
            // ItemPrice of 250 gives a NetMass of 50.
            var weightForOne = m_ViewObject.TotalNetMass / m_ViewObject.InvoiceTotal;

            grossMass1Kilogram = (weightForOne) * currentItem.ItemPrice;

            currentItem.NetMass = m_IsImport ? FormatDecimalForImportValues(grossMass1Kilogram) : FormatDecimalForExportValues(grossMass1Kilogram);
        }

        private void SetGrossMass(CdsDeclarationItemViewObject currentItem)
        {
            decimal? grossMass1Kilogram;

            if (m_ViewObject.GrossMass == null || m_ViewObject.InvoiceTotal == null || m_ViewObject.InvoiceTotal == 0)
            {
                return;
            }

            // Same proportion as net mass, using the declaration's GrossMass as the total.
            var weightForOne = m_ViewObject.GrossMass / m_ViewObject.InvoiceTotal;

            grossMass1Kilogram = (weightForOne) * currentItem.ItemPrice;

            currentItem.GrossMass =m_IsImport? FormatDecimalForImportValues(grossMass1Kilogram):FormatDecimalForExportValues(grossMass1Kilogram);
        }

        /// <summary>
        /// Formats the number for import values (16 digits, 6 decimals).
        /// </summary>
        /// <param name="numberDecimal">The number decimal.</param>
        /// <returns></returns>
        private decimal? FormatDecimalForImportValues(decimal? numberDecimal)
        {
            var formatedDecimal = FormatDecimalForMask16dot6(numberDecimal);
            if (!formatedDecimal.HasValue)
            {
                return null;
            }

            return FormatDecimal(formatedDecimal.Value);
        }

        private static decimal? FormatDecimalForMask16dot6(decimal? numberDecimal)
        {
            if (numberDecimal == null) return null;
            var number = numberDecimal.Value;
            // The integer digit count comes from the invariant string; a leading minus sign counts
            // as a digit. Example: 12.5 has 2 integer digits, formats as "12.500000", trims to
            // "12.5" and parses as 12.5.
            var intPart = number.ToString(CultureInfo.InvariantCulture).Split('.')[0].Length;
            // Allowed decimals shrink as integer digits grow, so the total stays within 16 digits:
            // 13 integer digits keep three decimals, and 10 or fewer keep six.
            if (intPart >= 16) return decimal.Parse(number.ToString("0").TrimEnd('0'));
            if (intPart == 15) return decimal.Parse(number.ToString("0.0").TrimEnd('0'));
            if (intPart == 14) return decimal.Parse(number.ToString("0.00").TrimEnd('0'));
            if (intPart == 13) return decimal.Parse(number.ToString("0.000").TrimEnd('0'));
            if (intPart == 12) return decimal.Parse(number.ToString("0.0000").TrimEnd('0'));
            if (intPart == 11) return decimal.Parse(number.ToString("0.00000").TrimEnd('0'));
            return decimal.Parse(number.ToString("0.000000").TrimEnd('0'));
        }

        private static decimal? FormatDecimalForExportValues(decimal? numberDecimal)
        {
            var formatedDecimal = FormatDecimalForMask11dot3(numberDecimal);
            if (!formatedDecimal.HasValue)
            {
                return null;
            }

            return FormatDecimal(formatedDecimal.Value);
        }

        private static decimal? FormatDecimalForMask11dot3(decimal? numberDecimal)
        {
            if (numberDecimal == null) return null;
            var number = numberDecimal.Value;
            // Total digits are capped at 11 with at most three decimals: 9 integer digits keep
            // two, and 8 or fewer keep three, so 12.34567 becomes 12.346.
            var intPart = number.ToString(CultureInfo.InvariantCulture).Split('.')[0].Length;
            if (intPart >= 11) return decimal.Parse(number.ToString("0").TrimEnd('0'));
            if (intPart == 10) return decimal.Parse(number.ToString("0.0").TrimEnd('0'));
            if (intPart == 9) return decimal.Parse(number.ToString("0.00").TrimEnd('0'));
            return decimal.Parse(number.ToString("0.000").TrimEnd('0'));
        }

        /// <summary>
        /// Formats the <paramref name="num"/> so that it has at least two decimal places.
        /// </summary>
        /// <param name="num">The number.</param>
        /// <returns></returns>
        private static decimal FormatDecimal(decimal num)
        {
            // Pads using the invariant string: 12 becomes 12.00 and 12.5 becomes 12.50, because a
            // decimal keeps the scale it was parsed with. Values with two or more decimals are
            // returned as they are.
            var numberParts = num.ToString(CultureInfo.InvariantCulture).Split('.');
            if (numberParts.Length == 1)
            {
                return decimal.Parse(numberParts[0] + ".00", CultureInfo.InvariantCulture);
            }

            if (numberParts[1].Length == 1)
            {
                return decimal.Parse(numberParts[0] + "." + numberParts[1] + "0", CultureInfo.InvariantCulture);
            }

            return num;
        }

        public void TearDown()
        {
            // Calling TearDown before Manage, or after Manage received null, does nothing.
            if (m_ViewObject == default(CdsDeclarationViewObject))
            {
                return;
            }

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }

        #endregion
    }
}
