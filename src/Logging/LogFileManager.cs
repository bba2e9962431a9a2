/*
 * Writes log text to numbered .log files in a "logs" folder under the application directory and
 * rolls over to a new file once the current one exceeds 100 MB. The current file is found by
 * counting the .log files: with N files it is file number N, or file 1 when none exist. Before a
 * new file is created, if at least 10 logs exist they are all moved into a timestamped zip, so
 * numbering restarts at 1. The writer is reopened after each rollover and closed by Dispose.
 */
using System.IO.Compression;
using CardPaymentServiceApp.Util;

namespace CardPaymentServiceApp.Logging
{
    public sealed class LogFileManager : IDisposable
    {
        public static readonly string LogsFolder = FilePathUtils.GetFileInsideApplicationDirectory("logs");
        private const string LogFileBaseName = "CardPaymentServiceApp";
        private const string LogFileExtension = ".log";
        private const double MaxFileSizeInMegaBytes = 100;
        private const int MaxLogFiles = 10;

        private StreamWriter writer;

        public LogFileManager()
        {
            if (!Directory.Exists(LogsFolder))
            {
                Directory.CreateDirectory(LogsFolder);
            }

            // In an empty folder the count is 0, so this opens file number 1; AppendText creates
            // it if it is missing.
            writer = File.AppendText(GetCurrentLogPath());
        }

        public void Print(object message)
        {
            writer.Write(message);
            // Flushing first makes the size check below see the bytes just written.
            writer.Flush();

            HandleFileSizeLimit();
        }

        private void HandleFileSizeLimit()
        {
            FileInfo info = new (GetCurrentLogPath());
            double fileSizeInMegaBytes = info.Length / (1024.0 * 1024.0);

            // The limit is 104,857,600 bytes; the check runs after each write, so the last message
            // can push a file past the limit before rollover.
            if (fileSizeInMegaBytes > MaxFileSizeInMegaBytes)
            {
                CreateNewLogFile();
            }
        }

        private void CreateNewLogFile()
        {
            // The writer must be closed first because the current file may be zipped and deleted
            // next.
            writer.Close();

            ZipLogFilesIfCountLimitExceeded();

            // With 3 logs the new file is number 4; right after zipping 10 logs the count is 0, so
            // it is number 1. Creating the empty file makes GetCurrentLogPath's count include it.
            string filename = GetNumberedLogFilename(GetLogCount() + 1);
            File.Create(Path.Combine(LogsFolder, filename)).Close();

            writer = File.AppendText(GetCurrentLogPath());
        }

        public static string GetCurrentLogPath()
        {
            int logNumber = GetLogCount();
            if (logNumber == 0)
            {
                logNumber = 1;
            }
            string filename = GetNumberedLogFilename(logNumber);
            
            return Path.Combine(LogsFolder, filename);
        }

        private static void ZipLogFilesIfCountLimitExceeded()
        {
            IEnumerable<FileInfo> logFiles = GetAllLogFiles();
            if (logFiles.Count() < MaxLogFiles)
            {
                return;
            }

            string dateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            string zipFileName = $"{LogFileBaseName}_{dateTime}.zip";
            using FileStream zipToOpen = new (Path.Combine(LogsFolder, zipFileName), FileMode.Create);
            using ZipArchive zipArchive = new (zipToOpen, ZipArchiveMode.Create);

            foreach (FileInfo log in logFiles)
            {
                zipArchive.CreateEntryFromFile(log.FullName, log.Name);
                File.Delete(log.FullName);
            }
        }

        private static IEnumerable<FileInfo> GetAllLogFiles()
        {
            DirectoryInfo logsFolder = new (LogsFolder);
            // Every file ending in .log is counted, whatever its name; the zip files are not.
            return logsFolder.EnumerateFiles($"*{LogFileExtension}");
        }

        private static int GetLogCount()
        {
            return GetAllLogFiles().Count();
        }

        private static string GetNumberedLogFilename(int number)
        {
            return $"{LogFileBaseName}_{number}{LogFileExtension}";
        }

        public void Dispose()
        {
            writer.Close();
            GC.SuppressFinalize(this);
        }
    }
}
