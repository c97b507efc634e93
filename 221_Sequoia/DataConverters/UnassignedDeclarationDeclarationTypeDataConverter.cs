/*
 * Supplies the text for a grid's declaration type column on unassigned declaration rows. A stored
 * type of "EID" in any letter case is shown as "EIDR", and any other stored type is shown as it
 * is.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Job.JobDeclarationLink;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    public class UnassignedDeclarationDeclarationTypeDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var expanddClearanceViewObject = rowData as UnassignedChiefDeclarationViewObject;
            if (expanddClearanceViewObject != null && expanddClearanceViewObject.DeclarationType.Equals("EID", StringComparison.InvariantCultureIgnoreCase))
            {
                return "EIDR";
            }

            // Rows that are not UnassignedChiefDeclarationViewObject give null here.
            return expanddClearanceViewObject?.DeclarationType;
        }
    }
}
