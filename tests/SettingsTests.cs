/*
 * Checks that DASetting persists its properties in a local-machine registry key, with each
 * property read back by a fresh DASetting instance. RegistryValues clears the listed values first,
 * so the defaults show, and restores them afterward.
 */
using DAEBPunch;
using Microsoft.Win32;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class SettingsTests
    {
        const string Key = @"HKEY_LOCAL_MACHINE\Software\Sytaria\EIOBoard Punch";

        [Fact]
        public void SettingsPersistInTheRegistryWithTheLoginEncrypted()
        {
            using (new RegistryValues(Key, "EBServer", "EBUserName", "EBPassword", "PurgeHistory", "Com1", "Com1Option", "FirstRun", "DoorOpenTime"))
            {
                // With the values cleared, every property falls back to its default.
                DASetting defaults = new DASetting();
                Assert.Equal("http://127.0.0.1", defaults.EBServer);
                Assert.Equal("", defaults.EBUserName);
                Assert.Equal(365, defaults.PurgeHistory);
                Assert.Equal(COMM_Option.COMM_OPT_NONE, defaults.Com1Option);
                Assert.True(defaults.FirstRun);

                // Each setter writes to the registry at once. No save call is made, yet the new
                // instance below sees the values.
                DASetting s = new DASetting();
                s.EBServer = "http://127.0.0.1:8080";
                s.EBUserName = "admin";
                s.EBPassword = "secret";
                s.PurgeHistory = 30;
                s.Com1 = "/dev/ttyUSB7";
                s.Com1Option = COMM_Option.COMM_OPT_PCPROX;
                s.FirstRun = false;

                DASetting read = new DASetting();
                Assert.Equal("http://127.0.0.1:8080", read.EBServer);
                // The web-service reference is derived from EBServer by appending
                // "/WebService/Service.asmx".
                Assert.Equal("http://127.0.0.1:8080/WebService/Service.asmx", read.EBWebServiceReference);
                Assert.Equal("admin", read.EBUserName);
                Assert.Equal("secret", read.EBPassword);
                Assert.Equal(30, read.PurgeHistory);
                Assert.Equal("/dev/ttyUSB7", read.Com1);
                Assert.Equal(COMM_Option.COMM_OPT_PCPROX, read.Com1Option);
                Assert.False(read.FirstRun);

                // The password is stored as binary. The bytes neither equal the UTF-8 text nor
                // contain it when decoded.
                byte[] raw = (byte[])Registry.GetValue(Key, "EBPassword", null);
                Assert.NotEqual(System.Text.Encoding.UTF8.GetBytes("secret"), raw);
                Assert.DoesNotContain("secret", System.Text.Encoding.UTF8.GetString(raw));
            }
        }
    }
}
