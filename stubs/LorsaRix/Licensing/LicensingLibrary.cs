// Stand-in for the maker's LorsaRix licensing and GUI library (it cannot be had).
// It keeps a real trial period but never makes or accepts a licence key.
using System;
using System.Globalization;
using System.IO;

namespace LorsaRix.Licensing
{
    /// <summary>
    /// Trial-only licensing: the first <see cref="CheckLicense"/> on a machine records the day
    /// in %AppData%/LorsaRix/&lt;productCode&gt;.trial (an ISO date, yyyy-MM-dd); the trial runs
    /// for <see cref="TrialDays"/> days from that day. No key is ever accepted.
    /// </summary>
    public class LicensingLibrary
    {
        private const string DateFormat = "yyyy-MM-dd";

        private readonly string _productCode;
        private readonly string _productName;

        public LicensingLibrary(string productCode, string productName, string webSite, string unused1, string unused2)
        {
            _productCode = productCode;
            _productName = productName;
        }

        /// <summary>Length of the trial in days.</summary>
        public int TrialDays { get; set; }

        /// <summary>Always false: the stand-in never holds a licence.</summary>
        public bool LicensedUser
        {
            get { return false; }
        }

        /// <summary>A short text telling that this is a trial copy and how many days are left.</summary>
        public string AdditionalInfo
        {
            get
            {
                int daysLeft = DaysLeft;
                if (daysLeft <= 0)
                {
                    return "This is a trial copy. The trial period has ended.";
                }

                return "This is a trial copy. " + daysLeft.ToString(CultureInfo.InvariantCulture) +
                       (daysLeft == 1 ? " day" : " days") + " of the trial left.";
            }
        }

        internal string ProductName
        {
            get { return _productName; }
        }

        /// <summary>Days of the trial left (0 once it has ended); the full trial if it has not started yet.</summary>
        internal int DaysLeft
        {
            get
            {
                DateTime? firstDay;
                if (!TryReadFirstDay(out firstDay))
                {
                    return 0;
                }

                if (!firstDay.HasValue)
                {
                    return Math.Max(TrialDays, 0);
                }

                return Math.Max(TrialDays - DaysPassed(firstDay.Value), 0);
            }
        }

        /// <summary>Full path of the file that records the first day of the trial.</summary>
        internal string TrialFilePath
        {
            get
            {
                string folder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorsaRix");
                return Path.Combine(folder, _productCode + ".trial");
            }
        }

        /// <summary>
        /// Starts the trial on first use (records today) and tells whether the program may run:
        /// true while fewer than <see cref="TrialDays"/> days have passed since the first day.
        /// </summary>
        public bool CheckLicense()
        {
            DateTime? firstDay;
            if (!TryReadFirstDay(out firstDay))
            {
                // The record is there but cannot be read: the trial is not started anew.
                return false;
            }

            if (!firstDay.HasValue)
            {
                firstDay = DateTime.Today;
                string path = TrialFilePath;
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, firstDay.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
                }
                catch
                {
                    // The first day cannot be recorded: no trial can start.
                    return false;
                }
            }

            return DaysPassed(firstDay.Value) < TrialDays;
        }

        /// <summary>
        /// Hands a licence key to the licensing service. The stand-in refuses every key,
        /// as a licence server refuses an unknown one, and stores nothing.
        /// </summary>
        public bool Register(string key)
        {
            return false;
        }

        private static int DaysPassed(DateTime firstDay)
        {
            // A recorded day in the future (the clock or the record was changed) ends the trial.
            return firstDay.Date > DateTime.Today ? int.MaxValue : (DateTime.Today - firstDay.Date).Days;
        }

        /// <summary>
        /// Reads the recorded first day. Returns false if the file is there but unreadable;
        /// true with a null day if there is no record yet.
        /// </summary>
        private bool TryReadFirstDay(out DateTime? firstDay)
        {
            firstDay = null;
            string path = TrialFilePath;
            if (!File.Exists(path))
            {
                return true;
            }

            string text;
            try
            {
                text = File.ReadAllText(path).Trim();
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            DateTime day;
            if (!DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
            {
                return false;
            }

            firstDay = day;
            return true;
        }
    }
}
