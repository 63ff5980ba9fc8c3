/*
 * Tests single removal steps of Win8Reducer.Form1 against a small Windows image tree built inside
 * a RunFolder's TEMP folder. Each test creates the folders and files a step should touch, plus
 * bystanders it must leave alone. Where keys matter, it writes hive files as lines of key paths
 * with tab-separated name=value pairs and loads them with REG LOAD. It then runs one private
 * removal method through Remove and checks what was deleted and what survived. Setup must be
 * complete before Remove runs, because Remove only sets the form's fields and calls the method.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Reducer.Tests
{
    public class RemovalStepsTests
    {
        /// <summary>
        /// Flags that find the form's private instance fields and methods; public or static members
        /// are not matched.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Side-by-side component folder names; Notepad is the bystander that each WinSxS check
        /// expects to survive.
        /// </summary>
        const string Fax = "amd64_microsoft-windows-fax-service_31bf3856ad364e35_6.2.9200.16384_none_1";
        const string Notepad = "amd64_microsoft-windows-notepad_31bf3856ad364e35_6.2.9200.16384_none_2";
        /// <summary>
        /// Prefix for key paths written relative to the SOFTWARE hive root.
        /// </summary>
        const string Software = @"Microsoft\Windows\CurrentVersion\";

        /// <summary>
        /// Returns an unstarted cmd.exe process with no window; callers set it running with Start
        /// and WaitForExit. CreateNoWindow only takes effect because UseShellExecute is false.
        /// </summary>
        static Process Shell(string arguments)
        {
            var process = new Process();
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Arguments = arguments;
            return process;
        }

        /// <summary>Runs one removal method of the program on the image in the run folder's TEMP, for x64.</summary>
        static void Remove(RunFolder run, string removal)
        {
            // A fresh form per call, so no field values carry over between tests.
            var form = new Win8Reducer.Form1();
            // Puts a hidden cmd.exe process object with empty arguments into the form's
            // Remove_Process field.
            typeof(Win8Reducer.Form1).GetField("Remove_Process", Private).SetValue(form, Shell(""));
            // Makes TEMP under the run folder the mounted image, so the step resolves paths such
            // as TEMP\Windows\WinSxS.
            typeof(Win8Reducer.Form1).GetField("WR8_MountFolder", Private).SetValue(form, run.Path + "\\TEMP");
            typeof(Win8Reducer.Form1).GetField("WR8_Architecture", Private).SetValue(form, "x64");
            // The removal method is invoked with no arguments, so it must take none; an exception
            // inside it reaches the test wrapped in a TargetInvocationException.
            typeof(Win8Reducer.Form1).GetMethod(removal, Private).Invoke(form, null);
        }

        /// <summary>Writes the image's SOFTWARE hive with these keys, loads it as WR8_Software and gives SetACL to x64.</summary>
        static string LoadSoftware(RunFolder run, string keys)
        {
            string hive = run.File("TEMP", "Windows", "System32", "config", "SOFTWARE");
            // File.WriteAllText does not create missing folders, so the config path is made first.
            Directory.CreateDirectory(Path.GetDirectoryName(hive));
            File.WriteAllText(hive, keys);
            // Also puts SetACL in place, so a test that calls LoadSoftware must not copy it again:
            // File.Copy without overwrite throws when the target exists.
            File.Copy(Path.Combine(RunFolder.Stubs, "bin", "SetACL.exe"), run.File("APPS", "x64", "SetACL_x64.exe"));
            var load = Shell("/C REG LOAD \"HKLM\\WR8_Software\" \"" + hive + "\"");
            load.Start();
            load.WaitForExit();
            // Stops the test here if the hive could not be loaded, before any removal runs against
            // it.
            Assert.Equal(0, load.ExitCode);
            return hive;
        }

        [Fact]
        public void FaxRemovalDeletesItsFoldersManifestsFilesAndKeysOnly()
        {
            using (var run = new RunFolder())
            {
                string image = run.File("TEMP", "Windows");
                foreach (var dir in new[] { Fax, Notepad, "Manifests" })
                    Directory.CreateDirectory(Path.Combine(image, "WinSxS", dir));
                File.WriteAllText(Path.Combine(image, "WinSxS", Fax, "fxssvc.exe"), "");
                File.WriteAllText(Path.Combine(image, "WinSxS", "Manifests", Fax + ".manifest"), "");
                File.WriteAllText(Path.Combine(image, "WinSxS", "Manifests", Notepad + ".manifest"), "");
                Directory.CreateDirectory(Path.Combine(image, "System32", "config"));
                File.WriteAllText(Path.Combine(image, "System32", "FXSAPI.dll"), "");
                File.WriteAllText(Path.Combine(image, "System32", "notepad.exe"), "");
                // Replace drops the version from the key name, turning Fax into
                // amd64_microsoft-windows-fax-service_31bf3856ad364e35_none_1. The Fax key also
                // gets a 6.2 subkey whose unnamed value holds the version.
                string hive = LoadSoftware(run, Software + @"SideBySide\Winners\" + Fax.Replace("_6.2.9200.16384", "") + "\\6.2\t=6.2.9200.16384\n"
                    + Software + @"SideBySide\Winners\" + Notepad.Replace("_6.2.9200.16384", "") + "\n"
                    + Software + "ShellCompatibility\\InboxApp\t56230F2FD0CC3EB4_Windows_Fax_and_Scan_lnk_amd64.lnk=1\tcalc.lnk=2\n"
                    + "Microsoft\\Fax\n");

                Remove(run, "CR_Services_Fax");

                Assert.False(Directory.Exists(Path.Combine(image, "WinSxS", Fax)));
                Assert.True(Directory.Exists(Path.Combine(image, "WinSxS", Notepad)));
                Assert.False(File.Exists(Path.Combine(image, "WinSxS", "Manifests", Fax + ".manifest")));
                Assert.True(File.Exists(Path.Combine(image, "WinSxS", "Manifests", Notepad + ".manifest")));
                Assert.False(File.Exists(Path.Combine(image, "System32", "FXSAPI.dll")));
                Assert.True(File.Exists(Path.Combine(image, "System32", "notepad.exe")));
                string keys = File.ReadAllText(hive);
                // The case-insensitive check covers the Winners key, the InboxApp shortcut value
                // and the Microsoft\Fax key at once.
                Assert.DoesNotContain("fax", keys, StringComparison.OrdinalIgnoreCase);
                Assert.Contains("Winners\\amd64_microsoft-windows-notepad", keys);
                // The key and its calc value remain with a tab right after the key name, so only
                // the fax value was cut out.
                Assert.Contains("InboxApp\tcalc.lnk=2", keys);
            }
        }

        [Fact]
        public void GermanSwissRemovalWorksOnTheMountedImageWithoutTheBootImage()
        {
            using (var run = new RunFolder())
            {
                const string Swiss = "amd64_microsoft-windows-input-0807_31bf3856ad364e35_6.2.9200.16384_none_4";
                Directory.CreateDirectory(run.File("TEMP", "Windows", "WinSxS", Swiss));
                Directory.CreateDirectory(run.File("TEMP", "Windows", "WinSxS", Notepad));
                Directory.CreateDirectory(run.File("TEMP_Boot", "Windows", "WinSxS", Swiss));
                string hive = LoadSoftware(run, Software + @"SideBySide\Winners\" + Swiss + "\n" + Software + @"SideBySide\Winners\" + Notepad + "\n");

                Remove(run, "CR_Languages_German_Swiss");

                Assert.False(Directory.Exists(run.File("TEMP", "Windows", "WinSxS", Swiss)));
                Assert.True(Directory.Exists(run.File("TEMP", "Windows", "WinSxS", Notepad)));
                Assert.True(Directory.Exists(run.File("TEMP_Boot", "Windows", "WinSxS", Swiss)));
                Assert.DoesNotContain("0807_", File.ReadAllText(hive));
            }
        }

        [Fact]
        public void ViaRaidRemovalDeletesItsLowerCaseDriverFolders()
        {
            using (var run = new RunFolder())
            {
                string image = run.File("TEMP", "Windows");
                string store = Path.Combine(image, "System32", "DriverStore", "FileRepository");
                // The driver folders are lower case; nvraid sits beside vstxraid to show that only
                // the VIA folders go.
                Directory.CreateDirectory(Path.Combine(store, "vstxraid.inf_amd64_0f3a1b2c3d4e5f60"));
                Directory.CreateDirectory(Path.Combine(store, "nvraid.inf_amd64_1a2b3c4d5e6f7081"));
                Directory.CreateDirectory(Path.Combine(image, "WinSxS", "amd64_vstxraid.inf_31bf3856ad364e35_6.2.9200.16384_none_3"));
                Directory.CreateDirectory(Path.Combine(image, "WinSxS", Notepad));
                // This step gets SetACL without a hive, so it is copied here directly.
                File.Copy(Path.Combine(RunFolder.Stubs, "bin", "SetACL.exe"), run.File("APPS", "x64", "SetACL_x64.exe"));

                Remove(run, "CR_Drivers_Storage_VIAStorXRAIDController");

                Assert.False(Directory.Exists(Path.Combine(store, "vstxraid.inf_amd64_0f3a1b2c3d4e5f60")));
                Assert.False(Directory.Exists(Path.Combine(image, "WinSxS", "amd64_vstxraid.inf_31bf3856ad364e35_6.2.9200.16384_none_3")));
                Assert.True(Directory.Exists(Path.Combine(store, "nvraid.inf_amd64_1a2b3c4d5e6f7081")));
                Assert.True(Directory.Exists(Path.Combine(image, "WinSxS", Notepad)));
            }
        }

        [Fact]
        public void WebcamRemovalDeletesItsServicingPackageAndEveryClassRegistration()
        {
            using (var run = new RunFolder())
            {
                string[] guids = { "3B0D5E34-3906-4b7d-946C-7BDE844499AE", "C0496B8F-22D5-4BED-9146-99C4AB6C3949", "1E9A63AE-3D91-4C08-B7B8-535E24E4B4F0" };
                // One servicing package key plus three class registrations to delete. A fourth
                // CLSID follows as a key that must stay.
                string hive = LoadSoftware(run, Software + @"Component Based Servicing\Packages\Microsoft-Windows-WebcamExperience-Package~31bf3856ad364e35~amd64~~6.2.9200.16384" + "\n"
                    + string.Concat(guids.Select(guid => "Classes\\CLSID\\{" + guid + "}\n")) + "Classes\\CLSID\\{00021401-0000-0000-C000-000000000046}\n");

                Remove(run, "CR_Accessories_WebcamExperience");

                string keys = File.ReadAllText(hive);
                Assert.DoesNotContain("WebcamExperience", keys);
                // Every listed GUID must be gone from the hive text, not just the first one found.
                Assert.All(guids, guid => Assert.DoesNotContain(guid, keys));
                Assert.Contains("{00021401-0000-0000-C000-000000000046}", keys);
            }
        }

        [Fact]
        public void WindowsContactsRemovalDeletesTheLowerCaseWabKeysOfBothHives()
        {
            using (var run = new RunFolder())
            {
                string software = LoadSoftware(run, "Classes\\Applications\\wab.exe\nClasses\\Applications\\notepad.exe\n");
                string user = run.File("TEMP", "Windows", "System32", "config", "DEFAULT");
                // The DEFAULT hive is written and loaded as WR8_Default in the same line-per-key
                // form as SOFTWARE.
                File.WriteAllText(user, "Software\\Microsoft\\wab32\nSoftware\\Microsoft\\Notepad\n");
                var load = Shell("/C REG LOAD \"HKLM\\WR8_Default\" \"" + user + "\"");
                load.Start();
                load.WaitForExit();

                Remove(run, "CR_Accessories_WindowsContacts");

                // Exact equality means each hive is left with only its other line, trailing
                // newline included.
                Assert.Equal("Classes\\Applications\\notepad.exe\n", File.ReadAllText(software));
                Assert.Equal("Software\\Microsoft\\Notepad\n", File.ReadAllText(user));
            }
        }

        [Fact]
        public void PhotoViewerRemovalDeletesItsProgramFolders()
        {
            using (var run = new RunFolder())
            {
                // Both program folders get a subfolder and a file, so the removal must delete
                // non-empty trees.
                foreach (var programs in new[] { "Program Files", "Program Files (x86)" })
                {
                    Directory.CreateDirectory(run.File("TEMP", programs, "Windows Photo Viewer", "en-US"));
                    File.WriteAllText(run.File("TEMP", programs, "Windows Photo Viewer", "PhotoViewer.dll"), "");
                }
                // Media Player sits beside Photo Viewer in Program Files and must survive.
                Directory.CreateDirectory(run.File("TEMP", "Program Files", "Windows Media Player"));
                File.Copy(Path.Combine(RunFolder.Stubs, "bin", "SetACL.exe"), run.File("APPS", "x64", "SetACL_x64.exe"));

                Remove(run, "CR_Multimedia_PhotoViewer");

                Assert.False(Directory.Exists(run.File("TEMP", "Program Files", "Windows Photo Viewer")));
                Assert.False(Directory.Exists(run.File("TEMP", "Program Files (x86)", "Windows Photo Viewer")));
                Assert.True(Directory.Exists(run.File("TEMP", "Program Files", "Windows Media Player")));
            }
        }

        [Theory]
        [InlineData("CR_Accessories_AnytimeUpgrade")]
        [InlineData("CR_Multimedia_WinSAT")]
        public void SystemcplKeepsItsNameWhenTheResourceToolCannotPatchIt(string removal)
        {
            using (var run = new RunFolder())
            {
                string system32 = run.File("TEMP", "Windows", "System32");
                Directory.CreateDirectory(system32);
                // An empty systemcpl.dll holds no resources to patch.
                File.WriteAllText(Path.Combine(system32, "systemcpl.dll"), "");

                Remove(run, removal);

                // The folder must end with exactly this one file name, so the step leaves no
                // renamed or extra copies behind.
                Assert.Equal(new[] { "systemcpl.dll" }, Directory.GetFiles(system32).Select(Path.GetFileName));
            }
        }
    }
}
