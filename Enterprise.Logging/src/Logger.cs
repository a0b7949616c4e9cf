/*
 * Writes formatted log lines to a per-process text file under a logs folder, rotates that file by
 * size, and keeps a small set of older files. Error calls are also tallied in an XML file keyed by
 * calling method and exception type, and failures of the logger itself go to the Windows
 * Application event log. A single lazily created instance sits behind the static Instance
 * property. Every public write path takes the _syncRoot lock before calling the private
 * Write/WriteToFile chain, which relies on that lock for its shared offset and path fields. The
 * lock is reentrant, so nested calls on the same thread do not deadlock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Enterprise.Logging
{
    public class Logger : ILogger
    {
        /// <summary>
        /// Guards the offset, paths, size limits and file operations; the private helpers assume
        /// the caller already holds it.
        /// </summary>
        private object _syncRoot = new object();
        /// <summary>
        /// Built during type initialization, so an exception rethrown by the constructor surfaces
        /// as a TypeInitializationException when Instance is first touched.
        /// </summary>
        private static ILogger _instance = new Logger();
        private const string EVENT_LOG_APP_SOURCE = "ZENVIVIO Enterprise";

        /// <summary>
        /// Pattern for rotated files; the {0} slot receives either a timestamp or "*" when
        /// searching.
        /// </summary>
        private readonly string _logFileNameTemplate = Process.GetCurrentProcess().ProcessName + "_{0}.log";
        private readonly string _logFileName = Process.GetCurrentProcess().ProcessName + ".log";
        /// <summary>
        /// Per-file byte limit; equals DEFAULT_MAX_SIZE_MB * MEGABYTE / MAX_FILE_COUNT, so 100 MB
        /// spread over 5 files gives 20971520.
        /// </summary>
        private long _maxFileSize = 20971520L;
        private const int MEGABYTE = 1048576;
        private const int DEFAULT_MAX_SIZE_MB = 100;
        private int _maxSizeMB = DEFAULT_MAX_SIZE_MB;
        private const short TRACE_MAX_SIZE_MB = 500;
        private const int MAX_FILE_COUNT = 5;
        private const int LOG_FILE_SIZE_MB = 10;
        private const short FIRST_FILE_NUMBER = 1;
        private const string LOGFILE_HEADER = "===================================================================================================================================" + "{0}   Type\tTID\tDateTime\t\tTickCount(US)\t\tMessage" + "{0}===================================================================================================================================" + "{0}";
        private const string ERROR_FILE_NAME = "Errors.xml";
        public const string ZENVIVIO_BUSINESS_FOLDER = "ZENVIVIO Business";
        /// <summary>
        /// Null until first read, then caches the registry result for the life of the instance.
        /// </summary>
        private bool? _logDebugLevel;
        private bool _isInitialized;
        /// <summary>
        /// Running size of the current log file, compared against _maxFileSize before each write.
        /// </summary>
        private long _currentOffset;
        private string _errorsXmlFilePath;
        private string _logFilePath;

        private bool LogDebugLevel
        {
            get
            {
                if (!_logDebugLevel.HasValue)
                {
                    // Set to false before the registry read so that any failure below leaves debug
                    // logging off instead of retrying on every call.
                    _logDebugLevel = false;
                    try
                    {
                        const string debugLoggingRegistryKeyPath = @"SOFTWARE\" + ZENVIVIO_BUSINESS_FOLDER;
                        using (var key = Registry.LocalMachine.OpenSubKey(debugLoggingRegistryKeyPath))
                        {
                            if (key != null)
                            {
                                // Any non-empty string value enables debug output; a non-string
                                // value makes the cast throw, which is caught and leaves the flag
                                // false.
                                var debugLogging = (string)key.GetValue("DebugLogging");
                                _logDebugLevel = !string.IsNullOrEmpty(debugLogging);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerError(ex);
                    }
                }

                return _logDebugLevel.Value;
            }
        }

        public string ErrorXmlFilePath
        {
            get
            {
                string path;
                lock (_syncRoot)
                {
                    path = _errorsXmlFilePath;
                }
                return path;
            }
        }

        private string _logFolder;
        public string LogFolder
        {
            get { return _logFolder; }
            private set
            {
                // Both derived paths are recomputed whenever the folder changes, so they always
                // point inside the current folder.
                _logFolder = value;
                _errorsXmlFilePath = Path.Combine(_logFolder, ERROR_FILE_NAME);
                _logFilePath = Path.Combine(_logFolder, _logFileName);
            }
        }

        public VerbosityLevel LoggingLevel { get; set; }

        public int MaxSizeMb
        {
            get
            {
                int maxSizeMb;
                lock (_syncRoot)
                {
                    maxSizeMb = _maxSizeMB;
                }
                return maxSizeMb;
            }
            set
            {
                lock (_syncRoot)
                {
                    if (value != _maxSizeMB)
                    {
                        // Only values from 1 to 499 are accepted; others keep the previous size,
                        // and the per-file limit is recomputed either way. For example, 50 gives
                        // 50 * 1048576 / 5 = 10485760 bytes per file.
                        if (value > 0 && value < TRACE_MAX_SIZE_MB)
                            _maxSizeMB = value;

                        _maxFileSize = (_maxSizeMB * MEGABYTE) / MAX_FILE_COUNT;
                    }
                }
            }
        }

        private void LoggerError(Exception ex)
        {
            // Passes logError false so that a failure to reach the event log is swallowed here
            // instead of routing back through Error, which could loop.
            AppEvent(
                10001,
                EventLogEntryType.Error,
                false,
                "Logging failure {0}",
                ex
            );
        }

        private Logger()
        {
            try
            {
                LoggingLevel = VerbosityLevel.Verbose;
                // Only computes the folder path; the directory is created later by Initialize,
                // which WriteToFile calls on first use.
                string logsFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string logsPath = Path.Combine(Path.Combine(logsFolder, ZENVIVIO_BUSINESS_FOLDER), "Logs");
                LogFolder = logsPath;
            }
            catch (Exception ex)
            {
                LoggerError(ex);
                throw;
            }
        }

        public static ILogger Instance
        {
            get { return _instance; }
        }

        private static void ReplaceLogger(ILogger anotherLogger)
        {
            _instance = anotherLogger;
        }

        /// <summary>
        /// Write a single line to the log file
        /// </summary>
        private void Write(string verbosityLevel, DateTime now, Thread currentThread, string format, params object[] args)
        {
            try
            {
                string text = SafeFormat(format, args);

                string threadId = string.Empty;
                // Unnamed threads are tagged with their managed id, and named ones are cut to 8
                // characters so the column stays narrow.
                if (string.IsNullOrEmpty(currentThread.Name))
                {
                    threadId = "THRID" + currentThread.ManagedThreadId;
                }
                else
                {
                    threadId = currentThread.Name.Length > 8 ? currentThread.Name.Substring(0, 8) : currentThread.Name;
                }

                // Level is right-aligned to at least 7 characters and the thread tag left-aligned
                // to at least 8; longer values such as "DebugError" widen the column rather than
                // being truncated.
                text = string.Format("{0,7}\t[{1,-8}]\t{2}\t{3}{4}",
                        verbosityLevel,
                        threadId,
                        now.ToString("MM/dd HH:mm:ss.fff"),
                        text,
                        Environment.NewLine);

                WriteToFile(text, now);
            }
            catch (Exception ex)
            {
                LoggerError(ex);
            }
        }

        private static string SafeFormat(string format, params object[] args)
        {
            // Without arguments the format is returned as is, so braces in a plain message are
            // never parsed.
            string text = format ?? "<null>";
            if (args != null && args.Length > 0)
            {
                try
                {
                    text = string.Format(text, args);
                }
                catch
                {
                    // A malformed format keeps the raw text and appends the arguments, for example
                    // ("x {1}", 5) becomes "x {1} ARGS: 5".
                    text += " ARGS: " + string.Join(", ", args.Select(x => x == null ? "<NULL>" : x.ToString()).ToArray());
                }
            }

            return text;
        }

        private void WriteToFile(string message, DateTime now)
        {
            // If Initialize failed, the flag stays false and the next write tries again.
            if (!_isInitialized)
            {
                Initialize(LogFolder);
            }

            long predictedOffset = _currentOffset + message.Length;
            // The file is rotated when this message would push it past the limit. It is moved
            // aside before CreateLogFile so the new header does not overwrite the old content, and
            // purging runs after the move so the just-rotated file is counted.
            if (predictedOffset > _maxFileSize)
            {
                MoveLogFile(_logFilePath, now);
                PurgeOldFiles();
                CreateLogFile();
                // CreateLogFile reset the offset to the header length, so the prediction is
                // recomputed from the fresh file.
                predictedOffset = _currentOffset + message.Length;
            }
            StreamWriter sw = File.AppendText(_logFilePath);
            sw.Write(message);
            sw.Close();
            // The offset advances by the message's character count.
            _currentOffset = predictedOffset;
        }

        private void PurgeOldFiles()
        {
            // The live file has no underscore suffix, so only rotated files match this pattern.
            string[] allLogs = Directory.GetFiles(LogFolder, string.Format(_logFileNameTemplate, "*"));
            if (allLogs.Length > 4)
            {
                // Timestamped names sort chronologically, so the oldest files come first. With 6
                // rotated files, the first 2 are deleted and 4 are kept.
                IEnumerable<string> filenames = allLogs.OrderBy(e => e).Take(allLogs.Length - 4);
                filenames.ToList().ForEach(f => File.Delete(f));
            }
        }

        private void MoveLogFile(string logFilePath, DateTime now)
        {
            // The timestamp down to milliseconds gives each rotated file a distinct, sortable
            // name.
            string fileName = Path.Combine(LogFolder, string.Format(_logFileNameTemplate, now.ToString("yyyyMMdd.HHmmss.fff")));
            File.Move(logFilePath, fileName);
        }

        private string GetMethodName()
        {
            var stackTrace = new StackTrace(true);
            // Frame 0 is this method and frame 1 is the public logging method, so frame 2 is that
            // method's caller; the result is only correct when called directly from a public entry
            // point.
            StackFrame frame = stackTrace.GetFrame(2);
            System.Reflection.MethodBase methodBase = frame.GetMethod();
            var sb = new StringBuilder(methodBase.DeclaringType.FullName);
            sb.Append(".");
            sb.Append(methodBase.Name);
            sb.Append("( ");
            foreach (System.Reflection.ParameterInfo paramInfo in methodBase.GetParameters())
            {
                sb.Append(paramInfo.ParameterType.Name);
                sb.Append(" ");
            }
            sb.Append(")+");
            // Produces text such as "Ns.Type.Method( String Int32 )+42", where the trailing number
            // is the native offset of the call.
            sb.Append(frame.GetNativeOffset());
            return sb.ToString();
        }

        public void Debug(string format, params object[] args)
        {
            lock (_syncRoot)
            {
                // Debug output depends only on the registry flag and ignores LoggingLevel.
                if (LogDebugLevel)
                {
                    Write("Debug", DateTime.Now, Thread.CurrentThread, format, args);
                }
            }
        }

        public void DebugError(Exception exception, string format, params object[] args)
        {
            lock (_syncRoot)
            {
                if (LogDebugLevel)
                {
                    Write("DebugError", DateTime.Now, Thread.CurrentThread,
                        "{0}{1}{2}{1}{3}", SafeFormat(format, args), Environment.NewLine, GetMethodName(), exception);
                }
            }
        }

        public void Trace(string format, params object[] args)
        {
            // Passes for Trace and Verbose, since levels compare by their numeric values.
            if (LoggingLevel >= VerbosityLevel.Trace)
            {
                lock (_syncRoot)
                {
                    Write("Trace", DateTime.Now, Thread.CurrentThread, format, args);
                }
            }
        }

        private void LogErrorToXml(string summary, string detail, string exception)
        {
            try
            {
                System.Xml.Linq.XDocument document;
                System.Xml.Linq.XElement errorElement = null;
                if (!File.Exists(_errorsXmlFilePath))
                {
                    document = new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("ErrorsXmlData"));
                }
                else
                {
                    document = System.Xml.Linq.XDocument.Load(_errorsXmlFilePath);
                    // Existing entries are matched on both the calling method and the exception
                    // type name, so repeats increment a counter instead of adding rows.
                    errorElement = document.Descendants("ErrorXmlData")
                        .Where(e => e.Attribute("Summary").Value == summary && e.Attribute("ExceptionType").Value == exception)
                        .FirstOrDefault();
                }

                if (errorElement != null)
                {
                    int occurrences = Convert.ToInt32(errorElement.Attribute("Occurrences").Value);
                    errorElement.Attribute("Occurrences").SetValue(occurrences + 1);
                }
                else
                {
                    // Detail stores the unformatted format string, so entries with different
                    // argument values still share one row.
                    document.Root.Add(new System.Xml.Linq.XElement("ErrorXmlData",
                        new System.Xml.Linq.XAttribute("Occurrences", "1"),
                        new System.Xml.Linq.XAttribute("Summary", summary),
                        new System.Xml.Linq.XAttribute("Detail", detail),
                        new System.Xml.Linq.XAttribute("ExceptionType", exception)));
                }

                document.Save(_errorsXmlFilePath);
            }
            catch (Exception ex)
            {
                // XML failures are recorded in the text log so that the error call itself does not
                // throw.
                Write("Error", DateTime.Now, Thread.CurrentThread, "Failed to log error to XML.{0}{1}", Environment.NewLine, ex);
            }
        }

        public void CleanErrorsFile()
        {
            File.Delete(_errorsXmlFilePath);
        }

        public void Error(string format, params object[] args)
        {
            if (LoggingLevel >= VerbosityLevel.Error)
            {
                lock (_syncRoot)
                {
                    var methodName = GetMethodName();
                    // An empty exception type keeps these entries apart from exception-carrying
                    // errors raised from the same method.
                    LogErrorToXml(methodName, format, string.Empty);
                    // The method name is appended to the format before formatting, so the
                    // arguments still fill the caller's placeholders.
                    Write("Error", DateTime.Now, Thread.CurrentThread, string.Format("{0}{1}{2}", format, Environment.NewLine, methodName), args);
                }
            }
        }

        public void Error(Exception exception, string format, params object[] args)
        {
            if (LoggingLevel >= VerbosityLevel.Error)
            {
                lock (_syncRoot)
                {
                    var methodName = GetMethodName();
                    // The format and arguments are combined first so that the exception and method
                    // name are inserted as arguments rather than parsed as format text.
                    LogErrorToXml(methodName, format, exception.GetType().ToString());
                    Write("Error", DateTime.Now, Thread.CurrentThread,
                        "{0}{1}{2}{1}{3}", SafeFormat(format, args), Environment.NewLine, methodName, exception);
                }
            }
        }

        public void Verbose(string format, params object[] args)
        {
            // Unlike Trace and Error, this requires an exact match, so only the Verbose level
            // enables it.
            if (LoggingLevel == VerbosityLevel.Verbose)
            {
                lock (_syncRoot)
                {
                    Write("Verbose", DateTime.Now, Thread.CurrentThread, format, args);
                }
            }
        }

        public void Initialize(string logFolder)
        {
            lock (_syncRoot)
            {
                try
                {
                    // CreateDirectory also succeeds when the folder already exists and returns its
                    // full path, which normalizes relative input.
                    var info = Directory.CreateDirectory(logFolder);
                    LogFolder = info.FullName;
                    OpenOrCreateLogFileIfNotFound();
                    _isInitialized = true;
                }
                catch (Exception ex)
                {
                    LoggerError(ex);
                }
            }
        }

        private void CreateLogFile()
        {
            StreamWriter sw = File.CreateText(_logFilePath);
            sw.Write(string.Format(LOGFILE_HEADER, Environment.NewLine));
            sw.Flush();
            // Flushing first makes the stream position equal the header's size, which becomes the
            // starting offset.
            _currentOffset = sw.BaseStream.Position;
            sw.Close();
        }

        private void OpenOrCreateLogFileIfNotFound()
        {
            if (File.Exists(_logFilePath))
            {
                var fileInfo = new FileInfo(_logFilePath);
                // When the file already exists, writing resumes from its current length, so
                // earlier runs count toward the rotation limit.
                _currentOffset = fileInfo.Length;
            }
            else
            {
                CreateLogFile();
            }
        }

        public void AppEvent(int ID, EventLogEntryType Type, string Message, params object[] args)
        {
            lock (_syncRoot)
            {
                // Passes logError true, so a failed event log write is reported through Error into
                // the text log and XML file.
                AppEvent(ID, Type, true, Message, args);
            }
        }

        private void AppEvent(int ID, EventLogEntryType Type, bool logError, string Message, params object[] args)
        {
            try
            {
                using (var log = new EventLog("Application"))
                {
                    log.Source = EVENT_LOG_APP_SOURCE;
                    log.WriteEntry(string.Format(Message, args), Type, ID);
                }
            }
            catch(Exception exception)
            {
                if (logError)
                {
                    // Goes through Instance, which is this object unless ReplaceLogger has swapped
                    // it.
                    Instance.Error(exception, "Failed to log to application event log. Message: " + Message, args);
                }
            }
        }
    }

    /// <summary>
    /// Contract that the Logger singleton fulfils, with leveled message writes, error tracking and
    /// folder setup.
    /// </summary>
    public interface ILogger
    {
        void AppEvent(int ID, EventLogEntryType Type, string Message, params object[] args);

        void Debug(string text, params object[] args);
        void DebugError(Exception ex, string text, params object[] args);
        void Error(Exception exception, string text, params object[] args);
        void Error(string text, params object[] args);
        void Initialize(string logFolder);

        string LogFolder { get; }
        string ErrorXmlFilePath { get; }
        VerbosityLevel LoggingLevel { get; set;  }
        int MaxSizeMb { get; set; }
        void Trace(string text, params object[] args);
        void Verbose(string text, params object[] args);
        void CleanErrorsFile();
    }
}
