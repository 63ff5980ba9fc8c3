/*
 * These tests give each window a run folder and usually a Config.xml, then work its controls by
 * name. They check what ends up on disk, in Config.xml and in the captions of the message boxes
 * that open. WriteConfig writes the file, Config reads it back, and Open<T> shows a form without
 * blocking. Answers and AnswerFolderDialog must be set up before the click that opens a modal
 * dialog, because that click returns only after the dialog closes. Each test calls Ui.CloseAll in
 * a finally block, so the call is reached even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Win8Reducer;
using Xunit;

namespace Reducer.Tests
{
    /// <summary>
    /// The start notice (Form0), Options (Form2), the program update (Form5) and the update picker
    /// (Form6_Updates), each opened in a run folder and driven as a user does.
    /// </summary>
    public class OtherWindowsTests
    {
        /// <summary>A Config.xml as Config_Xml writes it (every entry, no tools), with the given extras.</summary>
        static void WriteConfig(RunFolder run, string version = "v0.55 (alpha)", string extra = "") =>
            File.WriteAllText(run.File("APPS", "Config.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Config><Date>1</Date><Architecture>x64</Architecture>" +
                "<Mount>" + run.File("MOUNT") + "</Mount><Extract></Extract><Version>" + version + "</Version><Update>true</Update>" +
                "<_7zip_x32 /><_7zip_x64 /><ImageX_x32 /><ImageX_x64 /><oscdimg_x32 /><oscdimg_x64 /><SetACL_x32 /><SetACL_x64 /><ResHacker />" +
                extra + "</Config>");

        /// <summary>
        /// Reloads Config.xml on every call, so it sees what the window last wrote. The tests index
        /// ChildNodes in WriteConfig's order: Mount is 2, Update is 5, ImageX_x32 is 8, and the
        /// first extra element is 15.
        /// </summary>
        static XmlNode Config(RunFolder run)
        {
            var doc = new XmlDocument();
            doc.Load(run.File("APPS", "Config.xml"));
            return doc.SelectSingleNode("Config");
        }

        /// <summary>
        /// Show is non-modal and returns at once, and DoEvents runs any queued messages before the
        /// test looks at the form.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Answers the dialogs of a kind (MessageBoxForm, or DialogForm for file dialogs) that open,
        /// in turn, with the given buttons, and keeps their captions; one beyond the list is
        /// answered with its first button. Dispose stops it.
        /// </summary>
        sealed class Answers : IDisposable
        {
            /// <summary>
            /// Captions are kept in the order the boxes were answered, so a test can compare the
            /// whole sequence.
            /// </summary>
            public readonly List<string> Captions = new List<string>();
            /// <summary>
            /// This is the Windows Forms timer, so ticks run on the UI thread. They keep firing
            /// inside a modal dialog's message loop, which is what lets a blocked PerformClick get
            /// its box answered.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };
            /// <summary>
            /// A box that has been clicked can stay visible until a later tick. Without this set it
            /// would be answered again and its caption counted twice.
            /// </summary>
            readonly HashSet<Form> answered = new HashSet<Form>();

            public Answers(string kind, params string[] buttons)
            {
                timer.Tick += (s, e) =>
                {
                    // Forms are matched by their runtime type name as a string, not by a type
                    // reference.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == kind && !answered.Contains(f));
                    if (box == null) return;
                    answered.Add(box);
                    Captions.Add(box.Text);
                    // With buttons ("Yes", "OK"), the first box gets Yes (Count 1 gives
                    // buttons[0]) and the second gets OK. A third box gets null, so it is answered
                    // with its first button, whatever its text.
                    string button = Captions.Count <= buttons.Length ? buttons[Captions.Count - 1] : null;
                    // Ampersands are removed so that a mnemonic label such as "&Yes" still matches
                    // "Yes".
                    Ui.Flatten(box).OfType<Button>().First(b => button == null || b.Text.Replace("&", "") == button).PerformClick();
                };
                timer.Start();
            }

            /// <summary>
            /// Only the timer is stopped here, so a box that opens after Dispose is left
            /// unanswered.
            /// </summary>
            public void Dispose() => timer.Stop();
        }

        /// <summary>
        /// Answers the next folder dialog with path, as a user opens My Computer and each folder
        /// down to it, selects it and presses OK.
        /// </summary>
        static void AnswerFolderDialog(string path) => Ui.When(f => Ui.Flatten(f).Any(c => c.GetType().Name == "FolderBrowserTreeView"), dialog =>
        {
            // The dialog was picked out by a child control whose type name is
            // FolderBrowserTreeView. The walk starts from the children of that tree's first root
            // node.
            TreeView tree = Ui.Flatten(dialog).OfType<TreeView>().First();
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
            node.Expand();
            // The file-system root is found by reading a RealPath property through reflection and
            // comparing it with "/".
            node = node.Nodes.Cast<TreeNode>().First(n => (string)n.GetType().GetProperty("RealPath").GetValue(n) == "/");
            // RemoveEmptyEntries drops the empty piece before a leading slash. For example,
            // "/tmp/run/MOUNT2" becomes tmp, run and MOUNT2, and each node is expanded before its
            // children are searched.
            foreach (string folder in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == folder);
            }
            tree.SelectedNode = node;
            Ui.Flatten(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
        });

        [Theory]
        [InlineData("", true, true)]
        [InlineData("<EasterEgg>Hide Splash Screen</EasterEgg>", false, false)]
        [InlineData("<Unclosed>", true, false)] // a malformed Config.xml: the notice shows without its status
        public void StartNoticeShowsUnlessConfigHidesIt(string extra, bool shown, bool ready)
        {
            // Data rows: an empty extra gives a notice with the ready label, the EasterEgg entry
            // gives no notice, and an unclosed element gives the notice without the label.
            using (var run = new RunFolder())
            {
                WriteConfig(run, extra: extra);
                try
                {
                    Form0 notice = Open<Form0>();
                    // Shown means the notice is still in OpenForms, visible and fully opaque. Any
                    // one of these failing counts as hidden.
                    Assert.Equal(shown, Application.OpenForms.Cast<Form>().Contains(notice) && notice.Visible && notice.Opacity == 1);
                    if (shown) Assert.Equal(ready, Ui.Get<Label>(notice, "Splash_Label_ConfigReady").Visible);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void OptionsSaveTheMountFolderAndAutoUpdateThatARestartAndTheNextOpeningShow()
        {
            using (var run = new RunFolder())
            using (var boxes = new Answers("MessageBoxForm", "Yes", "OK"))
            {
                Directory.CreateDirectory(run.File("MOUNT2"));
                Ui.Module1("Config_Xml");
                try
                {
                    Form2 options = Open<Form2>();
                    // Expects the run path joined to TEMP with a backslash, as the default before
                    // any mount folder is saved.
                    Assert.Equal(run.Path + "\\TEMP", Ui.Get<TextBox>(options, "Options_TextBox_MountFolder").Text);
                    // Registered before the click below, because that click opens the folder
                    // dialog modally.
                    AnswerFolderDialog(run.File("MOUNT2"));
                    Ui.Get<Button>(options, "Options_Button_MountFolder").PerformClick();
                    Ui.Get<CheckBox>(options, "Options_CheckBox_EnableAutoUpdate").Checked = false;
                    Ui.Get<Button>(options, "Options_Button_Save").PerformClick();
                    // The wait ends once saving has closed or hidden the window.
                    Ui.PumpUntil(() => options.IsDisposed || !options.Visible);
                    // The first box is answered Yes and the second OK, matching the order given to
                    // Answers.
                    Assert.Equal(new[] { "RESERVED OPTION FOR EXPERT", "ERROR DETECTED" }, boxes.Captions);

                    Ui.Module1("Config_Xml");
                    Form2 again = Open<Form2>();
                    // A second Config_Xml call and a fresh Form2 must read back both saved values.
                    Assert.Equal(run.File("MOUNT2"), Ui.Get<TextBox>(again, "Options_TextBox_MountFolder").Text);
                    Assert.False(Ui.Get<CheckBox>(again, "Options_CheckBox_EnableAutoUpdate").Checked);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void APickedToolLandsInAppsAndTurnsGreenAndStaysFoundOnTheNextOpening()
        {
            using (var run = new RunFolder())
            {
                WriteConfig(run);
                File.WriteAllText(run.File("imagex.exe"), "imaging tool");
                try
                {
                    Form2 options = Open<Form2>();
                    // Set up before the checkbox change below, since ticking the box opens the
                    // file dialog.
                    Ui.AnswerFileDialog(run.File("imagex.exe"));
                    Ui.Get<CheckBox>(options, "Options_CheckBox_Software_x32_ImageX").Checked = true;
                    // The picked file is copied under APPS\x32 with the tool's own name, not the
                    // name it was picked under.
                    Assert.Equal("imaging tool", File.ReadAllText(run.File("APPS", "x32", "ImageX_x32.exe")));
                    Assert.Equal(System.Drawing.Color.LightGreen, Ui.Get<TextBox>(options, "Options_TextBox_Software_x32_ImageX").BackColor);
                    // Only the x32 tool was picked, so its x64 counterpart stays red.
                    Assert.Equal(System.Drawing.Color.Red, Ui.Get<TextBox>(options, "Options_TextBox_Software_x64_ImageX").BackColor);
                    using (new Answers("MessageBoxForm", "OK")) Ui.Get<Button>(options, "Options_Button_Save").PerformClick();
                    Ui.PumpUntil(() => options.IsDisposed || !options.Visible);
                    // Index 8 is ImageX_x32, which now holds a backslash path relative to the run
                    // folder.
                    Assert.Equal("APPS\\x32\\ImageX_x32.exe", Config(run).ChildNodes[8].InnerText);

                    // Found in APPS, the tool is green at once: no file dialog opens.
                    using (var dialogs = new Answers("DialogForm", "Cancel"))
                    {
                        // The Cancel answer is a guard: if a file dialog did open, it would be
                        // closed and its caption recorded. Assert.Empty then fails instead of the
                        // test blocking.
                        Form2 again = Open<Form2>();
                        Assert.Empty(dialogs.Captions);
                        Assert.Equal(System.Drawing.Color.LightGreen, Ui.Get<TextBox>(again, "Options_TextBox_Software_x32_ImageX").BackColor);
                    }
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void CancelWithAToolMissingWarnsAndKeepsOptionsOpen()
        {
            using (var run = new RunFolder())
            using (var boxes = new Answers("MessageBoxForm", "OK"))
            {
                WriteConfig(run);
                try
                {
                    Form2 options = Open<Form2>();
                    Ui.Get<Button>(options, "Options_Button_Cancel").PerformClick();
                    // The wait ends once the single warning has been answered.
                    Ui.PumpUntil(() => boxes.Captions.Count == 1);
                    // Lets the Cancel click finish handling after its box has closed, before the
                    // window is checked.
                    Application.DoEvents();
                    Assert.Equal("ERROR DETECTED", boxes.Captions[0]);
                    Assert.True(options.Visible);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void AConfigWithoutItsUpdateEntryIsWrittenAnewWhenAutoUpdateChanges()
        {
            using (var run = new RunFolder())
            {
                WriteConfig(run, extra: "<EasterEgg>Hide Splash Screen</EasterEgg>");
                string text = File.ReadAllText(run.File("APPS", "Config.xml"));
                // Removing Update leaves EasterEgg as the 15th child, at index 14.
                File.WriteAllText(run.File("APPS", "Config.xml"), text.Replace("<Update>true</Update>", ""));
                try
                {
                    Form2 options = Open<Form2>();
                    Ui.Get<CheckBox>(options, "Options_CheckBox_EnableAutoUpdate").Checked = false;

                    XmlNode config = Config(run);
                    // Unticking auto update has rewritten the file with Update back at index 5.
                    // That moves EasterEgg to index 15 and keeps Mount, which proves the other
                    // entries were kept.
                    Assert.Equal("Update", config.ChildNodes[5].Name);
                    Assert.Equal("false", config.ChildNodes[5].InnerText);
                    Assert.Equal(run.File("MOUNT"), config.ChildNodes[2].InnerText);
                    Assert.Equal("Hide Splash Screen", config.ChildNodes[15].InnerText);
                    // No Config_.xml may be left next to Config.xml after the rewrite.
                    Assert.False(File.Exists(run.File("APPS", "Config_.xml")));
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Theory]
        [InlineData("v0.55 (alpha)", new[] { "NEW UPDATE" })]
        [InlineData("v0.56 (alpha)", new string[0])]
        public void ProgramUpdateOffersTheDownloadPageForAnotherVersionAndClosesForTheSame(string version, string[] captions)
        {
            using (var run = new RunFolder())
            using (new WebHost())
            using (var boxes = new Answers("MessageBoxForm", "No"))
            {
                // v0.55 differs from the version the check finds and gets a NEW UPDATE box,
                // answered No. v0.56 matches, so no box opens.
                WriteConfig(run, version);
                try
                {
                    // The check runs on a worker thread, which may ask with message boxes, but the
                    // window itself must be changed and closed on its own thread.
                    Control.CheckForIllegalCrossThreadCalls = captions.Length == 0;
                    Form5 update = Open<Form5>();
                    Ui.PumpUntil(() => update.IsDisposed || !update.Visible);
                    Assert.Equal(captions, boxes.Captions);
                    // The version text box holds the found version after two spaces only when it
                    // differs. When it matches, the box stays empty.
                    Assert.Equal(captions.Length == 0 ? "" : "  v0.56 (alpha)", Ui.Get<TextBox>(update, "Updates_TextBox_Version").Text);
                    // Update.xml must not be left in APPS in either case.
                    Assert.False(File.Exists(run.File("APPS", "Update.xml")));
                }
                finally { Control.CheckForIllegalCrossThreadCalls = false; Ui.CloseAll(); }
            }
        }

        [Fact]
        public void UpdatePickerListsTheCatalogTicksACategoryAndDownloadsTheTickedUpdates()
        {
            using (var run = new RunFolder())
            using (new WebHost())
            using (var boxes = new Answers("MessageBoxForm", "OK", "OK", "Yes"))
            {
                WriteConfig(run);
                Directory.CreateDirectory(run.File("MOUNT", "Windows"));
                Ui.Module1("Config_WR8_Temp");
                // A file already in the chosen folder is reported as downloaded and must not be
                // overwritten.
                File.WriteAllText(run.File("kb1000002_x32.msu"), "already here");
                try
                {
                    Form6_Updates picker = Open<Form6_Updates>();
                    // Registered before Choose, which opens the folder dialog modally.
                    AnswerFolderDialog(run.Path);
                    Ui.Get<Button>(picker, "Updates_Button_Choose").PerformClick();
                    Ui.Get<Button>(picker, "Updates_Button_FileCheck").PerformClick();
                    TreeView tree = Ui.Get<TreeView>(picker, "Updates_Treeview_Updates");
                    Assert.Equal(new[] { "Critical - KB1000001", "Important - KB1000002", "Critical - KB1000003" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("ALREADY DOWNLOADED", tree.Nodes[1].ToolTipText);

                    Ui.Get<Button>(picker, "Updates_Button_Choose_Critical").PerformClick();
                    // The critical button ticks entries 0 and 2 and leaves the important one at
                    // index 1 unticked.
                    Assert.Equal(new[] { true, false, true }, tree.Nodes.Cast<TreeNode>().Select(n => n.Checked));
                    Ui.Get<Button>(picker, "Updates_Button_Download").PerformClick();
                    Ui.PumpUntil(() => picker.IsDisposed || !picker.Visible);

                    Assert.Equal(new[] { "INFORMATIONS", "JOB FINISHED", "EXIT" }, boxes.Captions);
                    // Each ticked update is saved under a lower-case name with the architecture
                    // suffix.
                    Assert.Equal("test update KB1000001 x32\n", File.ReadAllText(run.File("kb1000001_x32.msu")));
                    Assert.True(File.Exists(run.File("kb1000003_x32.msu")));
                    Assert.Equal("already here", File.ReadAllText(run.File("kb1000002_x32.msu")));
                    // The Updates.wcu file must not be left in APPS.
                    Assert.False(File.Exists(run.File("APPS", "Updates.wcu")));
                    // A successful download records the catalog date in Temp.xml, which the
                    // failure test below checks is not written.
                    Assert.Contains("Date=\"2013.01\"", File.ReadAllText(run.File("APPS", "Temp.xml")));
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void AFailedUpdateDownloadSavesNoCatalogVersionAndLetsTheUserTryAgain()
        {
            using (var run = new RunFolder())
            using (new WebHost())
            using (var boxes = new Answers("MessageBoxForm", "OK", "OK"))
            {
                WriteConfig(run);
                Directory.CreateDirectory(run.File("MOUNT", "Windows"));
                Ui.Module1("Config_WR8_Temp");
                Directory.CreateDirectory(run.File("kb1000001_x32.msu")); // a folder in the way: the download cannot be written
                try
                {
                    Form6_Updates picker = Open<Form6_Updates>();
                    AnswerFolderDialog(run.Path);
                    Ui.Get<Button>(picker, "Updates_Button_Choose").PerformClick();
                    Ui.Get<Button>(picker, "Updates_Button_FileCheck").PerformClick();
                    // Only the first entry is ticked, and its target path is blocked by a folder.
                    Ui.Get<TreeView>(picker, "Updates_Treeview_Updates").Nodes[0].Checked = true;
                    Ui.Get<Button>(picker, "Updates_Button_Download").PerformClick();
                    // The wait ends once both the INFORMATIONS box and the ERROR box have been
                    // answered.
                    Ui.PumpUntil(() => boxes.Captions.Count >= 2);
                    Application.DoEvents();

                    Assert.Equal(new[] { "INFORMATIONS", "ERROR" }, boxes.Captions);
                    // After a failed download, no catalog date may be recorded.
                    Assert.DoesNotContain("Date=\"2013.01\"", File.ReadAllText(run.File("APPS", "Temp.xml")));
                    Assert.True(picker.Visible);
                    // The Download button and the updates group are enabled again, so the user can
                    // retry.
                    Assert.True(Ui.Get<Button>(picker, "Updates_Button_Download").Enabled);
                    Assert.True(Ui.Get<GroupBox>(picker, "Updates_GroupBox_Updates").Enabled);
                }
                finally { Ui.CloseAll(); }
            }
        }
    }
}
