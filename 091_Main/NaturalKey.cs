/*
 * Describes a natural key mapping: a named table, its key column and the columns that identify a
 * row, plus a SHA-1 fingerprint of those values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    public class NaturalKey
    {
        private string m_HashCode;

        public string Name { get; set; }

        public string TableName { get; set; }

        public string KeyColumnName { get; set; }

        public List<string> NaturalKeyColumns { get; set; }

        public string HashCode
        {
            get
            {
                // Computed on the first read and then cached, so later changes to the properties
                // leave the value unchanged.
                if (string.IsNullOrEmpty(this.m_HashCode))
                {
                    this.m_HashCode = this.GetSha1HashCode();
                }

                return this.m_HashCode;
            }
        }

        private string GetSha1HashCode()
        {
            // Fields are joined without separators and ASCII-encoded, so non-ASCII characters
            // become '?'; removing the dashes leaves 40 uppercase hex characters.
            byte[] bytes = Encoding.ASCII.GetBytes(string.Format("{0}{1}{2}{3}", this.Name, this.TableName, this.KeyColumnName, this.GetNaturalKeyColumnsString()));
            var hashFn = new SHA1CryptoServiceProvider();
            return BitConverter.ToString(hashFn.ComputeHash(bytes)).Replace("-", "");
        }

        private string GetNaturalKeyColumnsString()
        {
            var sb = new StringBuilder();
            this.NaturalKeyColumns.ForEach(column => sb.Append(column));

            return sb.ToString();
        }
    }
}
