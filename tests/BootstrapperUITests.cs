/*
 * Drives the static setup helper against real files and the current user's registry. Each test
 * gets a fresh temporary folder, writes application config files or bundle data XML, calls
 * SetupHelper, and checks both its return values and the static properties it leaves behind. The
 * constructor gives SetupHelper an engine before any call, and Dispose deletes the folder
 * afterwards. Several tests set ProductName first, because the lookups they then make depend on
 * it.
 */
namespace CynoDor.Tests
{
    using System;
    using System.IO;
    using ConsumerBootstrapperUI;
    using CynoDor.Stubs;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
    using Microsoft.Win32;
    using Xunit;

    // SetupHelper keeps its state in static members, so these tests run one after another.
    public class BootstrapperUITests : IDisposable
    {
        private const string Token = "abcd1234-ab12-cd34-ef56-0123456789ab";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public BootstrapperUITests()
        {
            // Burn hands its engine and command line to the factory, which creates the class the configuration names.
            var command = new Command();
            // The factory's result is cast to BootstrapperApplication only to reach its Engine,
            // which SetupHelper must hold before any test calls it.
            var bootstrapper = (BootstrapperApplication)new BootstrapperApplicationFactory().Create(new BurnEngine(), ref command);
            SetupHelper.Engine = bootstrapper.Engine;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string WriteConfig(string exePath, string token, string theme)
        {
            // The config sits at the executable path plus .config, the file name .NET looks for;
            // only token and theme vary, and the executable itself is not created here.
            File.WriteAllText(exePath + ".config",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                "<sectionGroup name=\"applicationSettings\" type=\"System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\">" +
                "<section name=\"CynoDor.Settings\" type=\"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" />" +
                "</sectionGroup></configSections><applicationSettings><CynoDor.Settings>" +
                "<setting name=\"OrganizationToken\" serializeAs=\"String\"><value>" + token + "</value></setting>" +
                "<setting name=\"DefaultTheme\" serializeAs=\"String\"><value>" + theme + "</value></setting>" +
                "</CynoDor.Settings></applicationSettings></configuration>");
            return exePath;
        }

        private static void WriteBundleData(params string[] packages)
        {
            // The bundle data goes beside the assembly that holds SetupHelper, where the disk
            // space checks in these tests pick it up, so each call replaces what the previous call
            // wrote.
            string dataPath = Path.Combine(Path.GetDirectoryName(typeof(SetupHelper).Assembly.Location), "BootstrapperApplicationData.xml");
            File.WriteAllText(dataPath, "<BootstrapperApplicationData xmlns=\"http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData\">" + string.Concat(packages) + "</BootstrapperApplicationData>");
        }

        [Fact]
        public void ChangedTokenIsWrittenToTheConfigAndReadBack()
        {
            string exe = WriteConfig(Path.Combine(folder, "cynodor.exe"), "old", "Light");

            // The existing OrganizationToken value changes from old to the constant, and the read
            // that follows loads it into the static property.
            Assert.True(SetupHelper.SetUserConfigSetting(exe, "OrganizationToken", Token));
            Assert.True(SetupHelper.GetUserConfigSettings(exe));
            Assert.Equal(Token, SetupHelper.OrganizationToken);
            // A setting name absent from the file makes the update report false, and an executable
            // with no config file makes the read report false.
            Assert.False(SetupHelper.SetUserConfigSetting(exe, "Missing", Token));
            Assert.False(SetupHelper.GetUserConfigSettings(Path.Combine(folder, "none.exe")));
        }

        [Fact]
        public void DiskSpaceCheckSumsThePackagesAndTakesTheProductNameFromTheBundleData()
        {
            WriteBundleData("<WixPackageProperties Package=\"Runtime\" DisplayName=\"Runtime\" InstalledSize=\"1000\" />",
                            "<WixPackageProperties Package=\"DMOConsumerPackage\" DisplayName=\"CynoDor Test\" InstalledSize=\"2000\" />");
            // Of the two packages, only the one with Package id DMOConsumerPackage supplies the
            // product name, and the registry key is then built from that name.
            Assert.True(SetupHelper.CheckDiskSpace());
            Assert.Equal("CynoDor Test", SetupHelper.ProductName);
            Assert.True(SetupHelper.CheckProductName());
            Assert.Equal(@"Software\Example Vendor\CynoDor Test", SetupHelper.ProductRegistryKey);

            // A size that is not a number fails the check, and the assertion after it expects the
            // name from the previous bundle data to survive the failed call.
            WriteBundleData("<WixPackageProperties Package=\"DMOConsumerPackage\" DisplayName=\"Other\" InstalledSize=\"large\" />");
            Assert.False(SetupHelper.CheckDiskSpace());
            Assert.Equal("CynoDor Test", SetupHelper.ProductName);

            // A package of more than 2 GB still loads; whether it fits depends on this disk.
            WriteBundleData("<WixPackageProperties Package=\"DMOConsumerPackage\" DisplayName=\"CynoDor Large\" InstalledSize=\"3000000000\" />");
            SetupHelper.CheckDiskSpace();
            // Unlike the failed parse, this call updates the name, so 3000000000, past the int
            // limit of 2147483647, is read without error.
            Assert.Equal("CynoDor Large", SetupHelper.ProductName);
        }

        [Fact]
        public void ClickOnceTokenIsFoundThroughTheUninstallEntryAndItsSettingsAreTakenOver()
        {
            // The lookup is expected to match this name against the DisplayName of the uninstall
            // entry written below.
            SetupHelper.ProductName = "CynoDor ClickOnce";
            string orgToken = "unchanged";
            string apps = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Apps\\2.0");
            // The last folder name carries the same public key token as the UninstallString set
            // below.
            string install = Path.Combine(apps, "ABCDEFGH.IJK", "LMNOPQRS.TUV", "cyno..tion_0123456789abcdef_0001.0000_1a2b3c4d5e6f7a8b");
            Directory.CreateDirectory(install);
            // These values go into the real current-user registry, so the finally block deletes
            // the key whatever the assertions do.
            using (var entry = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\cynodor-clickonce"))
            {
                entry.SetValue("DisplayName", "CynoDor ClickOnce");
                entry.SetValue("UninstallString", "rundll32.exe dfshim.dll,ShArpMaintain cynodor.application, Culture=neutral, PublicKeyToken=0123456789abcdef, processorArchitecture=msil");
                entry.SetValue("ShortcutFileName", "CynoDor");
                entry.SetValue("DisplayVersion", "1.0.0.0");
            }
            try
            {
                // Registered but not on disk yet: no token.
                Assert.False(SetupHelper.CheckClickOnce(ref orgToken));
                Assert.Equal("unchanged", orgToken);

                Directory.CreateDirectory(Path.Combine(install, "content"));
                // Once the installed executable's config exists under content, the same lookup
                // succeeds and returns its token through the ref argument.
                WriteConfig(Path.Combine(install, "content\\cynodor.exe"), Token, "Dark");
                Assert.True(SetupHelper.CheckClickOnce(ref orgToken));
                Assert.Equal(Token, orgToken);

                // The new install keeps its own token and takes the listed settings.
                string exe = WriteConfig(Path.Combine(folder, "cynodor.exe"), "own", "Light");
                // The other installation's settings are copied in, but the token is not among
                // them: OrganizationToken stays own while the theme becomes Dark.
                Assert.True(SetupHelper.SetUserConfigSettings(exe));
                Assert.True(SetupHelper.GetUserConfigSettings(exe));
                Assert.Equal("own", SetupHelper.OrganizationToken);
                Assert.Contains("<value>Dark</value>", File.ReadAllText(exe + ".config"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\cynodor-clickonce");
                Directory.Delete(apps, true);
            }
        }

        [Fact]
        public void DesktopShortcutIsCreatedForAnExistingExeAndRemoved()
        {
            SetupHelper.ProductName = "CynoDor Shortcut";
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Directory.CreateDirectory(desktop);
            string shortcut = Path.Combine(desktop, "CynoDor Shortcut.lnk");
            string exe = Path.Combine(folder, "cynodor.exe");

            // With no file at the executable path yet, no shortcut is written.
            SetupHelper.CreateShortcut(exe, false, true);
            Assert.False(File.Exists(shortcut));

            // An empty file is enough, since only the path's existence matters to the next call.
            File.WriteAllText(exe, "");
            SetupHelper.CreateShortcut(exe, false, true);
            // The shortcut's Save writes plain TargetPath= and Description= lines, so the target
            // is checked by reading lines.
            Assert.Contains("TargetPath=" + exe, File.ReadAllLines(shortcut));

            SetupHelper.RemoveShortcut(exe, false, true);
            Assert.False(File.Exists(shortcut));
        }

        [Fact]
        public void LocalizerReturnsTheEnglishTextOfAKnownKey()
        {
            // The title text holds a placeholder that string.Format fills with the name; an
            // unknown key yields null rather than an exception.
            Assert.Equal("CynoDor Setup", string.Format(Localizer.GetInstance().GetLocalizedString("localized_string_title"), "CynoDor"));
            Assert.Null(Localizer.GetInstance().GetLocalizedString("no_such_key"));
        }
    }
}
