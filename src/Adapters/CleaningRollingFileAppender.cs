namespace Adapters
{
    using log4net.Appender;
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Defines the <see cref="CleaningRollingFileAppender" />.
    /// </summary>
    public class CleaningRollingFileAppender : RollingFileAppender
    {
        /// <summary>
        /// Defines the <see cref="retentionDays" />.
        /// </summary>
        private int retentionDays;

        /// <summary>
        /// Defines the <see cref="isFirstTime" />.
        /// </summary>
        private bool isFirstTime = true;

        /// <summary>
        /// Gets the number of days the log files are kept.
        /// </summary>
        public int GetRetentionDays()
        {
            // Zero (the default) makes the cutoff date today, which means every log file created
            // before today is deleted.
            return this.retentionDays;
        }

        /// <summary>
        /// Sets the number of days the log files are kept.
        /// </summary>
        /// <param name="days">The days<see cref="int"/>.</param>
        public void SetRetentionDays(int days)
        {
            this.retentionDays = days;
        }

        /// <summary>
        /// The DeleteOldFiles.
        /// </summary>
        public void DeleteOldFiles() // The function deletes all the logfiles that are older than x days
        {
            // Get files that are so old, they are for deletion
            // get the date
            var deletionDate = DateTime.Today.ToUniversalTime().AddDays(-1 * this.GetRetentionDays());

            // filter files
            var filesToBeDeleted =
                Directory
                .GetFiles(Path.GetDirectoryName(base.File), "*.log")
                .Where(filePath => System.IO.File.GetCreationTimeUtc(filePath) < deletionDate);

            // delete files
            foreach (var file in filesToBeDeleted)
            {
                // Only files ending in .log in the folder of the current log file are considered,
                // and they are judged by creation time rather than by when they were last written.
                base.DeleteFile(file);
            }
        }

        /// <summary>
        /// The OpenFile.
        /// </summary>
        /// <param name="fileName">The fileName<see cref="string"/>.</param>
        /// <param name="append">The append<see cref="bool"/>.</param>
        protected override void OpenFile(string fileName, bool append)
        {
            // The first time the appender asks to open the file, nothing is opened; the file is
            // only opened on later calls, such as when the log rolls over.
            if (this.isFirstTime) // The first call does not open the file.
            {
                this.isFirstTime = false;
            }
            else
            {
                base.OpenFile(fileName, append);
            }
        }

        /// <summary>
        /// The AdjustFileBeforeAppend.
        /// </summary>
        protected override void AdjustFileBeforeAppend()
        {
            base.AdjustFileBeforeAppend();
            // Cleanup runs before every append, so each log write does a directory scan.
            this.DeleteOldFiles();
        }
    }
}
