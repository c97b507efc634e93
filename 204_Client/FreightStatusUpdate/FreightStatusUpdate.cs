/*
 * Holds one freight status update row: its code, update time, piece count, optional weight and
 * description. The presenter's grid and summary view show these rows.
 */
namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate
{
    #region Usings

    using System;

    #endregion

    public class FreightStatusUpdateDetailViewObject
    {
        #region Public Properties

        public string Code { get; set; }

        public DateTime UpdateTime { get; set; }

        public int Pieces { get; set; }

        public decimal? Weight { get; set; }

        public string Description { get; set; }

        #endregion
    }
}
