/*
 * Tests the in-process message broadcast, numeric HTML encoding of characters beyond ASCII, and
 * the blocking behaviour of LockingFileStream when a file is already held or does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using RaldeBex;
using SelriTor;
using Xunit;

namespace Tests
{
    public class UtilityTests
    {
        [Fact]
        public void BroadcastReachesEverySubscribedHandler()
        {
            BroadcastEventHelper helper = new BroadcastEventHelper();
            // Raising with no subscribers must complete without throwing; nothing is recorded.
            helper.LocallyHandleMessageArrived("auth", "nobody listens", BroadcastMessage.Info, 1);

            List<string> received = new List<string>();
            // String concatenation formats the enum by name, giving "System" in the expected list.
            MessageArrivedHandler first = (userAuth, msg, kind, transferId) => received.Add("first " + userAuth + " " + msg + " " + kind + " " + transferId);
            MessageArrivedHandler second = (userAuth, msg, kind, transferId) => received.Add("second " + msg);
            helper.MessageArrivedLocally += first;
            helper.MessageArrivedLocally += second;
            helper.LocallyHandleMessageArrived("auth", "sent", BroadcastMessage.System, 42);
            helper.MessageArrivedLocally -= first;
            helper.LocallyHandleMessageArrived("auth", "again", BroadcastMessage.Error, 43);

            // Handlers run in subscription order, and after removal only the second one receives
            // "again".
            Assert.Equal(new[] { "first auth sent System 42", "second sent", "second again" }, received);
        }

        [Fact]
        public void NonASCIICharactersBecomeTheirNumbers()
        {
            // ASCII text, including markup characters such as < and &, passes through unescaped.
            Assert.Equal("Plain <b>text</b> 1 & 2", HtmlEncodeForNonASCII.Convert("Plain <b>text</b> 1 & 2"));
            // Each non-ASCII character becomes &#n; with its decimal code point, so é (233)
            // becomes &#233;.
            Assert.Equal("&#21513; caf&#233;", HtmlEncodeForNonASCII.Convert("吉 café"));
        }

        [Fact]
        public void SecondLockingFileStreamWaitsForTheFirst()
        {
            string file = Path.GetTempFileName();
            // The first stream holds the file, so the second constructor, run on another task,
            // must block until the first is disposed.
            LockingFileStream first = new LockingFileStream(file);
            Task<LockingFileStream> second = Task.Run(() => new LockingFileStream(file, FileMode.Open, FileAccess.ReadWrite));

            // Not finishing within 1500 ms is what shows the second open is waiting rather than
            // failing.
            Assert.False(second.Wait(1500));
            first.Dispose();
            Assert.Null(first.Handle);
            Assert.True(second.Wait(5000));
            Assert.NotNull(second.Result.Handle);
            second.Result.Dispose();
            File.Delete(file);

            // A missing file or folder is not waited for.
            Task<LockingFileStream> missingFile = Task.Run(() => new LockingFileStream(file));
            Task<LockingFileStream> missingFolder = Task.Run(() => new LockingFileStream(Path.Combine(file, "log.txt"), FileMode.Open, FileAccess.Read));
            // Task.Wait wraps the fault in AggregateException; the inner type shows the
            // constructor fails at once for a missing file and for a folder path that runs through
            // a file.
            Assert.IsType<FileNotFoundException>(Assert.Throws<AggregateException>(() => missingFile.Wait(5000)).InnerException);
            Assert.IsType<DirectoryNotFoundException>(Assert.Throws<AggregateException>(() => missingFolder.Wait(5000)).InnerException);
        }
    }
}
