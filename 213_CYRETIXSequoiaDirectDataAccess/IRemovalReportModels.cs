/*
 * Declares chainable setters for a removal report row linked to a removal. It has no IsDeleted or
 * audit setters.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface IRemovalReportDirectDataRow : IDirectDataRow
    {
        IRemovalReportDirectDataRow RemovalReportID(Guid value);
        IRemovalReportDirectDataRow RemovalID(Guid value);
        IRemovalReportDirectDataRow RemovalID(IRemovalDirectDataRow value);
        IRemovalReportDirectDataRow ReportTypeID(Guid value);
        IRemovalReportDirectDataRow ReportTypeID(ReportTypeEnum value);
        /// <summary>
        /// NumberOfPieces is a non-nullable Int32, while ReportDate and IsReprint accept null.
        /// </summary>
        IRemovalReportDirectDataRow NumberOfPieces(Int32 value);
        IRemovalReportDirectDataRow ReportDate(DateTime? value);
        IRemovalReportDirectDataRow IsReprint(Boolean? value);
    }
}
