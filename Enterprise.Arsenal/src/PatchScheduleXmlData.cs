/*
 * Holds one patch schedule as XML attributes and derives its run times from them. A schedule runs
 * either on enabled weekdays or monthly, and a monthly schedule uses either a fixed day of the
 * month or the Nth or last occurrence of a given weekday. NextRunAt reads the live clock on every
 * access to choose the next slot. UpdateFirstScheduledRunAt stores an initial run time, and the
 * day-of-month path of NextRunAt returns that time while it is still ahead. Update copies changed
 * fields from the matching sub-schedule of a PatchManagementXmlData, emits one audit record per
 * changed field, and then recomputes the stored first run. Only the hour and minute of the start
 * time feed computed run times, which are built with seconds set to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Arsenal.Policy.Attributes;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// The Desc properties and NextRunAt have getters only and are derived from the other members
    /// on each read. Reading NextRunAt can also change EnableFri, so even a read can modify an
    /// instance.
    /// </summary>
    [Serializable]
    public class PatchScheduleXmlData
    {
        /// <summary>
        /// Starts at 1, so a schedule deserialized without a DayOfMonth attribute targets the first
        /// day of the month.
        /// </summary>
        private int _dayOfMonth = 1;

        /// <summary>
        /// Only the time of day of _startTime is used. Until StartTime is assigned it holds
        /// default(DateTime), so the start time is midnight.
        /// </summary>
        private DateTime _startTime;
        /// <summary>
        /// Compared against System.DayOfWeek by a cast, so 0 is Sunday and the default of 1 is
        /// Monday.
        /// </summary>
        private int _dayOfWeek = 1;

        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("Enabled", DataType = "boolean")]
        public bool Enabled { get; set; }

        /// <summary>
        /// Compared with PatchManagementScheduleBy values. NextRunAt handles Monthly specially and
        /// treats every other value as weekday-based. UpdateFirstScheduledRunAt handles Daily
        /// specially and treats every other value as monthly.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ScheduleBy", DataType = "int")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public int ScheduleBy { get; set; }

        /// <summary>
        /// Recomputed from ScheduleBy on every read through Utility.GetEnumDescription. It has no
        /// storage of its own. Update writes it into audit records so they carry readable old and
        /// new values.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ScheduleByDesc", DataType = "string")]
        public string ScheduleByDesc
        {
            get => Utility.GetEnumDescription((PatchManagementScheduleBy)ScheduleBy);
        }

        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("MonthlyScheduleBy", DataType = "int")]
        public int MonthlyScheduleBy { get; set; }

        /// <summary>
        /// Derived from MonthlyScheduleBy the same way ScheduleByDesc is derived from ScheduleBy,
        /// and used by Update for the same audit purpose.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MonthlyScheduleByDesc", DataType = "string")]
        public string MonthlyScheduleByDesc
        {
            get => Utility.GetEnumDescription((PatchManagementMonthlyScheduleBy)MonthlyScheduleBy);
        }

        /// <summary>
        /// Both UpdateFirstScheduledRunAt and NextRunAt clamp this value to the length of the
        /// current month. For example, 31 becomes 30 in a 30-day month. The value must be at least
        /// 1 for the DateTime constructors there to accept it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DayOfMonth", DataType = "int")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public int DayOfMonth
        {
            get => this._dayOfMonth;
            set => this._dayOfMonth = value;
        }

        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("EnableMon", DataType = "boolean")]
        public bool EnableMon { get; set; }

        /// <summary>
        /// The XML attribute name is EnableTues, which differs from the property name, so
        /// serialized documents carry that spelling.
        /// </summary>
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("EnableTues", DataType = "boolean")]
        public bool EnableTue { get; set; }

        [System.Xml.Serialization.XmlAttribute("EnableWed", DataType = "boolean")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public bool EnableWed { get; set; }

        [System.Xml.Serialization.XmlAttribute("EnableThu", DataType = "boolean")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public bool EnableThu { get; set; }

        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("EnableFri", DataType = "boolean")]
        public bool EnableFri { get; set; }

        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("EnableSat", DataType = "boolean")]
        public bool EnableSat { get; set; }

        [System.Xml.Serialization.XmlAttribute("EnableSun", DataType = "boolean")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public bool EnableSun { get; set; }

        /// <summary>
        /// A 1-based week ordinal used by CalculateNextWeekdayRunTime, which adds (DayOfWeekOrder -
        /// 1) weeks to the month's first matching weekday. The exception is the Last enum value,
        /// which selects the final matching weekday of the month instead.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DayOfWeekOrder", DataType = "int")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public int DayOfWeekOrder { get; set; }

        /// <summary>
        /// Read only on the monthly by-weekday path, where it is cast to System.DayOfWeek. It must
        /// lie between 0 and 6, or the day searches in CalculateNextWeekdayRunTime never find a
        /// match.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DayOfWeek", DataType = "int")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public int DayOfWeek
        {
            get => this._dayOfWeek;
            set => this._dayOfWeek = value;
        }

        /// <summary>
        /// The time is exposed as text. The getter formats with the long-time pattern of the fixed
        /// German culture, which gives 24-hour hours, minutes and seconds whatever the machine
        /// culture is. The setter parses with DateTime.Parse under the current culture.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("StartTime")]
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        public string StartTime
        {
            get
            {
                // A new CultureInfo is created on every read. Fractional seconds are not part of
                // the "T" pattern, so they are lost in the text.
                return this._startTime.ToString("T", System.Globalization.CultureInfo.CreateSpecificCulture("De-de"));
            }
            set
            {
                // A string holding only a time gets today's date from DateTime.Parse, and that
                // date is never read. A null value throws ArgumentNullException and unparseable
                // text throws FormatException; either way the previous time stays in place.
                this._startTime = DateTime.Parse(value);
            }
        }

        /// <summary>
        /// Computed on every read from DateTime.Now in local time, so two consecutive reads can
        /// return different values. On the weekday path, a read also sets EnableFri to true when no
        /// weekday is enabled.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NextRunAt")]
        public DateTime NextRunAt
        {
            get
            {
                var now = DateTime.Now;

                // The monthly path splits on MonthlyScheduleBy. The DayOfMonth mode is handled
                // inline, and every other value goes to the weekday-ordinal helper.
                if (ScheduleBy == (int)PatchManagementScheduleBy.Monthly)
                {
                    if (MonthlyScheduleBy ==
                        (int)PatchManagementMonthlyScheduleBy.DayOfMonth)
                    {
                        // Uses the length of the current month only. That clamped day is then
                        // carried into the next month when the slot has passed.
                        var daysInMonth = DateTime.DaysInMonth(now.Year, now.Month);

                        // Clamps the requested day to the month's last day. For example, a
                        // DayOfMonth of 31 in a 28-day month gives 28, and a DayOfMonth of 15
                        // stays 15.
                        var theDay = daysInMonth < DayOfMonth
                                        ? daysInMonth
                                        : DayOfMonth;

                        // While the stored first run is still ahead of the clock or equal to it,
                        // that value is returned before any regular monthly slot. A run computed
                        // by UpdateFirstScheduledRunAt therefore takes effect first.
                        if (now <= FirstScheduledRunAt)
                        {
                            return FirstScheduledRunAt;
                        }
                        else if (now.Day < theDay || (now.Day == theDay &&
                            now.TimeOfDay <= this._startTime.TimeOfDay))
                        {
                            // The run is this month when today is before the target day, or is the
                            // target day and the start time has not passed yet. The hour and
                            // minute come from _startTime and the seconds are set to 0.
                            return new DateTime(
                                        now.Year,
                                        now.Month,
                                        theDay,
                                        this._startTime.Hour,
                                        this._startTime.Minute,
                                        0
                                            );
                        }
                        else
                        {
                            // The slot has already passed this month, so it is built for this
                            // month and moved one month on. AddMonths keeps the day number when
                            // the next month has it and otherwise clamps to that month's last day.
                            // For example, day 30 stays 30 in a following 31-day month, so a
                            // DayOfMonth of 31 that was clamped to 30 is not brought back to 31.
                            var runTime =
                                    new DateTime(
                                        now.Year,
                                        now.Month,
                                        theDay,
                                        this._startTime.Hour,
                                        this._startTime.Minute,
                                        0
                                            );
                            return runTime.AddMonths(1);
                        }
                    }
                    else
                    {
                        // Monthly by weekday ordinal. FirstScheduledRunAt is not consulted on this
                        // path.
                        return CalculateNextWeekdayRunTime(now);
                    }
                }
                else
                {
                    // Indexed like System.DayOfWeek with Sunday at 0, so
                    // weekdays[(int)now.DayOfWeek] is today. This branch does not read
                    // FirstScheduledRunAt.
                    var weekdays = new bool[]{
                    this.EnableSun,
                    this.EnableMon,
                    this.EnableTue,
                    this.EnableWed,
                    this.EnableThu,
                    this.EnableFri,
                    this.EnableSat};

                    // When no day is enabled, Friday is switched on both in the local array and on
                    // the instance. The loop below depends on at least one true entry in order to
                    // return.
                    if (weekdays.Where(day => day).Count() == 0)
                    {
                        weekdays[(int)System.DayOfWeek.Friday] = true; //Set Friday by default
                        this.EnableFri = true;
                    }

                    // Counts how many days lie between today and the weekday index i being
                    // examined, so a match runs on today plus addDays.
                    var addDays = 0;

                    // Starts at today and wraps from 6 back to 0. Because i never reaches 7, the
                    // condition always holds and the loop ends only by returning. That happens
                    // after at most eight steps, when the only enabled day is today and its start
                    // time has passed.
                    for (var i = (int)now.DayOfWeek; i < weekdays.Length; i = (i == 6 ? -1 : i) + 1)
                    {
                        if (weekdays[i])
                        {
                            // Accepts three cases: a later weekday in this week, any weekday
                            // reached after wrapping (today + addDays >= 7), or today itself while
                            // its start time is still ahead. For example, on a Wednesday (3) at
                            // 10:00 with a 09:00 start and only Monday enabled, Monday is reached
                            // with addDays 5, and 3 + 5 >= 7, so next Monday at 09:00 is returned.
                            // With only Wednesday enabled, today is rejected, then reached again
                            // with addDays 7.
                            if (i > (int)now.DayOfWeek || (i <= (int)now.DayOfWeek &&
                               ((int)now.DayOfWeek + addDays) >= 7 || (i == (int)now.DayOfWeek &&
                                now.TimeOfDay <= this._startTime.TimeOfDay)))
                            {
                                // The date comes from now, and the hour and minute from
                                // _startTime, with seconds set to 0. AddDays then moves the result
                                // forward and carries across month and year ends.
                                return new DateTime(now.Year,
                                                    now.Month,
                                                    now.Day,
                                                    this._startTime.Hour,
                                                    this._startTime.Minute, 
                                                    0)
                                                    .AddDays(addDays);
                            }
                        }
                        addDays++;
                    }
                    return now;
                }
            }
        }

        /// <summary>
        /// Finds the DayOfWeekOrder-th (or last) DayOfWeek of now's month at the start time. If
        /// that moment is not after the live clock, it recurses with the following month until a
        /// later slot is found. Only the year and month of now affect the result.
        /// </summary>
        private DateTime CalculateNextWeekdayRunTime(DateTime now)
        {
            if (this.DayOfWeekOrder == (int)PatchManagement_Schedule_WeekdayOrderEnum.Last)
            {
                // Starts on the month's last day and walks back at most six days to the final
                // occurrence of DayOfWeek.
                var daysInMonth = System.DateTime.DaysInMonth(now.Year, now.Month);
                var dayTobegin = new DateTime(now.Year, now.Month, daysInMonth);
                for (;dayTobegin.DayOfWeek != (System.DayOfWeek)this.DayOfWeek;
                    dayTobegin = dayTobegin.AddDays(-1)) { }

                // This compares against the live clock at the start time of the found day. The
                // parameter now is used only to choose the month.
                if (dayTobegin.AddHours(this._startTime.Hour).AddMinutes(this._startTime.Minute) > System.DateTime.Now)
                {
                    // The found day combined with the start hour and minute, with seconds set to
                    // 0.
                    return new DateTime(
                                dayTobegin.Year,
                                dayTobegin.Month,
                                dayTobegin.Day,
                                this._startTime.Hour,
                                this._startTime.Minute,
                                0
                                            );
                }
                else 
                {
                    // The last occurrence has passed, so the search repeats for the next month.
                    // now.AddMonths(1) may clamp its day, which has no effect because only the
                    // year and month are read.
                    return this.CalculateNextWeekdayRunTime(now.AddMonths(1));
                }
            }

            // Moves back to day 1 of the month while keeping now's time of day, which the DateTime
            // constructor below drops. For example, day 17 gives AddDays(-16).
            var dayToBegin = now.AddDays(1 - now.Day);

            var beginDay = dayToBegin;
            // Walks forward at most six days to the first occurrence of DayOfWeek in the month.
            for (;
                beginDay.DayOfWeek != (System.DayOfWeek)this.DayOfWeek;
                    beginDay = beginDay.AddDays(1)) { }

            // Adds whole weeks for the ordinal. For example, an order of 3 adds 14 days to the
            // first occurrence, which gives the third such weekday of the month.
            var day = (new DateTime(
                            beginDay.Year,
                            beginDay.Month,
                            beginDay.Day,
                            this._startTime.Hour,
                            this._startTime.Minute,
                            0)).AddDays((this.DayOfWeekOrder - 1) * 7);

            // Checked against the live clock in the same way as the Last branch. A slot exactly
            // equal to the clock counts as passed.
            if (day > System.DateTime.Now)
            {
                return day;
            }
                
            // Repeats the search for the following month. The recursion stops at the first month
            // whose slot lies in the future.
            return this.CalculateNextWeekdayRunTime(now.AddMonths(1));
        }

        /// <summary>
        /// Serialized and settable. Inside this class it is written by UpdateFirstScheduledRunAt
        /// and copied by Clone. It is read only by the day-of-month branch of NextRunAt.
        /// </summary>
        [SettingsCategory(
            SettingsCategory.PatchManagement_PatchScheduling,
            SettingsCategory.PatchManagement)]
        [System.Xml.Serialization.XmlAttribute("FirstScheduledRunAt")]
        public DateTime FirstScheduledRunAt { get; set; }

        /// <summary>
        /// Computes a first run from the current clock and the schedule fields and stores it in
        /// FirstScheduledRunAt. Update calls this after any change. If fields are assigned directly
        /// without calling it, the stored value keeps reflecting the old settings, and the monthly
        /// check in NextRunAt still compares against it.
        /// </summary>
        public void UpdateFirstScheduledRunAt()
        {
            var now = DateTime.Now;

            //Check schedule by day
            if (this.ScheduleBy == (int)PatchManagementScheduleBy.Daily)
            {
                // The same Sunday-first array as in NextRunAt, built from the current flags.
                var weekdays = new bool[]{
                    this.EnableSun,
                    this.EnableMon,
                    this.EnableTue,
                    this.EnableWed,
                    this.EnableThu,
                    this.EnableFri,
                    this.EnableSat};

                // Forces Friday on, both locally and on the instance, when no weekday is enabled,
                // so the loop below always finds a day.
                if (weekdays.Where(day => day).Count() == 0)
                {
                    weekdays[(int)System.DayOfWeek.Friday] = true; //Set Friday by default
                    this.EnableFri = true;
                }

                var addDays = 0;

                // Takes the first enabled weekday from today onward. Unlike NextRunAt, today
                // counts even when its start time has already passed, so the stored value can lie
                // earlier than the current time. Since weekdays always holds a true entry, the
                // loop returns within seven steps.
                for (var i = (int)now.DayOfWeek; i < weekdays.Length; i = (i == 6 ? -1 : i) + 1)
                {
                    if (weekdays[i])
                    {
                        FirstScheduledRunAt =
                            new DateTime(now.Year, now.Month, now.Day, this._startTime.Hour,
                            this._startTime.Minute, 0).AddDays(addDays);

                        return;
                    }
                    addDays++;
                }
            }
            else //Schedule by Monthly
            { 
                // Every ScheduleBy other than Daily reaches this branch, including a schedule that
                // is monthly by weekday, and DayOfMonth is used in every case. The day is clamped
                // to the current month's length, as in NextRunAt.
                var theDay = Math.Min(this.DayOfMonth, DateTime.DaysInMonth(now.Year, now.Month));
                // The run is this month when the target day is still ahead, or is today and the
                // start time has not passed.
                if (now.Day < theDay || (now.Day == theDay &&
                        now.TimeOfDay <= this._startTime.TimeOfDay))
                {
                    FirstScheduledRunAt = new DateTime(now.Year, now.Month,
                        theDay, this._startTime.Hour, this._startTime.Minute, 0);
                } 
                // This condition is exactly the complement of the one above: a later day, or the
                // target day with the start time passed. One of the two blocks therefore always
                // assigns a value. Here the slot moves one month on, and AddMonths clamps the day
                // when the next month is shorter.
                if (now.Day > theDay || (now.Day >= theDay &&
                        now.TimeOfDay > this._startTime.TimeOfDay))
                {
                    FirstScheduledRunAt = (new DateTime(now.Year, now.Month,
                        theDay, this._startTime.Hour, this._startTime.Minute, 0)).AddMonths(1);
                }                
            }
        }

        /// <summary>
        /// Copies each settable member into a new instance, and the derived Desc values and
        /// NextRunAt follow from those members. StartTime goes through its string form, so the
        /// clone keeps the hour, minute and second but gets the parse date in _startTime.
        /// </summary>
        public PatchScheduleXmlData Clone() =>
            new PatchScheduleXmlData
            {
                Enabled = Enabled,
                EnableFri = EnableFri,
                EnableMon = EnableMon,
                EnableSat = EnableSat,
                EnableSun = EnableSun,
                EnableThu = EnableThu,
                EnableTue = EnableTue,
                EnableWed = EnableWed,
                StartTime = StartTime,
                ScheduleBy = ScheduleBy,
                FirstScheduledRunAt = FirstScheduledRunAt,
                MonthlyScheduleBy = MonthlyScheduleBy,
                DayOfMonth = DayOfMonth,
                DayOfWeek = DayOfWeek,
                DayOfWeekOrder = DayOfWeekOrder
            };

        /// <summary>
        /// Merges either sourceData.PatchScanSchedule (when isScanSchedule is true) or
        /// sourceData.PatchInstallationSchedule into this instance, one field at a time. It returns
        /// one AuditXmlData per differing field, stamped with GUID, updatedAt and user, and equal
        /// fields add nothing. A null sourceData or a null selected sub-schedule throws
        /// NullReferenceException at the first comparison. FirstScheduledRunAt is not copied from
        /// the source; it is recomputed at the end instead.
        /// </summary>
        public List<AuditXmlData> Update(string GUID, DateTime updatedAt, string user, bool isScanSchedule, PatchManagementXmlData sourceData)
        {
            var changedItems = new List<AuditXmlData>();
            if (isScanSchedule)
            {
                // Each block builds its audit record from the current value before assigning the
                // new one, so OldValue holds the value being replaced. Reversing those two steps
                // would log the new value as both old and new.
                if (Enabled != sourceData.PatchScanSchedule.Enabled)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_Enabled,
                            NewValue = sourceData.PatchScanSchedule.Enabled.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = Enabled.ToString(),
                            UserID = user
                        });
                    Enabled = sourceData.PatchScanSchedule.Enabled;
                }

                // Weekday flags are logged as Boolean text. The audit field names use EnabledMon
                // and similar forms, unlike the property names.
                if (EnableMon != sourceData.PatchScanSchedule.EnableMon)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledMon,
                            NewValue = sourceData.PatchScanSchedule.EnableMon.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableMon.ToString(),
                            UserID = user
                        });
                    EnableMon = sourceData.PatchScanSchedule.EnableMon;
                }

                if (EnableTue != sourceData.PatchScanSchedule.EnableTue)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledTue,
                            NewValue = sourceData.PatchScanSchedule.EnableTue.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableTue.ToString(),
                            UserID = user
                        });
                    EnableTue = sourceData.PatchScanSchedule.EnableTue;
                }

                if (EnableWed != sourceData.PatchScanSchedule.EnableWed)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledWed,
                            NewValue = sourceData.PatchScanSchedule.EnableWed.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableWed.ToString(),
                            UserID = user
                        });
                    EnableWed = sourceData.PatchScanSchedule.EnableWed;
                }

                if (EnableThu != sourceData.PatchScanSchedule.EnableThu)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledThu,
                            NewValue = sourceData.PatchScanSchedule.EnableThu.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableThu.ToString(),
                            UserID = user
                        });
                    EnableThu = sourceData.PatchScanSchedule.EnableThu;
                }

                if (EnableFri != sourceData.PatchScanSchedule.EnableFri)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledFri,
                            NewValue = sourceData.PatchScanSchedule.EnableFri.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableFri.ToString(),
                            UserID = user
                        });
                    EnableFri = sourceData.PatchScanSchedule.EnableFri;
                }

                if (EnableSat != sourceData.PatchScanSchedule.EnableSat)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledSat,
                            NewValue = sourceData.PatchScanSchedule.EnableSat.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableSat.ToString(),
                            UserID = user
                        });
                    EnableSat = sourceData.PatchScanSchedule.EnableSat;
                }

                if (EnableSun != sourceData.PatchScanSchedule.EnableSun)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_EnabledSun,
                            NewValue = sourceData.PatchScanSchedule.EnableSun.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableSun.ToString(),
                            UserID = user
                        });
                    EnableSun = sourceData.PatchScanSchedule.EnableSun;
                }

                // The times are compared as formatted strings, so only the hour, minute and second
                // count. The date part of either _startTime and any fractional seconds are
                // ignored.
                if (StartTime != sourceData.PatchScanSchedule.StartTime)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_StartTime,
                            NewValue = sourceData.PatchScanSchedule.StartTime.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = StartTime.ToString(),
                            UserID = user
                        });
                    // Assigning through the setter re-parses the source's formatted text into
                    // _startTime.
                    StartTime = sourceData.PatchScanSchedule.StartTime;
                }

                // The audit record uses the schedule description rather than the raw number.
                // ScheduleByDesc is read before the assignment below, so it still describes the
                // old value.
                if (ScheduleBy != sourceData.PatchScanSchedule.ScheduleBy)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_ScheduleBy,
                            NewValue = sourceData.PatchScanSchedule.ScheduleByDesc.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = ScheduleByDesc.ToString(),
                            UserID = user
                        });
                    ScheduleBy = sourceData.PatchScanSchedule.ScheduleBy;
                }

                // Recorded by description in the same way as ScheduleBy, with the same order of
                // steps: the old description is captured before assignment.
                if (MonthlyScheduleBy != sourceData.PatchScanSchedule.MonthlyScheduleBy)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_MonthlyScheduleBy,
                            NewValue = sourceData.PatchScanSchedule.MonthlyScheduleByDesc.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = MonthlyScheduleByDesc.ToString(),
                            UserID = user
                        });
                    MonthlyScheduleBy = sourceData.PatchScanSchedule.MonthlyScheduleBy;
                }

                // Logged as the raw number. No clamping happens here; the month-length clamp
                // happens only when run times are computed.
                if (DayOfMonth != sourceData.PatchScanSchedule.DayOfMonth)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_DayOfMonth,
                            NewValue = sourceData.PatchScanSchedule.DayOfMonth.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = DayOfMonth.ToString(),
                            UserID = user
                        });
                    DayOfMonth = sourceData.PatchScanSchedule.DayOfMonth;
                }

                // Logged as the raw integer, where 0 is Sunday, not as a day name.
                if (DayOfWeek != sourceData.PatchScanSchedule.DayOfWeek)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_DayOfWeek,
                            NewValue = sourceData.PatchScanSchedule.DayOfWeek.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = DayOfWeek.ToString(),
                            UserID = user
                        });
                    DayOfWeek = sourceData.PatchScanSchedule.DayOfWeek;
                }

                // Logged as the raw ordinal. A change here affects only the monthly by-weekday
                // calculation.
                if (DayOfWeekOrder != sourceData.PatchScanSchedule.DayOfWeekOrder)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchScanSchedule_DayOfWeekOrder,
                            NewValue = sourceData.PatchScanSchedule.DayOfWeekOrder.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = DayOfWeekOrder.ToString(),
                            UserID = user
                        });
                    DayOfWeekOrder = sourceData.PatchScanSchedule.DayOfWeekOrder;
                }
            }

            else //Patch Installation Schedule 
            {
                // The same sequence as the scan branch, using installation-specific audit field
                // types and the PatchInstallationSchedule source.
                if (Enabled != sourceData.PatchInstallationSchedule.Enabled)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_Enabled,
                            NewValue = sourceData.PatchInstallationSchedule.Enabled.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = Enabled.ToString(),
                            UserID = user
                        });
                    Enabled = sourceData.PatchInstallationSchedule.Enabled;
                }

                if (EnableMon != sourceData.PatchInstallationSchedule.EnableMon)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledMon,
                            NewValue = sourceData.PatchInstallationSchedule.EnableMon.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableMon.ToString(),
                            UserID = user
                        });
                    EnableMon = sourceData.PatchInstallationSchedule.EnableMon;
                }

                if (EnableTue != sourceData.PatchInstallationSchedule.EnableTue)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledTue,
                            NewValue = sourceData.PatchInstallationSchedule.EnableTue.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableTue.ToString(),
                            UserID = user
                        });
                    EnableTue = sourceData.PatchInstallationSchedule.EnableTue;
                }

                if (EnableWed != sourceData.PatchInstallationSchedule.EnableWed)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledWed,
                            NewValue = sourceData.PatchInstallationSchedule.EnableWed.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableWed.ToString(),
                            UserID = user
                        });
                    EnableWed = sourceData.PatchInstallationSchedule.EnableWed;
                }

                if (EnableThu != sourceData.PatchInstallationSchedule.EnableThu)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledThu,
                            NewValue = sourceData.PatchInstallationSchedule.EnableThu.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableThu.ToString(),
                            UserID = user
                        });
                    EnableThu = sourceData.PatchInstallationSchedule.EnableThu;
                }

                if (EnableFri != sourceData.PatchInstallationSchedule.EnableFri)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledFri,
                            NewValue = sourceData.PatchInstallationSchedule.EnableFri.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableFri.ToString(),
                            UserID = user
                        });
                    EnableFri = sourceData.PatchInstallationSchedule.EnableFri;
                }

                if (EnableSat != sourceData.PatchInstallationSchedule.EnableSat)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledSat,
                            NewValue = sourceData.PatchInstallationSchedule.EnableSat.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableSat.ToString(),
                            UserID = user
                        });
                    EnableSat = sourceData.PatchInstallationSchedule.EnableSat;
                }

                if (EnableSun != sourceData.PatchInstallationSchedule.EnableSun)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_EnabledSun,
                            NewValue = sourceData.PatchInstallationSchedule.EnableSun.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = EnableSun.ToString(),
                            UserID = user
                        });
                    EnableSun = sourceData.PatchInstallationSchedule.EnableSun;
                }

                // As in the scan branch, the comparison uses the formatted strings, so only the
                // hour, minute and second of the time matter.
                if (StartTime != sourceData.PatchInstallationSchedule.StartTime)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_StartTime,
                            NewValue = sourceData.PatchInstallationSchedule.StartTime.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = StartTime.ToString(),
                            UserID = user
                        });
                    StartTime = sourceData.PatchInstallationSchedule.StartTime;
                }

                // Descriptions are logged for ScheduleBy here too, read before the field is
                // overwritten.
                if (ScheduleBy != sourceData.PatchInstallationSchedule.ScheduleBy)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_ScheduleBy,
                            NewValue = sourceData.PatchInstallationSchedule.ScheduleByDesc.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = ScheduleByDesc.ToString(),
                            UserID = user
                        });
                    ScheduleBy = sourceData.PatchInstallationSchedule.ScheduleBy;
                }

                if (MonthlyScheduleBy != sourceData.PatchInstallationSchedule.MonthlyScheduleBy)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_MonthlyScheduleBy,
                            NewValue = sourceData.PatchInstallationSchedule.MonthlyScheduleByDesc.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = MonthlyScheduleByDesc.ToString(),
                            UserID = user
                        });
                    MonthlyScheduleBy = sourceData.PatchInstallationSchedule.MonthlyScheduleBy;
                }

                if (DayOfMonth != sourceData.PatchInstallationSchedule.DayOfMonth)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_DayOfMonth,
                            NewValue = sourceData.PatchInstallationSchedule.DayOfMonth.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = DayOfMonth.ToString(),
                            UserID = user
                        });
                    DayOfMonth = sourceData.PatchInstallationSchedule.DayOfMonth;
                }

                if (DayOfWeek != sourceData.PatchInstallationSchedule.DayOfWeek)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_DayOfWeek,
                            NewValue = sourceData.PatchInstallationSchedule.DayOfWeek.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = DayOfWeek.ToString(),
                            UserID = user
                        });
                    DayOfWeek = sourceData.PatchInstallationSchedule.DayOfWeek;
                }

                if (DayOfWeekOrder != sourceData.PatchInstallationSchedule.DayOfWeekOrder)
                {
                    changedItems.Add(
                        new AuditXmlData
                        {
                            ChangedAt = updatedAt,
                            FieldType = PropertyNameEnum.PatchManagement_PatchInstallationSchedule_DayOfWeekOrder,
                            NewValue = sourceData.PatchInstallationSchedule.DayOfWeekOrder.ToString(),
                            ObjectGuid = GUID,
                            ObjectType = ObjectTypeEnum.Policy,
                            OldValue = DayOfWeekOrder.ToString(),
                            UserID = user
                        });
                    DayOfWeekOrder = sourceData.PatchInstallationSchedule.DayOfWeekOrder;
                }
            }

            // Any change, including a change to Enabled alone, triggers a recomputation from the
            // current clock. When nothing changed, the stored first run stays as it was.
            if (changedItems.Count > 0)
            {
                UpdateFirstScheduledRunAt();
            }

            // The records are only returned and are not kept by this instance. An empty list means
            // that no field differed.
            return changedItems;
        }
    }
}
