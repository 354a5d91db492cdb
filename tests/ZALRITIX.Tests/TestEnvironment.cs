using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZALRITIX.Tests
{
    /// <summary>
    /// Points the per-user data folder at a fresh temporary folder, so tests never touch the
    /// user's own settings, and gives each test a scratch folder.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "zalritix-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "local"));
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string LocalAppData()
        {
            return Path.Combine(Root, "local");
        }
    }
}
