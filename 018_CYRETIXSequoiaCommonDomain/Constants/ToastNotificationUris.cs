namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class ToastNotificationUris
    {
        public static class Cds
        {
            public const string OpenDeclaration = "toast://Cds/OpenDeclaration?EntityId={0}";
        }

        #region Ctc

        public static class Ctc
        {
            public static class CtGuaranteeReport
            {
                public const string Cancel = "toast://Ctc/CtGuaranteeReport/Cancel?ReportId={0}";

                /// <summary>
                /// Takes two arguments, the report id and the conversation id.
                /// </summary>
                public const string Download = "toast://Ctc/CtGuaranteeReport/Download?ReportId={0}&ConversationId={1}";            
            }            
        }

        #endregion
        
        #region Ics

        public static class Ics
        {
            public const string OpenDeclaration = "toast://IcsDeclaration/StatusUpdate?LocalReferenceNumber={0}";
        }

        #endregion

        #region Schedule Report

        public static class ScheduleReport
        {
            /// <summary>
            /// Five arguments fill FilePath, ConversationId, ReportName, ReportType and Filename.
            /// string.Format inserts them unescaped, so a value containing &amp; or = must be
            /// escaped first.
            /// </summary>
            public const string Download = "toast://ScheduleReport/Download?FilePath={0}&ConversationId={1}&ReportName={2}&ReportType={3}&Filename={4}";
        }

        #endregion
    }
}
