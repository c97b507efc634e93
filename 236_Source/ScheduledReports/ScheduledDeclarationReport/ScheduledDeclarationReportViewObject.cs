/*
 * A row view object that edits two report entities at once: the inherited wrapped entity through
 * the base class, and a declaration entity held in WrappedScheduledDeclarationdReport. Each
 * overridden setter writes the value to the declaration entity and then passes it to the base
 * setter, so the declaration entity receives every value the row is given. The day and period
 * check boxes map onto flags in the declaration entity's Frequency. Two column lists, search
 * result and declaration, hold column view objects whose changes go to the inherited
 * OnChildPropertyChanged handler. ResetItem returns the shared settings to their defaults.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledDeclarationReport
{
    public class ScheduledDeclarationReportViewObject : ScheduledReportViewObject
    {
        private bool m_ScheduleDeclarationReportSelected;

        /// <summary>
        /// Must be assigned before any of the overridden setters below runs, because each one
        /// dereferences it without a null check.
        /// </summary>
        public IScheduledReport WrappedScheduledDeclarationdReport { get; set; }
        public Guid UserId
        {
            // Reads and writes only the inherited wrapped entity. The declaration entity's user is
            // not set here.
            get { return WrappedEntity.UserId; }
            set
            {
                WrappedEntity.UserId = value;
                OnPropertyChanged("UserId");
            }
        }

        public bool ScheduleDeclarationReportSelected
        {
            get
            {
                return m_ScheduleDeclarationReportSelected;
            }
            set
            {
                // Kept only on this row, not on either entity. The presenter reads it to decide
                // whether to yield the declaration entity.
                m_ScheduleDeclarationReportSelected = value;
                OnPropertyChanged("ScheduleDeclarationReportSelected");
            }
        }

        public override string EmailRecipients
        {
            get { return base.EmailRecipients; }
            set
            {
                // Same pattern in every setter below: the declaration entity gets the value first,
                // and then the base setter handles it for the row.
                WrappedScheduledDeclarationdReport.EmailRecipients = value;
                base.EmailRecipients = value;
            }
        }

        public override string EmailSubject
        {
            get { return base.EmailSubject; }
            set
            {
                WrappedScheduledDeclarationdReport.EmailSubject = value;
                base.EmailSubject = value;
            }
        }

        public override string Filename
        {
            get { return base.Filename; }
            set
            {
                WrappedScheduledDeclarationdReport.Filename = value;
                base.Filename = value;
            }
        }

        public override string EmailBody
        {
            get { return base.EmailBody; }
            set
            {
                WrappedScheduledDeclarationdReport.EmailBody = value;
                base.EmailBody = value;
            }
        }

        public override DateTime? StartDate
        {
            get { return base.StartDate; }
            set
            {
                WrappedScheduledDeclarationdReport.StartDate = value;
                base.StartDate = value;
            }
        }

        public override bool FrequencyMonday
        {
            get { return base.FrequencyMonday; }
            set
            {
                // True ORs the Monday flag into Frequency, and false clears it with AND NOT,
                // leaving all other flags alone. For example, if Frequency is Weekly | Monday,
                // setting false gives Weekly, and setting true again restores Weekly | Monday.
                // Setting true twice changes nothing.
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Monday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Monday;
                base.FrequencyMonday = value;
            }
        }

        public override bool FrequencyTuesday
        {
            get { return base.FrequencyTuesday; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Tuesday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Tuesday;
                base.FrequencyTuesday = value;
            }
        }

        public override bool FrequencyWednesday
        {
            get { return base.FrequencyWednesday; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Wednesday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Wednesday;
                base.FrequencyWednesday = value;
            }
        }

        public override bool FrequencyThursday
        {
            get { return base.FrequencyThursday; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Thursday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Thursday;
                base.FrequencyThursday = value;
            }
        }

        public override bool FrequencyFriday
        {
            get { return base.FrequencyFriday; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Friday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Friday;
                base.FrequencyFriday = value;
            }
        }


        public override bool FrequencySaturday
        {
            get { return base.FrequencySaturday; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Saturday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Saturday;
                base.FrequencySaturday = value;
            }
        }

        public override bool FrequencySunday
        {
            get { return base.FrequencySunday; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Sunday;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Sunday;
                base.FrequencySunday = value;
            }
        }

        public override bool FrequencyWeekly
        {
            get { return base.FrequencyWeekly; }
            set
            {
                // Weekly and Monthly are separate flags handled the same way. Setting one here
                // does not clear the other, so ResetItem sets both explicitly.
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Weekly;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Weekly;
                base.FrequencyWeekly = value;
            }
        }

        public override bool FrequencyMonthly
        {
            get { return base.FrequencyMonthly; }
            set
            {
                if (value)
                    WrappedScheduledDeclarationdReport.Frequency |= ReportFrequencyEnum.Monthly;
                else
                    WrappedScheduledDeclarationdReport.Frequency &= ~ReportFrequencyEnum.Monthly;
                base.FrequencyMonthly = value;
            }
        }

        public override decimal DayOfMonth
        {
            get { return base.DayOfMonth; }
            set
            {
                // Convert.ToInt32 rounds the decimal to the nearest integer, sending halves to the
                // even number: 14.5 becomes 14 and 15.5 becomes 16. A value outside Int32 range
                // throws OverflowException before the base value is updated.
                WrappedScheduledDeclarationdReport.DayOfMonth = Convert.ToInt32(value);
                base.DayOfMonth = value;
            }
        }

        public override DateTime? ExpiryDate
        {
            get { return base.ExpiryDate; }
            set
            {
                WrappedScheduledDeclarationdReport.ExpiryDate = value;
                base.ExpiryDate = value;
            }
        }

        public override bool CompressFile
        {
            get { return base.CompressFile; }
            set
            {
                WrappedScheduledDeclarationdReport.CompressFile = value;
                base.CompressFile = value;
            }
        }

        public override bool OutputToFileSystem
        {
            get { return base.OutputToFileSystem; }
            set
            {
                WrappedScheduledDeclarationdReport.OutputToFileSystem = value;
                base.OutputToFileSystem = value;
            }
        }

        public override bool SendAsEmail
        {
            get { return base.SendAsEmail; }
            set
            {
                WrappedScheduledDeclarationdReport.SendAsEmail = value;
                base.SendAsEmail = value;
            }
        }


        /// <summary>
        /// declaration report columns available
        /// </summary>
        public BindingList<ScheduledReportColumnViewObject> DeclarationReportColumns { get; } = new BindingList<ScheduledReportColumnViewObject>();

        public ScheduledReportColumnViewObject AddSearchReportColumn(IScheduledReportColumn column)
        {
            // Each call wraps the column in a new view object, so adding the same column twice
            // gives two rows.
            var smc = new ScheduledReportColumnViewObject(column);

            // Hooked before the add so that the returned object already reports edits, such as its
            // Selected flag, through the inherited handler.
            smc.PropertyChanged += OnChildPropertyChanged;
            SearchResultColumns.Add(smc);
            return smc;
        }

        /// <summary>
        /// Fills the declaration list, which the presenter's DeclarationReportColumns source shows.
        /// The entries marked Selected here become the declaration entity's SelectedColumns.
        /// </summary>
        public ScheduledReportColumnViewObject AddDeclarationReportColumn(IScheduledReportColumn column)
        {
            var smc = new ScheduledReportColumnViewObject(column);
            smc.PropertyChanged += OnChildPropertyChanged;
            DeclarationReportColumns.Add(smc);
            return smc;
        }

        /// <summary>
        /// Every assignment goes through the overridden setters, so the declaration entity is reset
        /// along with the row. UserId, WrappedScheduledDeclarationdReport and both column lists
        /// keep their values.
        /// </summary>
        public void ResetItem()
        {
            ScheduleDeclarationReportSelected = false;
            ScheduleReportSelected = false;
            StartDate = null;
            ExpiryDate = null;
            // Leaves the schedule as weekly with Monthly and every weekday flag handled here
            // cleared, so no day is chosen until the user ticks one.
            FrequencyWeekly = true;
            FrequencyMonthly = false;
            FrequencyMonday = false;
            FrequencyTuesday = false;
            FrequencyWednesday = false;
            FrequencyThursday = false;
            FrequencyFriday = false;
            FrequencySaturday = false;
            FrequencySunday = false;
            Filename = null;
            OutputToFileSystem = false;
            SendAsEmail = false;
            CompressFile = false;
            EmailRecipients = null;
            EmailSubject = null;
            EmailBody = null;
        }
    }
}
