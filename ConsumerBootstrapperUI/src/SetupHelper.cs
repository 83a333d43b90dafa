/*
 * Static helper for the setup screen. It checks the OS major version, the .NET Framework release
 * value and free disk space, reads and writes per-user registry values under the product key,
 * reads and edits Cynodor.exe .config files, finds an earlier ClickOnce install, and creates or
 * removes shortcuts. CheckDiskSpace assigns ProductName from the bundle's package list, and
 * CheckProductName derives ProductRegistryKey from it, so the registry, shortcut and ClickOnce
 * methods depend on both having run first. CheckClickOnce calls GetUserConfigSettings, which fills
 * the shared clickOnceSettings dictionary and m_orgToken; SetUserConfigSettings later copies a
 * fixed subset of that dictionary into another config file. Most methods catch exceptions, log
 * them through Engine and return null, an empty string or false instead of throwing.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace ConsumerBootstrapperUI
{
    class SetupHelper
    {
        /// <summary>
        /// Most methods log through this, so it must be assigned before they are called.
        /// </summary>
        public static Engine Engine { get; internal set; }
        /// <summary>
        /// Assigned in CheckDiskSpace from the package DisplayName. It names the registry key, the
        /// shortcut files, the Start menu folder and the entry looked up by UninstallInfo.Find.
        /// </summary>
        public static string ProductName { get; internal set; }
        /// <summary>
        /// Set by CheckProductName to a path under HKEY_CURRENT_USER built from ProductName; the
        /// per-user registry methods open or create keys relative to it.
        /// </summary>
        public static string ProductRegistryKey { get; internal set; }

        /// <summary>
        /// Holds the token captured by GetUserConfigSettings. It is null before any call, and an
        /// empty string when that call reached its settings loop but found no OrganizationToken
        /// setting.
        /// </summary>
        public static string OrganizationToken
        {
            get { return m_orgToken; }
        }

        public static bool SetSkippedVersion(Version skippedVersion)
        {
            try
            {
                // CreateSubKey opens the AutoUpdater subkey for writing, creating it and any
                // missing parent keys first, so the write also works when nothing exists yet.
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ProductRegistryKey + @"\AutoUpdater"))
                {
                    if (key != null)
                    {
                        // Version is not a native registry type, so it is stored as its string
                        // form, for example 2.3.1.0.
                        key.SetValue("SkippedVersion", skippedVersion);
                        return true;
                    }
                    // Reached only when CreateSubKey returned null; the method then falls through
                    // to return false.
                    Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Registry key not found to set skipped Version.");
                }
            }
            catch (Exception ex)
            {
                // Permission or I/O failures end here, and the caller sees false.
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from Registry: " + ex.ToString());
            }

            return false;
        }

        public static bool SetOrganizationToken(string orgToken)
        {
            try
            {
                // Writes the token as a string value directly under the product key, creating the
                // key if needed; GetOrganizationTokenFromRegistry reads the same value back.
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ProductRegistryKey))
                {
                    if (key != null)
                    {
                        key.SetValue("OrganizationToken", orgToken);                        
                        return true;
                    }
                    Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Registry key not found to set OrganizationToken.");
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from Registry: " + ex.ToString());
            }

            return false;
        }

        public static string GetOrganizationTokenFromRegistry()
        {
            try
            {
                // Opened read-only; unlike the setters this never creates the key, so a missing
                // key yields null with an error log.
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ProductRegistryKey))
                {
                    if (key == null)
                    {
                        Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Registry key not found to get OrganizationToken. " + ProductRegistryKey);
                        return null;
                    }

                    // A missing value returns null without logging; a value of another registry
                    // type is converted with ToString.
                    var value = key.GetValue("OrganizationToken");
                    if (value != null)
                        return value.ToString();
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from Registry: " + ex.ToString());
            }

            return null;
        }

        public static void RemoveAutoUpdaterRegistryKey()
        {
            try
            {
                string subRegKey = ProductRegistryKey + @"\AutoUpdater";
                // Returns early when the subkey is absent, because DeleteSubKey throws for a
                // missing key; a key that still has subkeys also makes DeleteSubKey throw, which
                // is logged below.
                using (var autoUpdaterKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subRegKey))
                    if (autoUpdaterKey == null)
                        return;

                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(subRegKey);
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to remove AutoUpdater Key from registry: " + ex.ToString());
            }
        }

        public static string GetInstallationFolderFromRegistry()
        {
            try
            {
                // Reads INSTALLDIR from the InstallProperties subkey; a missing key or value is
                // logged at standard level, not as an error, and yields null.
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ProductRegistryKey + @"\InstallProperties"))
                {
                    if (key != null)
                    {
                        var value = key.GetValue("INSTALLDIR");
                        if (value != null)
                        {
                            return value.ToString();
                        }
                        Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: INSTALLDIR not found in registry.");
                    }
                    else
                        Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Registry key not found to get installation folder. " + ProductRegistryKey);
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read installation folder from Registry: " + ex.ToString());
            }

            return null;
        }

        public static string GetOrgTokenFromAppData()
        {
            try
            {
                // Builds LocalApplicationData\<vendor folder>\<ProductName>\Cynodor.exe and reads
                // OrganizationToken from the Cynodor.exe.config beside it; the exe itself must exist
                // even though only its config is read.
                string appFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Example Vendor\\" + ProductName + "\\Cynodor.exe");
                if (!File.Exists(appFile))
                {
                    Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Application not found in local user folder."+ appFile);
                    return null;
                }

                return GetUserConfigSetting(appFile, "OrganizationToken");
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read orgtoken from config file: " + ex.ToString());
            }

            return null;
        }

        public static Version GetInstalledVersion(string exePathAndName)
        {
            try
            {
                if (!File.Exists(exePathAndName))
                {
                    return null;
                }

                FileVersionInfo info = FileVersionInfo.GetVersionInfo(exePathAndName);
                Engine.Log(LogLevel.Standard, "File: " + info.FileDescription + " Version: " + info.FileVersion);
                return new Version(info.FileVersion);
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while getting installed version: " + ex.ToString());
            }

            return null;
        }

        public static bool GetUserConfigSettings(string exePath)
        {
            try
            {
                // The file is opened as a mapped exe configuration rather than this process's own
                // config, so any Cynodor.exe.config path can be read.
                string configFile = exePath + ".config";

                if (!File.Exists(configFile))
                {
                    return false;
                }

                System.Configuration.ExeConfigurationFileMap fileMap = new System.Configuration.ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = configFile;
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, System.Configuration.ConfigurationUserLevel.None);

                System.Configuration.ConfigurationSectionGroup sectionGroup = config.SectionGroups["applicationSettings"];
                if (sectionGroup == null)
                {
                    return false;
                }

                // Settings must sit in the applicationSettings group under a section named
                // CynoDor.Settings; the cast yields null for any other section type, and each missing
                // step returns false.
                System.Configuration.ClientSettingsSection settingsSection = sectionGroup.Sections["CynoDor.Settings"] as System.Configuration.ClientSettingsSection;
                if (settingsSection == null)
                {
                    return false;
                }

                // Replaces the shared dictionary and resets the token before reading, so values
                // from an earlier call never mix with this file's settings.
                clickOnceSettings = new System.Collections.Generic.Dictionary<string, string>();
                m_orgToken = "";
                foreach (System.Configuration.SettingElement setting in settingsSection.Settings) 
                {
                    if (setting != null)
                    {
                        // The token is masked in the verbose log, while every other setting is
                        // logged in clear text.
                        string loggedValue = setting.Name == "OrganizationToken" ? "***" : setting.Value.ValueXml.InnerText;
                        Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: GetUserConfigSettings: "+ setting.Name + " : " + loggedValue);
                        // Add throws on a repeated setting name; the exception is caught below and
                        // the call returns false with the dictionary partly filled.
                        clickOnceSettings.Add(setting.Name, setting.Value.ValueXml.InnerText);
                        if(setting.Name== "OrganizationToken") m_orgToken = setting.Value.ValueXml.InnerText;
                    }
                }
                // True even when OrganizationToken was absent; CheckClickOnce tests m_orgToken
                // separately for that case.
                return true;
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from config file: " + ex.ToString());
            }

            return false;
        }

        public static string GetUserConfigSetting(string exePath, string settingName)
        {
            try
            {
                string configFile = exePath + ".config";

                if (!File.Exists(configFile))
                {
                    return null;
                }

                System.Configuration.ExeConfigurationFileMap fileMap = new System.Configuration.ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = configFile;
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fileMap, System.Configuration.ConfigurationUserLevel.None);

                System.Configuration.ConfigurationSectionGroup sectionGroup = config.SectionGroups["applicationSettings"];
                if (sectionGroup == null)
                {
                    return null;
                }

                System.Configuration.ClientSettingsSection settingsSection = sectionGroup.Sections["CynoDor.Settings"] as System.Configuration.ClientSettingsSection;
                if (settingsSection == null)
                {
                    return null;
                }

                // Takes the first setting whose name matches exactly and case-sensitively, and
                // returns the inner text of its value XML; a missing file, group, section or
                // setting gives null.
                System.Configuration.SettingElement element = null;
                foreach (System.Configuration.SettingElement setting in settingsSection.Settings)
                {
                    if (setting.Name == settingName)
                    {
                        element = setting;
                        break;
                    }
                }
                if (element == null)
                {
                    return null;
                }

                return element.Value.ValueXml.InnerText;
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from config file: " + ex.ToString());
            }

            return null;
        }


        public static bool SetUserConfigSetting(string exePath, string settingName, string value)
        {
            try
            {
                string configFile = exePath + ".config";

                if (!File.Exists(configFile))
                {
                    return false;
                }

                // Edits the raw XML instead of going through the configuration API, so only the
                // value text of one setting changes before the whole document is saved over the
                // file.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                doc.Load(configFile); // open config file.
                System.Xml.XmlNode node = doc.SelectSingleNode("//CynoDor.Settings"); // select CynoDor.Settings node.
                if (node == null)
                {
                    return false;
                }
                System.Xml.XmlElement element = (System.Xml.XmlElement)node.SelectSingleNode("//setting[@name='" + settingName + "']"); // locate node with setting name.
                if (element == null)
                {
                    return false;
                }
                // XmlDocument drops insignificant whitespace by default, so FirstChild is the
                // setting's first real child. It must be a value element, or false is returned and
                // the file is left unchanged.
                System.Xml.XmlNode childNode = element.FirstChild; // Get value node.
                if (childNode == null) return false;
                if ( childNode.Name != "value") return false;
                childNode.InnerText = value;
                doc.Save(configFile); // Save config file.

                Engine.Log(LogLevel.Verbose, string.Format("ConsumerBootstrapper: Changed {0} to {1}", settingName, value));
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from config file: " + ex.ToString());
                return false;                
            }

            // True only after the file was saved; each earlier exit returns false without writing.
            return true;
        }

        public static bool SetUserConfigSettings(string exePath)
        {
            try
            {
                string configFile = exePath + ".config";

                if (!File.Exists(configFile))
                {
                    return false;
                }

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

                doc.Load(configFile); // open config file.
                System.Xml.XmlNode node = doc.SelectSingleNode("//CynoDor.Settings"); // select CynoDor.Settings node.
                if (node == null)
                {
                    return false;
                }
                // Only these six names are copied from the ClickOnce settings; the token and every
                // other setting keep the values already in the target file.
                System.Collections.Generic.List<string> settingList = new System.Collections.Generic.List<string> { "DefaultTheme", "BasicTextControls", "AutoLogOffTimeout", "EnableTaskbarIconFlash", "EnableAdviceBubbleCount", "LaunchIEWithDMA" };
                // clickOnceSettings is filled by GetUserConfigSettings; if that never ran, the
                // dictionary is null, the loop throws, and the catch returns false without saving.
                foreach (var setting in clickOnceSettings)
                {
                    if (!settingList.Contains(setting.Key))
                        continue;

                    // A setting absent from the target file is skipped. One that is present but
                    // has no leading value element aborts the whole copy before Save, so either
                    // every matching name is updated or the file is left as it was.
                    System.Xml.XmlElement element = (System.Xml.XmlElement)node.SelectSingleNode("//setting[@name='" + setting.Key + "']"); // locate node with element/setting name.
                    if (element == null)
                    {
                        continue;
                    }
                    System.Xml.XmlNode childNode = element.FirstChild; // Get value node.
                    if (childNode == null) return false;
                    if (childNode.Name != "value") return false;
                    childNode.InnerText = setting.Value;

                    Engine.Log(LogLevel.Verbose, string.Format("ConsumerBootstrapper: Changed {0} to {1}", setting.Key, setting.Value));
                }
                // Saved once after the loop, even when no setting matched.
                doc.Save(configFile); // Save config file.
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception occurred while trying to read from config file: " + ex.ToString());
                return false;
            }

            return true;
        }


        public static bool CheckPlatform()
        {
            Engine.Log(LogLevel.Standard,  string.Format("ConsumerBootstrapper: Platform: {0} , Version: {1}.", Environment.OSVersion.Platform.ToString(), Environment.OSVersion.Version.ToString()));
            if (Environment.OSVersion.Version.Major == 10) return true; // Windows 10 (any version).

            // Every major version other than 10, higher or lower, ends here.
            Engine.Log(LogLevel.Error,  "ConsumerBootstrapper: This software requires Operating System Windows 10.");

            return false;
        }

        /// <summary>
        /// Path of the .NET Framework 4.x full-profile setup key, read from the 32-bit view of
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        private const string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
        public static bool IsNETFrameworkInstalled()
        {
            // There is no try block, so a registry access failure, or a Release value that cannot
            // be unboxed to int, propagates to the caller.
            using (var ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32)
                .OpenSubKey(subkey))
            {

                // A missing key, a missing Release value and a release below the 4.7.2 threshold
                // all reach the same error log and return false.
                if (ndpKey != null)
                {
                    object releaseKey = ndpKey.GetValue("Release");
                    if (releaseKey != null)
                    {
                        int nValue = (int)releaseKey;
                        string sRetVersion = "";
                        if (CheckFor472PlusVersion(nValue, out sRetVersion))
                        {
                            Engine.Log(LogLevel.Verbose, string.Format("ConsumerBootstrapper: .NET Framework Version {0} is installed.", sRetVersion));
                            return true;
                        }
                    }
                }

                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: .NET Framework Version 4.7.2 or later is not detected.");
                return false;
            }
        }

        /// <summary>
        /// Thresholds are tested from highest to lowest, and the first one the value reaches wins,
        /// so only values at or above the 4.7.2 threshold return true. For example, 461814 is below
        /// 528040 but reaches 461808, giving "4.7.2" and true, while 461310 gives "4.7.1" and
        /// false.
        /// </summary>
        private static bool CheckFor472PlusVersion(int releaseKey, out string installedVersion)
        {
            if (releaseKey >= 528040)
            {
                installedVersion = "4.8 or later";
                return true;
            }
            if (releaseKey >= 461808)
            {
                installedVersion = "4.7.2";
                return true;
            }
            if (releaseKey >= 461308)
            {
                installedVersion = "4.7.1";
                return false;
            }
            if (releaseKey >= 460798)
            {
                installedVersion = "4.7";
                return false;
            }
            if (releaseKey >= 394802)
            {
                installedVersion = "4.6.2";
                return false;
            }
            if (releaseKey >= 394254)
            {
                installedVersion = "4.6.1";
                return false;
            }
            if (releaseKey >= 393295)
            {
                installedVersion = "4.6";
                return false;
            }
            if ((releaseKey >= 379893))
            {
                installedVersion = "4.5.2";
                return false;
            }
            if ((releaseKey >= 378675))
            {
                installedVersion = "4.5.1";
                return false;
            }
            if ((releaseKey >= 378389))
            {
                installedVersion = "4.5";
                return false;
            }
            installedVersion = "No 4.5 or later version detected";
            return false;
        }

        public static string CheckBootstrapperConfig()
        {
            try
            {
                // Looks in the process's current directory, which need not be this assembly's
                // folder.
                string configFile = Path.Combine(Directory.GetCurrentDirectory(), "organizationtoken.config");
                if (!File.Exists(configFile)) return "";

                using (StreamReader streamReader = new StreamReader(configFile))
                {
                    // Only the first line is read. A missing file, an empty first line or an
                    // exception all give an empty string rather than null, unlike the registry and
                    // config getters.
                    string val = streamReader.ReadLine();
                    if(!string.IsNullOrEmpty(val))
                        return val;
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception in CheckBootstrapperConfig: " + ex.ToString());
            }

            return "";
        }

        public static string CheckClipboardForToken()
        {
            // Returns the whole clipboard text unchecked, so the caller must validate it as a
            // token; the WPF Clipboard calls need an STA thread, and any exception from them is
            // not caught here.
            if (System.Windows.Clipboard.ContainsText(TextDataFormat.Text))
            {
                return System.Windows.Clipboard.GetText(TextDataFormat.Text);
            }
            return "";
        }

        /// <summary>
        /// Uninstall entry found by the last CheckClickOnce call; it supplies the public key token,
        /// shortcut name and version used there.
        /// </summary>
        static UninstallInfo m_clickOnceInfo;
        /// <summary>
        /// Every setting name and value from the ClickOnce Cynodor.exe.config, filled by
        /// GetUserConfigSettings and consumed by SetUserConfigSettings.
        /// </summary>
        static System.Collections.Generic.Dictionary<string, string> clickOnceSettings;
        /// <summary>
        /// Token from the same config, exposed through OrganizationToken and copied to
        /// CheckClickOnce's ref argument on success.
        /// </summary>
        static string m_orgToken;
        public static bool CheckClickOnce(ref string orgToken)
        {
            try
            {
                // No uninstall entry, or an entry whose uninstall command does not start with the
                // dfshim.dll launcher, counts as no ClickOnce install and returns false.
                m_clickOnceInfo = UninstallInfo.Find(ProductName);
                if (m_clickOnceInfo != null)
                {
                    if (m_clickOnceInfo.UninstallString.StartsWith(@"rundll32.exe dfshim.dll"))
                    {
                        // Folders are matched by the entry's public key token; a missing Apps\2.0
                        // folder throws inside DescendIntoSubfolders and lands in the catch below,
                        // also returning false.
                        var clickOnceFolder = FindClickOnceFolder(m_clickOnceInfo.GetPublicKeyToken());
                        if (clickOnceFolder == null || clickOnceFolder.Count == 0)
                        {
                            Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Found ClickOnce installation: " + m_clickOnceInfo.ShortcutFileName + " Version: " + m_clickOnceInfo.Version + " in registry but not on disk.");
                            return false;
                        }

                        foreach (var folder in clickOnceFolder)
                        {
                            Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Found ClickOnce: " + m_clickOnceInfo.ShortcutFileName + " Version: " + m_clickOnceInfo.Version + " at " + folder);

                            // Folders without content\cynodor.exe.config are skipped; the first folder
                            // that has one decides the result, since each branch after this check
                            // returns.
                            string clickOnceExe = Path.Combine(folder, "content\\cynodor.exe");
                            if (!File.Exists(clickOnceExe + ".config"))
                                continue;

                            if (!GetUserConfigSettings(clickOnceExe))
                            {
                                Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: Error retrieving settings from ClickOnce config file: " + clickOnceExe);
                                return false;
                            }

                            if (string.IsNullOrEmpty(m_orgToken))
                            {
                                Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: Error retrieving OrganizationToken from ClickOnce config file: " + clickOnceExe);
                                return false;
                            }

                            // orgToken is written only on success; every false path leaves the
                            // caller's value untouched.
                            orgToken = m_orgToken;
                            Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: Found ClickOnce OrganizationToken.");
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception in finding ClickOnce: " + ex.ToString());
            }
            return false;
        }

        private static System.Collections.Generic.List<string> FindClickOnceFolder(string publicKey)
        {
            return DescendIntoSubfolders(GetApps20Folder(), publicKey);
        } 

        private static string GetApps20Folder()
        {
            // LocalApplicationData\Apps\2.0 is the per-user ClickOnce store searched by
            // DescendIntoSubfolders.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Apps\\2.0");
        }

        private static System.Collections.Generic.List<string> DescendIntoSubfolders(string baseFolder, string publicKey)
        {
            // Throws rather than returning an empty list when the base folder is missing, so
            // callers must catch it, as CheckClickOnce does.
            if (!Directory.Exists(baseFolder)) throw new ArgumentException("Could not find ClickOnce folder.");

            var found = new System.Collections.Generic.List<string>();
            // Walks exactly three levels. The first two keep only folders whose names are 12
            // characters long, and the third collects every folder whose name contains the key, so
            // more than one folder can match.
            foreach (var subFolderA in Directory.GetDirectories(baseFolder))
            {
                if ((Path.GetFileName(subFolderA) ?? string.Empty).Length == 12)
                {
                    foreach (var subFolderB in Directory.GetDirectories(subFolderA))
                    {
                        if ((Path.GetFileName(subFolderB) ?? string.Empty).Length == 12)
                        {
                            foreach (var subFolderC in Directory.GetDirectories(subFolderB))
                            {
                                // The match is a case-sensitive substring test on the folder name.
                                if (Path.GetFileName(subFolderC).Contains(publicKey))
                                    found.Add(subFolderC);
                            }
                        }
                    }
                }
            }

            return found;
        }

        // Create a shortcut on Desktop and StartMenu.Programs
        public static void CreateShortcut(string pathToExe, bool bProgramMenu = true, bool bDesktop= true)
        {
            try
            {
                // Nothing is created unless the target exe exists; both checks return without
                // logging.
                if (string.IsNullOrEmpty(pathToExe))
                    return;

                if (!File.Exists(pathToExe))
                    return;

                if (bProgramMenu)
                {
                    string appStartmenu = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                    // The Start menu entry is Programs\<ProductName>\<ProductName>.lnk in the
                    // current user's Start menu, and the folder is created if absent.
                    string appStartmenuFolder = Path.Combine(appStartmenu, "Programs", ProductName);
                    if (!Directory.Exists(appStartmenuFolder))
                        Directory.CreateDirectory(appStartmenuFolder);
                    string appShortcutInStartmenu = Path.Combine(appStartmenuFolder, ProductName + ".lnk");

                    // Each shortcut is written through the Windows Script Host COM object; Save
                    // writes the .lnk file to disk.
                    var shell = new IWshRuntimeLibrary.WshShell();
                    var appShortcutToProgramMenu = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(appShortcutInStartmenu);
                    appShortcutToProgramMenu.Description = ProductName;
                    appShortcutToProgramMenu.TargetPath = pathToExe;
                    appShortcutToProgramMenu.Save();
                }

                if (bDesktop)
                {
                    string appDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // A missing desktop folder only stops the desktop shortcut; the Start menu
                    // shortcut made above stays.
                    if (!Directory.Exists(appDesktop))
                    {
                        Engine.Log(LogLevel.Error, "ConsumerBootstrapper: CreateShortcut: Desktop folder not found: " + appDesktop);                        
                        return;
                    }

                    string appShortcutToDesktop = Path.Combine(appDesktop, ProductName + ".lnk");
                    var shell = new IWshRuntimeLibrary.WshShell();
                    var appShortcutToDesktopMenu = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(appShortcutToDesktop);
                    appShortcutToDesktopMenu.Description = ProductName;
                    appShortcutToDesktopMenu.TargetPath = pathToExe;
                    appShortcutToDesktopMenu.Save();
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception in creating Desktop and StartMenu shortcuts: " + ex.ToString());
            }
        }

        public static void RemoveShortcut(string pathToExe, bool bProgramMenu = true, bool bDesktop = true)
        {
            try
            {
                // pathToExe is only checked for null or empty; shortcuts are located by
                // ProductName, so they are removed even if the exe is already gone.
                if (string.IsNullOrEmpty(pathToExe))
                    return;

                if (bProgramMenu)
                {
                    string appStartmenu = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                    string appStartmenuFolder = Path.Combine(appStartmenu, @"Programs\" + ProductName);
                    if (!Directory.Exists(appStartmenuFolder))
                    {
                        Engine.Log(LogLevel.Error, "ConsumerBootstrapper: RemoveShortcut: Program menu folder not found: " + appStartmenuFolder);
                    }
                    else
                    {
                        string appShortcutInStartmenu = Path.Combine(appStartmenuFolder, ProductName + ".lnk");
                        if (File.Exists(appShortcutInStartmenu))
                        {
                            try
                            {
                                File.Delete(appShortcutInStartmenu);
                                // The folder is deleted after its shortcut and only
                                // non-recursively, so a folder still holding other files throws;
                                // the inner catch logs that, so the desktop step still runs.
                                Directory.Delete(appStartmenuFolder);
                            }
                            catch (Exception ex)
                            {
                                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception in deleting StartMenu shortcut: " + ex.ToString());
                            }
                        }
                    }
                }

                if (bDesktop)
                {
                    string appDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (!Directory.Exists(appDesktop))
                    {
                        Engine.Log(LogLevel.Error, "ConsumerBootstrapper: RemoveShortcut: Desktop folder not found: " + appDesktop);
                        return;
                    }

                    string appShortcutToDesktop = Path.Combine(appDesktop, ProductName + ".lnk");
                    // A missing desktop shortcut is logged as an error but stops nothing else,
                    // because this is the last step.
                    if (!File.Exists(appShortcutToDesktop))
                    {
                        Engine.Log(LogLevel.Error, "ConsumerBootstrapper: RemoveShortcut: Shortcut not found: " + appShortcutToDesktop);
                        return;
                    }

                    File.Delete(appShortcutToDesktop);
                }
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception in removing Desktop and StartMenu shortcut: " + ex.ToString());
            }
        }

        public static bool CheckDiskSpace()
        {
            try
            {
                long requiredDiskSpace = 0;
                // A missing or malformed BootstrapperApplicationData.xml throws here, and the
                // catch returns false with ProductName unchanged.
                var info = BundleInfoLoader.Load();

                // Sizes are summed into a long; for example, packages of 50,000,000 and 20,000,000
                // need 70,000,000. The loop also sets ProductName, so it ends as the DisplayName
                // of the last package listed.
                foreach (var package in info.Packages)
                {
                    requiredDiskSpace += package.InstalledSize;
                    ProductName = package.DisplayName;
                }

                var rootPath = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
                if (string.IsNullOrEmpty(rootPath))
                {
                    Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: Error in accessing root drive of localappdata folder.");
                    return false;
                }

                // Free space is checked on the drive that holds LocalApplicationData; a root such
                // as C:\ is trimmed to C: before building DriveInfo.
                var driveInfo = new DriveInfo(rootPath.TrimEnd('\\'));
                if (driveInfo == null)
                {
                    Engine.Log(LogLevel.Verbose, "ConsumerBootstrapper: Error in accessing root drive.");
                    return false;
                }

                Engine.Log(LogLevel.Standard, "ConsumerBootstrapper: Available diskspace: " + driveInfo.AvailableFreeSpace.ToString() + ", Diskspace needed: " + requiredDiskSpace.ToString());
                // Equal free space passes and only strictly less fails; for example, 60,000,000
                // free against 70,000,000 needed returns false.
                if (driveInfo.AvailableFreeSpace < requiredDiskSpace)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Engine.Log(LogLevel.Error, "ConsumerBootstrapper: Exception in checking diskspace: " + ex.ToString());
            }

            return false;
        }

        public static bool CheckProductName()
        {
            // An empty or unset ProductName returns false and leaves ProductRegistryKey as it was.
            if (string.IsNullOrEmpty(ProductName))
            {
                Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Error, "ConsumerBootstrapper: ProductName is missing from BootstrapperApplicationData.xml");
                return false;
            }

            Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Error, "ConsumerBootstrapper: ProductName is " + ProductName);
            // Must run after ProductName is set and before any method that builds registry paths
            // from ProductRegistryKey.
            ProductRegistryKey = @"Software\Example Vendor\" + ProductName;
            return true;
        }
    }
}
