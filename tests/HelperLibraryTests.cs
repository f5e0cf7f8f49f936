/*
 * Covers three helpers: the recursive exception printout, the hex encoding used for raw serial
 * data in the log, and a size-capped trace listener that rolls its output into numbered pieces.
 * The tests share no state, and the listener test writes only inside its own temporary directory,
 * which it deletes at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using HelperLibrary;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class HelperLibraryTests
    {
        [Fact]
        public void PrintExceptionRecListsEachInnerException()
        {
            Exception inner;
            // The inner exception is thrown and caught so that it carries a stack trace, and the
            // assert on this test method's name depends on that trace being printed.
            try { throw new InvalidOperationException("port busy"); }
            catch (Exception ex) { inner = ex; }

            string text = AdvMessageBox.PrintExceptionRec(new PException("Init failed", new PException("Login failed", inner)));

            Assert.Contains("[HelperLibrary.PException]: Init failed", text);
            Assert.Contains("[HelperLibrary.PException]: Login failed", text);
            Assert.Contains("[System.InvalidOperationException]: port busy", text);
            Assert.Contains("PrintExceptionRecListsEachInnerException", text);
            // Outer exceptions come first, so each message appears before the message of the
            // exception it wraps.
            Assert.True(text.IndexOf("Init failed") < text.IndexOf("Login failed") && text.IndexOf("Login failed") < text.IndexOf("port busy"));
        }

        [Fact]
        public void HexAsTheLogViewShowsRawData()
        {
            string hex = Hex.EncodeHexString(System.Text.Encoding.ASCII.GetBytes("12345\r"));

            Assert.Equal("31323334350D", hex);
            Assert.Equal("12345\r", System.Text.Encoding.ASCII.GetString(Hex.DecodeHexString(hex)));
            Assert.Equal("31 32 33 34 35 0D", Hex.FormatHexString(hex, " "));
            // Null and empty input both give an empty array rather than an exception.
            Assert.Empty(Hex.DecodeHexString(null));
            Assert.Empty(Hex.DecodeHexString(""));
            Assert.Equal("", Hex.FormatHexString(null, " "));
        }

        [Fact]
        public void TraceListenerRollsIntoPieces()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string file = Path.Combine(dir, "Test.log");
                TextLogWriterTraceListener listener = new TextLogWriterTraceListener(file, "test");
                // Each written line is a 24-character timestamp prefix plus 28 characters of text
                // and a newline, about 53 bytes, so two lines already pass 100 bytes and each
                // piece holds a single line.
                listener.MaxFileSize = 100;
                listener.PiecesCount = 3;
                listener.TraceOutputOptions = TraceOptions.DateTime;

                for (int i = 0; i < 12; i++)
                    listener.WriteLine(String.Format("line {0:00} {1}", i, new string('x', 20)));

                // After 12 writes only three files are left, the current one and two older pieces,
                // so any earlier output has been dropped.
                Assert.Equal(new[] { "Test.log", "Test.log.1", "Test.log.2" },
                    Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
                foreach (string piece in Directory.GetFiles(dir))
                    Assert.True(new FileInfo(piece).Length <= 100);
                string current = File.ReadAllText(file);
                Assert.Contains("line 11", current);
                // TraceOptions.DateTime puts a millisecond timestamp at the very start of each
                // line.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} line", current);
                // The oldest piece that is kept no longer holds the first line, which shows that
                // rolling discards old output instead of growing without limit.
                Assert.DoesNotContain("line 00", File.ReadAllText(file + ".2"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
