using System;
using System.IO;
using log4net;
using System.Reflection;
using System.Threading;

namespace SelriTor
{
    public class LockingFileStream : IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        FileStream fs = null;

        public LockingFileStream(string filename)
        {
            // The loop retries every second with no limit while the file is locked; a missing file
            // or folder is not retried, and its exception leaves the constructor.
            while (fs == null)
            {
                try
                {
                    // FileShare.None opens the file exclusively, so other handles are kept out
                    // until Dispose.
                    fs = System.IO.File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException e) when (!(e is FileNotFoundException || e is DirectoryNotFoundException))
                {
                    logger.Debug("LockingFileStream had a IOException. Shall retry in 1 second. " + e.Message);
                    Thread.Sleep(1000);
                }
            }
        }

        public LockingFileStream(string filename, FileMode mode, FileAccess access)
        {
            while (fs == null)
            {
                try
                {
                    // With no FileShare argument, File.Open uses FileShare.None, so this overload
                    // is exclusive too.
                    fs = System.IO.File.Open(filename, mode, access);
                }
                catch (IOException e) when (!(e is FileNotFoundException || e is DirectoryNotFoundException))
                {
                    logger.Debug("LockingFileStream had a IOException. Shall retry in 1 second. " + e.Message);
                    Thread.Sleep(1000);
                }
            }
        }

        public FileStream Handle
        {
            // Handle is null once Dispose has run.
            get { return fs; }
        }

        public void Dispose()
        {
            // Setting fs to null makes a second Dispose call do nothing.
            if (fs != null)
            {
                fs.Close();
                fs.Dispose();
                fs = null;
            }
        }

    }

    /// <summary>
    /// Defines what method the SDK should use to determine HTTP proxy settings. This function is only relevant when using HTTP or HTTPS protocol.
    /// </summary>
    public enum LFProxyToUse
    {
        None,
        Default,
        Manual,
    }
}
