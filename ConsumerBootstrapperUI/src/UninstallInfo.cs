/*
 * One entry of the current user's uninstall registry (HKCU\Software\Microsoft\Windows\CurrentVersion\
 * Uninstall), found by its DisplayName. A ClickOnce install writes such an entry with an uninstall
 * command like "rundll32.exe dfshim.dll,ShArpMaintain App.application, Culture=neutral,
 * PublicKeyToken=0123456789abcdef, processorArchitecture=msil".
 */
using Microsoft.Win32;

namespace ConsumerBootstrapperUI
{
    class UninstallInfo
    {
        private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";

        public string UninstallString { get; private set; }
        public string ShortcutFileName { get; private set; }
        public string Version { get; private set; }

        /// <summary>
        /// The first entry whose DisplayName equals productName, or null when there is none.
        /// </summary>
        public static UninstallInfo Find(string productName)
        {
            using (var uninstall = Registry.CurrentUser.OpenSubKey(UninstallKey))
            {
                if (uninstall == null)
                    return null;

                foreach (var name in uninstall.GetSubKeyNames())
                {
                    using (var entry = uninstall.OpenSubKey(name))
                    {
                        if (entry == null || (entry.GetValue("DisplayName") as string) != productName)
                            continue;

                        return new UninstallInfo
                        {
                            UninstallString = entry.GetValue("UninstallString") as string ?? string.Empty,
                            ShortcutFileName = entry.GetValue("ShortcutFileName") as string,
                            Version = entry.GetValue("DisplayVersion") as string,
                        };
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The value of PublicKeyToken= in the uninstall command, up to the next comma, or null when
        /// the command names none.
        /// </summary>
        public string GetPublicKeyToken()
        {
            const string tokenName = "PublicKeyToken=";
            int start = UninstallString.IndexOf(tokenName);
            if (start < 0)
                return null;

            start += tokenName.Length;
            int end = UninstallString.IndexOf(',', start);
            return (end < 0 ? UninstallString.Substring(start) : UninstallString.Substring(start, end - start)).Trim();
        }
    }
}
