/*
 * Copies a rating detail model onto a domain rating detail, creating the entity through the
 * provider when none is passed. Matching properties are injected first, then FreeText and the
 * optional FwbDataApplicable child. All eleven rating lines are then emptied, and the model's
 * lines are written into the numbered RatingDetailN properties, which are found by reflection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model.Extensions
{
    using System.Reflection;

    internal static class RatingDetailModelExtensions
    {
        #region Methods

        internal static IRatingDetail MapToDomainObject(
            this RatingDetailModel ratingDetailModel, IRatingDetail ratingDetail, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (ratingDetail == null)
            {
                ratingDetail = domainEntitiesProvider.CreateSequoiaEntity<IRatingDetail>();
            }

            // Injection runs before the explicit FreeText assignment, so FreeText always ends up
            // as RatingFreeText.
            ratingDetail.InjectFrom(ratingDetailModel);

            ratingDetail.FreeText = ratingDetailModel.RatingFreeText;

            if (ratingDetailModel.FwbDataApplicable != null)
            {
                if (ratingDetail.FwbDataApplicable == null)
                {
                    ratingDetail.FwbDataApplicable = domainEntitiesProvider.CreateSequoiaEntity<IFwbDataApplicable>();
                }

                ratingDetail.FwbDataApplicable.InjectFrom(ratingDetailModel.FwbDataApplicable);
            }

            ClearRatingLines(ratingDetail);
            MapRatingLines(ratingDetailModel, ratingDetail, domainEntitiesProvider);

            return ratingDetail;
        }

        private static void ClearRatingLines(IRatingDetail ratingDetail)
        {
            ClearRatingLine(ratingDetail.RatingDetail1);
            ClearRatingLine(ratingDetail.RatingDetail2);
            ClearRatingLine(ratingDetail.RatingDetail3);
            ClearRatingLine(ratingDetail.RatingDetail4);
            ClearRatingLine(ratingDetail.RatingDetail5);
            ClearRatingLine(ratingDetail.RatingDetail6);
            ClearRatingLine(ratingDetail.RatingDetail7);
            ClearRatingLine(ratingDetail.RatingDetail8);
            ClearRatingLine(ratingDetail.RatingDetail9);
            ClearRatingLine(ratingDetail.RatingDetail10);
            ClearRatingLine(ratingDetail.RatingDetail11);
        }

        /// <summary>
        /// Missing lines are skipped. Existing lines are emptied field by field rather than
        /// replaced with null.
        /// </summary>
        private static void ClearRatingLine(IRatingDetailLine ratingDetailLine)
        {
            if (ratingDetailLine == null)
            {
                return;
            }

            ratingDetailLine.ChargableWeight = null;
            ratingDetailLine.Charge = null;
            ratingDetailLine.Commodity = null;
            ratingDetailLine.GrossWeight = null;
            ratingDetailLine.Pieces = null;
            ratingDetailLine.RatePerKilo = null;
            ratingDetailLine.Total = null;
            ratingDetailLine.UnitOfMeasure = null;
            ratingDetailLine.WeightClassCode = null;
        }

        private static void MapRatingLines(
            RatingDetailModel ratingDetailModel, IRatingDetail ratingDetail, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The list index is zero-based and the property names start at 1, so index 0 maps to
            // RatingDetail1 and index 10 to RatingDetail11.
            for (int index = 0; index < ratingDetailModel.RatingLines.Count; index++)
            {
                int ratingDetailLineIndex = index + 1;

                string ratingDetailLineField = string.Format("RatingDetail{0}", ratingDetailLineIndex);

                // The lookup uses the entity's runtime type. If no property of that name exists,
                // GetProperty returns null and that model line is skipped without error.
                PropertyInfo ratingDetailLineProperty = ratingDetail.GetType().GetProperty(ratingDetailLineField);

                if (ratingDetailLineProperty != null)
                {
                    // The as-cast yields null for an unset or differently typed value, and a new
                    // line entity is then created.
                    var ratingDetailLine = ratingDetailLineProperty.GetValue(ratingDetail, default(object[])) as IRatingDetailLine;

                    if (ratingDetailLine == null)
                    {
                        ratingDetailLine = domainEntitiesProvider.CreateSequoiaEntity<IRatingDetailLine>();
                    }

                    ratingDetailLine.InjectFrom(ratingDetailModel.RatingLines[index]);

                    // Writing the line back is needed when it was newly created; for an existing
                    // line it stores the same object again.
                    ratingDetailLineProperty.SetValue(ratingDetail, ratingDetailLine, default(object[]));
                }
            }
        }

        #endregion
    }
}
