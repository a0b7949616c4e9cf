using System;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;
using Enterprise.Logging;

namespace Enterprise.Arsenal.Configuration
{
    /// <summary>
    /// How much a program logs, and how large its log may grow.
    /// </summary>
    [Serializable]
    public class LoggerConfig
    {
        /// <summary>
        /// Defaults: errors only, at most 10 MB, no path.
        /// </summary>
        private VerbosityLevel _logLevel = VerbosityLevel.Error;
        private int _logMaxSizeMB = 10;
        private string _logPath = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// With no DataType given, XmlSerializer writes the VerbosityLevel member name.
        /// </summary>
        [XmlAttribute("LogLevel")]
        public VerbosityLevel LogLevel
        {
            get { return _logLevel; }
            set
            {
                if (_logLevel != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.LoggerConfig_LogLevel, OldValue = Convert.ToString(_logLevel), Value = Convert.ToString(value) };
                    _logLevel = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("LogMaxSizeMB", DataType = "int")]
        public int LogMaxSizeMB
        {
            get { return _logMaxSizeMB; }
            set
            {
                // There is no range check, so zero or negative sizes are stored and reported as
                // given.
                if (_logMaxSizeMB != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.LoggerConfig_LogMaxSizeMB, OldValue = Convert.ToString(_logMaxSizeMB), Value = Convert.ToString(value) };
                    _logMaxSizeMB = value;
                    OnPropertyChanged(e);
                }
            }
        }

        [XmlAttribute("LogPath", DataType = "string")]
        public string LogPath
        {
            get { return _logPath; }
            set
            {
                // Null and empty count as different paths, so changing one to the other raises an
                // event.
                if (_logPath != value)
                {
                    PropertyChangedEventArgs e = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.LoggerConfig_LogPath, OldValue = Convert.ToString(_logPath), Value = Convert.ToString(value) };
                    _logPath = value;
                    OnPropertyChanged(e);
                }
            }
        }
    }
}
