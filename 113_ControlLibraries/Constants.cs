/*
 * Holds the shared string, char and integer constants that the WinForms controls in this namespace
 * use. These cover Yes/No values with their list indexes, key codes, error messages, bound
 * property names, lookup descriptor keys and the names used to load regular expression masks.
 */
namespace CYRETIX.Sequoia.Controls.WinForms
{
    internal class Constants
    {
        internal const string DataBoundValue = "DataBoundValue";
        internal const string ValueYes = "Yes";
        internal const string ValueNo = "No";
        
        /// <summary>
        /// These are positions in a Yes/No selection list, and 0 means nothing is selected.
        /// </summary>
        internal const int IndexYes = 1;
        internal const int IndexNo = 2;
        internal const int IndexNotSelected = 0;
        
        internal const char CharY = 'Y';
        internal const char Chary = 'y';
        internal const char CharN = 'N';
        internal const char Charn = 'n';
        internal const int SpaceChar = 0x20;
        internal const int TabChar = 0x09;
        internal const int DelChar = 0x2e;
        internal const int BackSpaceChar = 0x08;
        
        internal const string CodePropertyDoesNotExist = "Code property does not exist";
        internal const string DescriptionPropertyDoesNotExist = "Description property does not exist";
        /// <summary>
        /// This is a format string with two placeholders, so it must be filled with string.Format
        /// and two arguments.
        /// </summary>
        internal const string CannotBindEntityXtoY = "Cannot bind entity {0} to {1}. Ensure the correct LookupDescriptor is set";
        
        internal const string TextProperty = "Text";
        internal const string RtfTextProperty = "RtfText";
        internal const string DataSourceProperty = "DataSource";
        
        internal const string EmptyLookupDescriptorKey = "Empty";

        internal const string CurrencyCode = "CurrencyCode";
        internal const string Airport = "Airport";
        internal const string ShedCode = "ShedCode";
        /// <summary>
        /// Some lookup constants have values that differ from their names, so code compares against
        /// the value and not the constant name.
        /// </summary>
        internal const string PreferenceCode = "Numeric3";
        internal const string OfficeOfExit = "Alphanumeric8";
        internal const string AiStatementCode = "Alphanumeric5";
        internal const string DocumentCode = "DocumentCode";
        internal const string DocumentStatus = "DocumentStatusCode";
        internal const string TextMessageUserCode = "TextMessageUserCode";
        internal const string IataPortCode = "IataPortCode";
        
        internal const string RegExMaskProperty = "RegExMask";
        /// <summary>
        /// These give the assembly and the type from which RegexLibrary masks are read by property
        /// name.
        /// </summary>
        internal const string RegExMaskAssembly = "CYRETIX.Sequoia.Common";
        internal const string RegExMaskLibrary = "CYRETIX.Sequoia.Common.RegexLibrary";
        internal const string FullTrust = "FullTrust";
        /// <summary>
        /// These are wrapped around a mask so that the expression has to match the whole input.
        /// </summary>
        internal const char RegExMaskPrefix = '^';
        internal const char RegExMaskSuffix = '$';

        internal const string EmptyString = "";

        internal const string SkinBase = @"Form";
    }
}
