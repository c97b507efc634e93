/*
 * Wraps an IScheduledReport for WinForms data binding. Plain settings pass straight through to the
 * entity. The day, weekly and monthly check boxes are held in private bool fields, and each of
 * their setters also adds or removes the matching flag in the entity's Frequency. Every notifying
 * setter ends in OnPropertyChanged, which sets IsDirty and raises PropertyChanged so bound
 * controls refresh. WrappedEntity must be assigned before any pass-through or frequency member is
 * used. IntialiseDaysOfWeek must then be called to load the bool fields from the stored Frequency,
 * because their getters never read the entity.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports
{
    public class ScheduledReportViewObject : INotifyPropertyChanged
    {
        private bool m_ScheduleReportSelected;
        private bool m_ScheduleDeclarationReportSelected;

        /// <summary>
        /// Set to true by every notifying setter, including changes made from code, such as
        /// WeeklyMonthly driving the two frequency flags; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// The constructor leaves this null, so reading or writing any pass-through or frequency
        /// property before assignment throws NullReferenceException.
        /// </summary>
        public IScheduledReport WrappedEntity { get; set; }

        public bool ScheduleReportSelected
        {
            get { return m_ScheduleReportSelected; }
            set
            {
                m_ScheduleReportSelected = value;
                OnPropertyChanged("ScheduleReportSelected");
            }
        }

        /// <summary>
        /// Plain auto-property: changing it neither raises PropertyChanged nor sets IsDirty.
        /// </summary>
        public string SearchCriteriaName { get; set; }

        /// <summary>
        /// Pass-through members like this one store the value on the entity itself, so an edit
        /// reaches WrappedEntity as soon as the binding writes it.
        /// </summary>
        public virtual string EmailRecipients
        {
            get { return WrappedEntity.EmailRecipients; }
            set
            {
                WrappedEntity.EmailRecipients = value;
                OnPropertyChanged("EmailRecipients");
            }
        }

        public virtual string EmailSubject
        {
            get { return WrappedEntity.EmailSubject; }
            set
            {
                WrappedEntity.EmailSubject = value;
                OnPropertyChanged("EmailSubject");
            }
        }

        public virtual string Filename
        {
            get { return WrappedEntity.Filename; }
            set
            {
                WrappedEntity.Filename = value;
                OnPropertyChanged("Filename");
            }
        }

        public virtual string EmailBody
        {
            get { return WrappedEntity.EmailBody; }
            set
            {
                WrappedEntity.EmailBody = value;
                OnPropertyChanged("EmailBody");
            }
        }

        public virtual DateTime? StartDate
        {
            get { return WrappedEntity.StartDate; }
            set
            {
                WrappedEntity.StartDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        private bool m_FrequencyMonday;

        /// <summary>
        /// The getter returns the cached field, not the entity's flag. The setter keeps both in
        /// step by OR-ing the Monday flag in or masking it out with AND NOT, leaving other flags
        /// intact; for example, Monday|Weekly set to false gives Weekly alone.
        /// </summary>
        public virtual bool FrequencyMonday
        {
            get { return m_FrequencyMonday; }
            set
            {
                m_FrequencyMonday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Monday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Monday;
                OnPropertyChanged("FrequencyMonday");
            }
        }

        private bool m_FrequencyTuesday;

        public virtual bool FrequencyTuesday
        {
            get { return m_FrequencyTuesday; }
            set
            {
                m_FrequencyTuesday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Tuesday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Tuesday;
                OnPropertyChanged("FrequencyTuesday");
            }
        }

        private bool m_FrequencyWednesday;

        public virtual bool FrequencyWednesday
        {
            get { return m_FrequencyWednesday; }
            set
            {
                m_FrequencyWednesday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Wednesday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Wednesday;
                OnPropertyChanged("FrequencyWednesday");
            }
        }

        private bool m_FrequencyThursday;

        public virtual bool FrequencyThursday
        {
            get { return m_FrequencyThursday; }
            set
            {
                m_FrequencyThursday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Thursday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Thursday;
                OnPropertyChanged("FrequencyThursday");
            }
        }

        private bool m_FrequencyFriday;

        public virtual bool FrequencyFriday
        {
            get { return m_FrequencyFriday; }
            set
            {
                m_FrequencyFriday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Friday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Friday;
                OnPropertyChanged("FrequencyFriday");
            }
        }

        private bool m_FrequencySaturday;

        public virtual bool FrequencySaturday
        {
            get { return m_FrequencySaturday; }
            set
            {
                m_FrequencySaturday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Saturday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Saturday;
                OnPropertyChanged("FrequencySaturday");
            }
        }

        private bool m_FrequencySunday;

        public virtual bool FrequencySunday
        {
            get { return m_FrequencySunday; }
            set
            {
                m_FrequencySunday = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Sunday;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Sunday;
                OnPropertyChanged("FrequencySunday");
            }
        }

        private bool m_FrequencyWeekly;

        /// <summary>
        /// Setting this directly does not touch FrequencyMonthly or m_WeeklyMonthly, so the Weekly
        /// and Monthly flags can both end up set.
        /// </summary>
        public virtual bool FrequencyWeekly
        {
            get { return m_FrequencyWeekly; }
            set
            {
                m_FrequencyWeekly = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Weekly;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Weekly;
                OnPropertyChanged("FrequencyWeekly");
            }
        }

        private int m_WeeklyMonthly;

        /// <summary>
        /// Selector index for the weekly/monthly choice: 0 sets Weekly and clears Monthly, 1 does
        /// the reverse, and any other value clears both. Because it goes through the two public
        /// setters, one assignment raises PropertyChanged three times: FrequencyWeekly,
        /// FrequencyMonthly, then WeeklyMonthly.
        /// </summary>
        public virtual int WeeklyMonthly
        {
            get { return m_WeeklyMonthly; }
            set
            {
                m_WeeklyMonthly = value;
                FrequencyWeekly = value == 0;
                FrequencyMonthly = value == 1;
                OnPropertyChanged("WeeklyMonthly");
            }
        }

        private bool m_FrequencyMonthly;

        public virtual bool FrequencyMonthly
        {
            get { return m_FrequencyMonthly; }
            set
            {
                m_FrequencyMonthly = value;
                if (value)
                    WrappedEntity.Frequency |= ReportFrequencyEnum.Monthly;
                else
                    WrappedEntity.Frequency &= ~ReportFrequencyEnum.Monthly;
                OnPropertyChanged("FrequencyMonthly");
            }
        }

        /// <summary>
        /// Both directions go through Convert.ToInt32, which rounds a decimal to the nearest
        /// integer with ties to even, so 2.5 is stored as 2 and 3.5 as 4.
        /// </summary>
        public virtual decimal DayOfMonth
        {
            get { return Convert.ToInt32(WrappedEntity.DayOfMonth); }
            set
            {
                WrappedEntity.DayOfMonth = Convert.ToInt32(value);
                OnPropertyChanged("DayOfMonth");
            }
        }

        public virtual DateTime? ExpiryDate
        {
            get { return WrappedEntity.ExpiryDate; }
            set
            {
                WrappedEntity.ExpiryDate = value;
                OnPropertyChanged("ExpiryDate");
            }
        }

        public virtual bool CompressFile
        {
            get { return WrappedEntity.CompressFile; }
            set
            {
                WrappedEntity.CompressFile = value;
                OnPropertyChanged("CompressFile");
            }
        }

        public virtual bool OutputToFileSystem
        {
            get { return WrappedEntity.OutputToFileSystem; }
            set
            {
                WrappedEntity.OutputToFileSystem = value;
                OnPropertyChanged("OutputToFileSystem");
            }
        }

        public virtual bool SendAsEmail
        {
            get { return WrappedEntity.SendAsEmail; }
            set
            {
                WrappedEntity.SendAsEmail = value;
                OnPropertyChanged("SendAsEmail");
            }
        }

        /// <summary>
        /// Created once per instance with no setter, so callers fill or clear it in place; adding
        /// or removing items does not set IsDirty.
        /// </summary>
        public BindingList<ScheduledReportColumnViewObject> SearchResultColumns { get; } =
            new BindingList<ScheduledReportColumnViewObject>();

        /// <summary>
        /// Leaves WrappedEntity null and every frequency field false.
        /// </summary>
        public ScheduledReportViewObject()
        {
        }

        /// <summary>
        /// Copies each flag from the stored Frequency straight into the backing fields, bypassing
        /// the setters, so loading raises no PropertyChanged and leaves IsDirty alone; controls
        /// already bound will not show the loaded values until they re-read the source. When
        /// Frequency is NotSet the fields keep their current values rather than being cleared.
        /// Example: Tuesday|Friday|Monthly gives Tuesday, Friday and Monthly true, Weekly false,
        /// and m_WeeklyMonthly 1.
        /// </summary>
        public void IntialiseDaysOfWeek()
        {
            if (WrappedEntity.Frequency != ReportFrequencyEnum.NotSet)
            {
                m_FrequencyMonday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Monday);
                m_FrequencyTuesday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Tuesday);
                m_FrequencyWednesday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Wednesday);
                m_FrequencyThursday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Thursday);
                m_FrequencyFriday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Friday);
                m_FrequencySaturday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Saturday);
                m_FrequencySunday = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Sunday);
                m_FrequencyWeekly = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Weekly);
                m_FrequencyMonthly = ((ReportFrequencyEnum)WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Monthly);
                // Monthly wins here, so a Frequency holding both Weekly and Monthly maps to 1.
                m_WeeklyMonthly = ((ReportFrequencyEnum) WrappedEntity.Frequency).HasFlag(ReportFrequencyEnum.Monthly) ? 1 : 0;
            }
        }

        /// <summary>
        /// Every notifying setter funnels through here, so IsDirty is already true when listeners
        /// run.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Relays a child's notification with the child, not this object, as sender, and marks this
        /// object dirty; it only runs once subscribed to a child's PropertyChanged.
        /// </summary>
        protected void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            PropertyChanged?.Invoke(sender, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
