// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary): a shortcut is saved
// as a plain text file at its path, one "Name=value" line per property.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink) => new Shortcut { FullName = pathLink };

        private class Shortcut : IWshShortcut
        {
            public string FullName { get; set; }
            public string TargetPath { get; set; }
            public string Arguments { get; set; }
            public string Description { get; set; }
            public string WorkingDirectory { get; set; }
            public string IconLocation { get; set; }

            public void Save() => File.WriteAllLines(FullName, new[] {
                "TargetPath=" + TargetPath, "Arguments=" + Arguments, "Description=" + Description,
                "WorkingDirectory=" + WorkingDirectory, "IconLocation=" + IconLocation });
        }
    }
}
