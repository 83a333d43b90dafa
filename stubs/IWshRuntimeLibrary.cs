/*
 * Stand-in for the Windows Script Host object model (COM library IWshRuntimeLibrary, wshom.ocx),
 * which is part of Windows and does not run here. It holds only what SetupHelper calls: WshShell
 * creates a shortcut object for a path, SetupHelper sets its description and target, and Save
 * writes the shortcut file at that path. The file is plain text (target and description lines),
 * not the binary .lnk format that Windows writes.
 */
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string fullName;

            public WshShortcut(string pathLink)
            {
                fullName = pathLink;
            }

            public string Description { get; set; }
            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllLines(fullName, new[] { "TargetPath=" + TargetPath, "Description=" + Description });
            }
        }
    }
}
