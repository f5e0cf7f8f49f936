/*
 * Checks two static properties of Global: install information read from the product's registry
 * key, and a time format that follows the current culture. Test parallelization is turned off for
 * the whole assembly because tests in these classes write the same registry key and share one
 * local database, so they must run one at a time.
 */
using System.Globalization;
using System.Threading;
using GlobalLibrary;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EIOBoardPunch.Tests
{
    public class GlobalLibraryTests
    {
        const string Key = @"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch";

        [Fact]
        public void InstallInfoComesFromTheProductKey()
        {
            // Inside this block both values start empty, as the first three asserts require, and
            // leaving the block puts them back.
            using (new RegistryValues(Key, "Version", "TARGETDIR"))
            {
                Assert.Equal("", Global.Version);
                Assert.Equal("", Global.ApplicationTargetDir);
                Assert.False(Global.IsInstalled);

                Registry.SetValue(Key, "Version", "2.1.0");
                Registry.SetValue(Key, "TARGETDIR", "/opt/ebpunch");

                Assert.Equal("2.1.0", Global.Version);
                Assert.Equal("/opt/ebpunch", Global.ApplicationTargetDir);
                Assert.True(Global.IsInstalled);
            }
        }

        [Fact]
        public void TimeFormatDropsTheSeconds()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The two cultures differ in clock style, so the asserts show the format tracks
                // the thread culture: 12-hour with AM/PM for en-US and 24-hour for de-DE, both
                // without seconds.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("h:mm tt", Global.TimeEBFormat);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("HH:mm", Global.TimeEBFormat);
            }
            finally
            {
                // Restored in finally so that a failed assert cannot leave later tests on this
                // thread running under de-DE.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }
    }
}
