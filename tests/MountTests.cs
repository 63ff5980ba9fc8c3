/*
 * Mounts a test image end to end through Form1's start screen. Wim writes a zip whose images.txt
 * holds one tab-separated line of index, name and language per edition, with each edition's files
 * in a folder named by its index. Edition adds the SOFTWARE, SYSTEM and DEFAULT hives to an
 * edition's files. Start writes Config.xml with Update off, copies imagex.exe into APPS and shows
 * Form1. Each test then passes the image folder to Splash_ExtractFolder_Chosen, picks an edition,
 * presses Mount and pumps messages until the outcome shows.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace Reducer.Tests
{
    public class MountTests
    {

        /// <summary>A test image: a zip holding images.txt and one folder per edition index.</summary>
        static void Wim(string path, string images, params string[][] editions)
        {
            // ZipFile.Open in Create mode throws when the folder is missing, so the sources folder
            // is made first.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Each entry spec is name=content, split at its first '='. For example,
            // "1/Windows/SysWOW64/wow64.dll=x" becomes entry 1/Windows/SysWOW64/wow64.dll holding
            // x. images.txt goes first, and UTF8Encoding(false) writes no byte order mark, so each
            // entry holds exactly its text.
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var file in editions.SelectMany(e => e).Prepend("images.txt=" + images))
                    using (var entry = new StreamWriter(zip.CreateEntry(file.Split('=')[0]).Open(), new UTF8Encoding(false)))
                        entry.Write(file.Substring(file.IndexOf('=') + 1));
        }

        /// <summary>One edition's files: its hives (SYSTEM holds the Beep service, not W32Time) and more.</summary>
        static string[] Edition(string index, params string[] files) => files.Select(f => index + "/" + f).Concat(new[] {
            index + "/Windows/System32/config/SOFTWARE=Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners\n",
            index + "/Windows/System32/config/SYSTEM=ControlSet001\\Services\\Beep\tStart=1\nControlSet001\\Services\\EventLog\\System\\beep\n",
            index + "/Windows/System32/config/DEFAULT=Control Panel\\Sound\tBeep=yes\n" }).ToArray();

        /// <summary>
        /// Starts the program as Program.Main does, in a run folder whose Config.xml has the update
        /// check off, with the stand-ins on PATH (RunFolder) and the imaging stand-in provided as Options copies it.
        /// </summary>
        static Win8Reducer.Form1 Start(RunFolder run)
        {
            Ui.Module1("Config_Xml");
            var config = new XmlDocument();
            config.Load(run.File("APPS", "Config.xml"));
            // Update is turned off and saved before Form1 is constructed, since Form1 reads
            // Config.xml when shown.
            config.SelectSingleNode("Config/Update").InnerText = "false";
            config.Save(run.File("APPS", "Config.xml"));
            // The architecture that Config_Xml recorded picks both the folder and the file name;
            // for example, x64 gives APPS\x64\ImageX_x64.exe.
            var arch = config.SelectSingleNode("Config/Architecture").InnerText;
            File.Copy(Path.Combine(RunFolder.Stubs, "imagex.exe"), run.File("APPS", arch, "ImageX_" + arch + ".exe"));
            var form = new Win8Reducer.Form1();
            form.Show();
            return form;
        }

        [Fact]
        public void MountingTheChosenEditionLoadsItsHivesAndFillsTheScreens()
        {
            using (var run = new RunFolder())
            {
                var image = run.File("image");
                // Edition 2 holds an amd64 manifest and a SysWOW64 folder and is in fr-FR.
                // Choosing it is expected to yield architecture x64 and French (France) marked
                // default in Temp.xml.
                Wim(Path.Combine(image, "sources", "install.wim"), "1\tWindows 8\ten-US\n2\tWindows 8 Pro\tfr-FR\n",
                    Edition("1", "Windows/WinSxS/Manifests/x86_beep.manifest=m"),
                    Edition("2", "Windows/WinSxS/Manifests/amd64_beep.manifest=m", "Windows/SysWOW64/wow64.dll=x"));
                // In boot.wim only index 2 holds sources/setup.exe, which must end up under
                // TEMP_Boot.
                Wim(Path.Combine(image, "sources", "boot.wim"), "1\tWindows PE\ten-US\n2\tWindows Setup\ten-US\n", Edition("1"), Edition("2", "sources/setup.exe=s"));
                // A winreducer8.wccf in the image root is read during the mount; it marks the
                // Protect Sysprep preset and Action Center as removed.
                File.WriteAllText(Path.Combine(image, "winreducer8.wccf"), "<Packages>" +
                    "<Element Category=\"Presets\" Name=\"Protect Sysprep\" Removed=\"true\" Tips=\"\" />" +
                    "<Element Category=\"Accessories\" Name=\"Action Center\" Removed=\"true\" Tips=\"\" /></Packages>");
                try
                {
                    var form = Start(run);
                    Ui.Call(form, "Splash_ExtractFolder_Chosen", image);
                    // Each edition's name from images.txt becomes a radio button's text, and its
                    // language becomes the label beside it.
                    Assert.Equal("Windows 8", Ui.Get<RadioButton>(form, "Splash_RadioButton_Windows8").Text);
                    Assert.Equal("en-US", Ui.Get<Label>(form, "Splash_Label_W8_Edition").Text);
                    Assert.Equal("Windows 8 Pro", Ui.Get<RadioButton>(form, "Splash_RadioButton_Windows8Pro").Text);
                    Assert.Equal("fr-FR", Ui.Get<Label>(form, "Splash_Label_W8Pro_Edition").Text);

                    Ui.Get<RadioButton>(form, "Splash_RadioButton_Windows8Pro").Checked = true;
                    Ui.Get<Button>(form, "Splash_Button_Mount").PerformClick();
                    // PerformClick returns before the mount is done, so messages are pumped until
                    // the module tabs appear.
                    Ui.PumpUntil(() => Ui.Get<TabControl>(form, "tabControl_Modules").Visible);

                    Assert.True(Ui.Get<TabControl>(form, "tabControl_Modules").Visible);
                    Assert.False(Ui.Get<GroupBox>(form, "Splash_GroupBox").Visible);
                    Assert.True(File.Exists(run.File("TEMP", "Windows", "SysWOW64", "wow64.dll")));
                    Assert.Equal("x64", Ui.Get<string>(form, "WR8_Architecture"));
                    Assert.Equal("1", Ui.Get<string>(form, "boot_Wim"));
                    Assert.True(File.Exists(run.File("TEMP_Boot", "sources", "setup.exe")));

                    var temp = new XmlDocument();
                    temp.Load(run.File("APPS", "Temp.xml"));
                    var elements = temp.GetElementsByTagName("Element").Cast<XmlElement>().ToList();
                    string State(string name) => elements.Single(e => e.GetAttribute("Name") == name).GetAttribute("Removed");
                    // Only the chosen edition's language is default. Action Center goes from true
                    // in the wccf to ok in Temp.xml and leaves the tree, hence the Accessories
                    // count minus one.
                    Assert.Equal("default", State("French (France)"));
                    Assert.Equal("false", State("English (United States)"));
                    Assert.Equal("ok", State("Action Center"));
                    var accessories = Ui.Get<TreeView>(form, "CR_TreeView_Accessories").Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                    Assert.Equal(elements.Count(e => e.GetAttribute("Category") == "Accessories") - 1, accessories.Count);
                    Assert.DoesNotContain("Action Center", accessories);
                    Assert.True(Ui.Get<CheckBox>(form, "Presets_CheckBox_Presets_ProtectSysprep").Checked);

                    // A_Mount_Services: Beep is in the image's SYSTEM hive, W32Time (Time) is not.
                    var services = Ui.Get<TreeView>(form, "CR_TreeView_Services").Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                    Assert.Contains("Beep", services);
                    Assert.DoesNotContain("Time", services);
                    Assert.Contains("Fax", services);

                    // Each line of stub-registry.txt is a registry key and the hive file loaded
                    // under it, split at the tab. ToDictionary throws on a repeated key, so each
                    // key must appear once.
                    var loaded = File.ReadAllLines(run.File("stub-registry.txt")).Select(l => l.Split('\t')).ToDictionary(l => l[0], l => l[1]);
                    Assert.Equal(run.File("TEMP", "Windows", "System32", "config", "SOFTWARE"), loaded["HKLM\\WR8_Software"]);
                    Assert.Equal(run.File("TEMP", "Windows", "System32", "config", "SYSTEM"), loaded["HKLM\\WR8_System"]);
                    Assert.Equal(run.File("TEMP", "Windows", "System32", "config", "DEFAULT"), loaded["HKLM\\WR8_Default"]);
                    Assert.Equal(run.File("TEMP_Boot", "Windows", "System32", "config", "SOFTWARE"), loaded["HKLM\\WR8_Boot_Software"]);
                    Assert.Equal(run.File("TEMP_Boot", "Windows", "System32", "config", "SYSTEM"), loaded["HKLM\\WR8_Boot_System"]);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void AnImageWithoutManifestsIsReportedAndTheProgramExits()
        {
            using (var run = new RunFolder())
            {
                var image = run.File("image");
                // The only edition has hives but no WinSxS manifests, which the mount is expected
                // to report as an error.
                Wim(Path.Combine(image, "sources", "install.wim"), "1\tWindows 8\ten-US\n", Edition("1"));
                string caption = null;
                // Registered before Start so that any message box is caught. The box is matched by
                // type name, and its caption is kept before the box is closed.
                Ui.When(f => f.GetType().Name == "MessageBoxForm", box => { caption = box.Text; box.Close(); });
                try
                {
                    var form = Start(run);
                    Ui.Call(form, "Splash_ExtractFolder_Chosen", image);
                    Ui.Get<RadioButton>(form, "Splash_RadioButton_Windows8").Checked = true;
                    Ui.Get<Button>(form, "Splash_Button_Mount").PerformClick();
                    // Waits for both the caption and the hidden main form, as the error is
                    // expected to end the program.
                    Ui.PumpUntil(() => caption != null && !form.Visible);

                    Assert.Equal("Error", caption);
                    Assert.False(form.Visible);
                    Assert.False(Ui.Get<TabControl>(form, "tabControl_Modules").Visible);
                }
                finally { Ui.CloseAll(); }
            }
        }
    }
}
