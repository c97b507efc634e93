/*
 * Compares DataRows by the match fields of a RecordMatchingRule, trimming string values so rows
 * that differ only in surrounding whitespace count as equal. GetHashCode applies the same
 * trimming, so rows that Equals treats as equal land in the same hash bucket.
 */
using System;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    internal class DataTableEqualityComparer : IDataTableEqualityComparer
    {
        public RecordMatchingRule RecordMatchingRule { get; private set; }

        public CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel.Table Table { get; private set; }

        public DataTableEqualityComparer(RecordMatchingRule recordMatchingRule, Table table)
        {
            this.RecordMatchingRule = recordMatchingRule;
            this.Table = table;
        }

        public bool Equals(DataRow x, DataRow y)
        {
            var result = true;
            // Every match field must match; with no match fields the result stays true, so any two
            // rows compare equal.
            foreach (var matchField in this.RecordMatchingRule.MatchFields)
            {
                var xValue = x[matchField] is string ? ((string)x[matchField]).Trim() : x[matchField];
                var yValue = y[matchField] is string ? ((string)y[matchField]).Trim() : y[matchField];
                result = result && xValue.Equals(yValue);
            }

            return result;
        }

        public int GetHashCode(DataRow obj)
        {
            // Concatenates the trimmed values and hashes the result; for example fields holding "
            // AB " and 12 hash the string "AB12".
            return this.RecordMatchingRule.MatchFields.Aggregate(string.Empty, (current, fieldName) => current + ((obj[fieldName] is string) ? ((string)obj[fieldName]).Trim() : obj[fieldName].ToString())).GetHashCode();
        }
    }
}
