namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class RepresentationQueries
    {
        #region Representation query methods

        /// <summary>
        /// Returns an RdbQuery that retrieves the representation with the given value.
        /// </summary>
        /// <param name="value">The given value of the representation.</param>
        public static RdbQuery GetRepresentationByValue(string value)
        {
            return new RdbQuery(typeof(Representation), RepresentationDataRow.ValueEntityColumn, EntityQueryOp.EQ, value);
        }
        #endregion
    }
}
