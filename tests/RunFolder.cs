using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Reducer.Tests
{
    /// <summary>
    /// A fresh run folder holding APPS\x32 and APPS\x64, made the current directory for one test,
    /// since the program's paths are relative to it.
    /// </summary>
    public sealed class RunFolder : IDisposable
    {
        /// <summary>The repository's stand-ins (stubs/), put first on PATH so the program finds cmd.exe.</summary>
        public static readonly string Stubs;

        static RunFolder()
        {
            Stubs = StubsFolder();
            Environment.SetEnvironmentVariable("PATH", Stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        static string StubsFolder([CallerFilePath] string source = "") =>
            System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(source), "..", "stubs"));

        readonly string previous = Directory.GetCurrentDirectory();
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "reducer-" + Guid.NewGuid().ToString("N"));

        public RunFolder()
        {
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "APPS", "x32"));
            Directory.CreateDirectory(System.IO.Path.Combine(Path, "APPS", "x64"));
            Directory.SetCurrentDirectory(Path);
        }

        public string File(params string[] parts) => System.IO.Path.Combine(Path, System.IO.Path.Combine(parts));

        public void Dispose()
        {
            Ui.Forget();
            Directory.SetCurrentDirectory(previous);
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
