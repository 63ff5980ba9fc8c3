/*
 * Builds a mounted image under run\TEMP, loads its text hives with REG LOAD, starts Form1 on it,
 * runs the bGW_Removal worker and then checks what the worker left behind. Mounted creates the
 * folders, manifests, Winners lines and files. RunRemoval pumps messages until the worker
 * completes, and Entry and AssertRemoved read Temp.xml and the image. One test ticks tree nodes
 * and presses Apply, so the Removed attributes come from the ticks. The other writes Removed
 * values into Temp.xml itself and starts the worker directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Reducer.Tests
{
    /// <summary>
    /// The removal job on a small image mounted in the run folder: winsxs folders with their
    /// manifests and Winners keys, a few files, and text hives loaded through stubs/cmd.exe.
    /// </summary>
    public class RemovalTests
    {

        /// <summary>
        /// One name serves as a component's WinSxS folder name, its manifest file name and its
        /// Winners key line, so AssertRemoved can check all three with the same string.
        /// </summary>
        static string Winsxs(string component) => "amd64_microsoft-windows-" + component + "_31bf3856ad364e35_6.2.9200.16384_none_0";

        /// <summary>Mounts the image at run\TEMP and starts Form1 on it as the program's start and
        /// mount do: Config.xml and Temp.xml written, the folders and architecture set.</summary>
        static Win8Reducer.Form1 Mounted(RunFolder run, string[] components, string[] files)
        {
            string mount = run.File("TEMP"), winsxs = Path.Combine(mount, "Windows", "WinSxS"), config = Path.Combine(mount, "Windows", "System32", "config");
            Directory.CreateDirectory(Path.Combine(winsxs, "Manifests"));
            Directory.CreateDirectory(config);
            Directory.CreateDirectory(Path.Combine(mount, "Windows", "Fonts"));
            foreach (string c in components)
            {
                Directory.CreateDirectory(Path.Combine(winsxs, Winsxs(c)));
                File.WriteAllText(Path.Combine(winsxs, "Manifests", Winsxs(c) + ".manifest"), "");
            }
            foreach (string file in files) File.WriteAllText(Path.Combine(mount, "Windows", file), "");
            // The SOFTWARE hive is text with one Winners key per line, one line per component;
            // AssertRemoved counts a component as kept while its name still appears anywhere in
            // this text.
            File.WriteAllText(Path.Combine(config, "SOFTWARE"), string.Concat(components.Select(c => @"Microsoft\Windows\CurrentVersion\SideBySide\Winners\" + Winsxs(c) + "\n")));
            // Only these two service keys exist; the first test expects the flpydisk line to go
            // with Floppy Disk and the cdrom line to stay.
            File.WriteAllText(Path.Combine(config, "SYSTEM"), "ControlSet001\\Services\\flpydisk\nControlSet001\\Services\\cdrom\n");
            // The copy is named for x64, which matches the architecture set on the form below.
            File.Copy(Path.Combine(RunFolder.Stubs, "bin", "SetACL.exe"), run.File("APPS", "x64", "SetACL_x64.exe"));
            // cmd.exe is looked up on PATH, where RunFolder puts the stubs folder first;
            // WaitForExit makes sure the hives are loaded before the form is built.
            Process.Start(new ProcessStartInfo("cmd.exe", @"/C REG LOAD ""HKLM\WR8_Software"" """ + config + @"\SOFTWARE"" & REG LOAD ""HKLM\WR8_System"" """ + config + @"\SYSTEM""") { UseShellExecute = false }).WaitForExit();

            // Writes Config.xml and Temp.xml before the form exists; the tests later read and edit
            // Temp.xml in the APPS folder.
            foreach (string name in new[] { "Config_Xml", "Config_WR8_Temp" })
                Ui.Module1(name);
            var form = new Win8Reducer.Form1();
            foreach (var field in new[] { ("Current_Dir", run.Path), ("WR8_MountFolder", mount), ("WR8_Architecture", "x64") })
                Ui.Set(form, field.Item1, field.Item2);
            return form;
        }

        /// <summary>Runs start (which starts bGW_Removal) and pumps the window's messages until the
        /// worker's RunWorkerCompleted has run.</summary>
        static void RunRemoval(Win8Reducer.Form1 form, Action start)
        {
            bool done = false;
            // The handler is attached before start runs, so a worker that finishes at once still
            // sets done; Volatile keeps the loop from reusing a stale read.
            Ui.Get<BackgroundWorker>(form, "bGW_Removal").RunWorkerCompleted += (s, e) => Volatile.Write(ref done, true);
            start();
            // Gives the worker up to 180 seconds; after that PumpUntil throws TimeoutException.
            Ui.PumpUntil(() => Volatile.Read(ref done), 180);
        }

        /// <summary>
        /// Single throws when no Element matches or when more than one does, so a missing or
        /// duplicated entry fails the test.
        /// </summary>
        static XmlElement Entry(XmlDocument temp, string category, string name) => temp.GetElementsByTagName("Element").Cast<XmlElement>()
            .Single(e => e.GetAttribute("Category") == category && e.GetAttribute("Name") == name);

        /// <summary>
        /// With removed true, the folder, the manifest and the Winners line must all be gone; with
        /// false, all three must remain. For example, removed true with the folder still present
        /// gives true != true, which is false, so the assert fails.
        /// </summary>
        static void AssertRemoved(RunFolder run, string component, bool removed)
        {
            string winsxs = run.File("TEMP", "Windows", "WinSxS");
            Assert.True(removed != Directory.Exists(Path.Combine(winsxs, Winsxs(component))), component + " folder");
            Assert.True(removed != File.Exists(Path.Combine(winsxs, "Manifests", Winsxs(component) + ".manifest")), component + " manifest");
            Assert.True(removed != File.ReadAllText(run.File("TEMP", "Windows", "System32", "config", "SOFTWARE")).Contains(Winsxs(component)), component + " Winners key");
        }

        [Fact]
        public void ApplyWritesTheTickedComponentsAndRemovesThemFromTheMountedImage()
        {
            using (var run = new RunFolder())
            {
                var form = Mounted(run, new[] { "notepad", "calc", "font-truetype-gabriola", "font-truetype-georgia", "ie-htmlrendering_el-gr", "ie-htmlrendering_ja-jp", "nete1g.inf", "net1i.inf", "netv1.inf" },
                    new[] { "System32/notepad.exe", "System32/calc.exe", "Fonts/gabriola.ttf", "Fonts/georgia.ttf", "System32/KBDHE.DLL", "System32/KBDJPN.DLL", "System32/flpydisk.sys", "System32/cdrom.sys" });
                var shown = new List<string>();
                // Records every progress caption; the lock guards the list while the check reads
                // it.
                Ui.Get<Label>(form, "CR_Label_Progress").TextChanged += (s, e) => { lock (shown) shown.Add(((Label)s).Text); };
                var ticks = new[] { ("Accessories", "Notepad", true), ("Accessories", "Calculator", false), ("Drivers", "Floppy Disk", true), ("Drivers", "Network - Ethernet - Intel", true), ("Drivers", "Network - Ethernet - Virtual", true),
                                    ("Fonts", "Gabriola", true), ("Fonts", "Georgia", false), ("Languages", "Greek (Greece)", true) };
                foreach (var tick in ticks) Ui.Get<TreeView>(form, "CR_TreeView_" + tick.Item1).Nodes.Add(tick.Item2).Checked = tick.Item3;
                Ui.Get<CheckBox>(form, "Presets_CheckBox_Presets_VirtualBox").Checked = true; // keeps nete1g and netv1, not net1i (VMware)

                RunRemoval(form, () => Ui.Call(form, "CR_Button_Apply_Click", null, EventArgs.Empty));

                var temp = new XmlDocument();
                temp.Load(run.File("APPS", "Temp.xml"));
                // Apply turns each node's Checked state into Removed "true" or "false" in
                // Temp.xml.
                foreach (var tick in ticks) Assert.Equal(tick.Item3 ? "true" : "false", Entry(temp, tick.Item1, tick.Item2).GetAttribute("Removed"));
                // Subset allows extra captions, such as those of the network drivers, as long as
                // every listed caption appeared.
                lock (shown) Assert.Subset(new HashSet<string>(shown), new HashSet<string> { "Accessories - Notepad", "Drivers - Floppy Disk", "Fonts - Gabriola", "Languages - Greek (Greece)", "Components removal done" });
                foreach (string c in new[] { "notepad", "font-truetype-gabriola", "ie-htmlrendering_el-gr", "net1i.inf" }) AssertRemoved(run, c, true);
                foreach (string c in new[] { "calc", "font-truetype-georgia", "ie-htmlrendering_ja-jp", "nete1g.inf", "netv1.inf" }) AssertRemoved(run, c, false);
                // Ordinal order puts upper case before lower case, so KBDJPN.DLL sorts ahead of
                // calc.exe; notepad.exe, KBDHE.DLL and flpydisk.sys are the files expected to be
                // gone.
                Assert.Equal(new[] { "KBDJPN.DLL", "calc.exe", "cdrom.sys", "config" },
                    Directory.GetFileSystemEntries(run.File("TEMP", "Windows", "System32")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Equal(new[] { "georgia.ttf" }, Directory.GetFiles(run.File("TEMP", "Windows", "Fonts")).Select(Path.GetFileName));
                Assert.Equal("ControlSet001\\Services\\cdrom\n", File.ReadAllText(run.File("TEMP", "Windows", "System32", "config", "SYSTEM")));
            }
        }

        [Fact]
        public void OnlyTheStatesTrueEnableAndDisableAreRemoved()
        {
            using (var run = new RunFolder())
            {
                // Each tuple holds the category, the node name, the component's name part and the
                // Removed value; "True", "", "false" and "keep" should each leave the component in
                // place.
                var states = new[] { ("Fonts", "Gabriola", "gabriola", "true"), ("Fonts", "Georgia", "georgia", "enable"), ("Fonts", "Gisha", "gisha", "disable"),
                                     ("Fonts", "Impact", "impact", "false"), ("Fonts", "Kalinga", "kalinga", "True"), ("Fonts", "Iris", "irisupc", ""),
                                     ("Accessories", "Notepad", "notepad", "enable"), ("Accessories", "Calculator", "calc", "keep") };
                // Font entries get the font-truetype- prefix; Iris is checked under irisupc.
                var form = Mounted(run, states.Select(s => s.Item1 == "Fonts" ? "font-truetype-" + s.Item3 : s.Item3).ToArray(), new string[0]);
                var temp = new XmlDocument();
                temp.Load(run.File("APPS", "Temp.xml"));
                foreach (var s in states) Entry(temp, s.Item1, s.Item2).SetAttribute("Removed", s.Item4);
                // The file is saved before the worker starts, so the worker reads these edited
                // values.
                temp.Save(run.File("APPS", "Temp.xml"));

                // The worker is started directly, without Apply, so it acts on the Removed values
                // saved above.
                RunRemoval(form, () => Ui.Get<BackgroundWorker>(form, "bGW_Removal").RunWorkerAsync());

                // The match is case-sensitive, so "True" counts as kept.
                foreach (var s in states)
                    AssertRemoved(run, s.Item1 == "Fonts" ? "font-truetype-" + s.Item3 : s.Item3, s.Item4 == "true" || s.Item4 == "enable" || s.Item4 == "disable");
            }
        }
    }
}
