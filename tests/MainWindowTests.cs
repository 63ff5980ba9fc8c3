/*
 * Drives Form1 through its start screen, the preset loader and the WR8Setup page, with each test
 * in its own RunFolder. WriteConfig lays down Config.xml before Start, since Form1 takes its Mount
 * and Extract folders from that file. Controls and fields are reached by name through Ui.Get.
 * ShowPageOf brings a control's page forward before its button is clicked. Each test closes its
 * forms with Ui.CloseAll in finally, so a failed assertion leaves no windows open for the next
 * test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Win8Reducer;
using Xunit;

namespace Reducer.Tests
{
    public class MainWindowTests
    {
        /// <summary>A Config.xml in the order Config_Xml writes it, with the given extras.</summary>
        static void WriteConfig(RunFolder run, string update, string extract, string extra = "") =>
            File.WriteAllText(run.File("APPS", "Config.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Config><Date>1</Date><Architecture>x32</Architecture>" +
                "<Mount>" + run.File("MOUNT") + "</Mount><Extract>" + extract + "</Extract><Version>v0.55 (alpha)</Version>" +
                "<Update>" + update + "</Update><_7zip_x32 /><_7zip_x64 /><ImageX_x32 /><ImageX_x64 /><oscdimg_x32 /><oscdimg_x64 />" +
                "<SetACL_x32 /><SetACL_x64 /><ResHacker />" + extra + "</Config>");

        /// <summary>
        /// Show raises Form1's Load event, and one DoEvents pass runs the queued window messages.
        /// So a caller can expect Temp.xml on disk and the splash group visible as soon as this
        /// returns.
        /// </summary>
        static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Shows the page that holds control, as the mounted window lets a user do.</summary>
        static void ShowPageOf(Form1 form, Control control)
        {
            // Reproduces what a successful mount leaves on screen: splash hidden, module tabs
            // shown. Button.PerformClick raises Click only when the button can be selected, which
            // a control on a hidden control or an unselected tab page cannot be.
            Ui.Get<GroupBox>(form, "Splash_GroupBox").Visible = false;
            Ui.Get<TabControl>(form, "tabControl_Modules").Visible = true;
            // Walks up the parent chain and selects each TabPage it passes in its own TabControl,
            // so a control on a page nested inside another page ends up on screen.
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
        }

        [Fact]
        public void StartReadsConfigWritesTempAndShowsTheStartGroupAndTheNotice()
        {
            using (var run = new RunFolder())
            {
                // Update is off and an Extract folder is given. The Mount element from WriteConfig
                // points at the run's MOUNT folder, and both paths are expected back in Form1's
                // fields.
                WriteConfig(run, "false", run.File("EXTRACT"));
                Form1 form = Start();
                try
                {
                    Assert.True(File.Exists(run.File("APPS", "Temp.xml")));
                    Assert.Equal(run.File("MOUNT"), Ui.Get<string>(form, "WR8_MountFolder"));
                    Assert.Equal(run.File("EXTRACT"), Ui.Get<string>(form, "WR8_ExtractFolder"));
                    Assert.True(Ui.Get<GroupBox>(form, "Splash_GroupBox").Visible);
                    Assert.False(Ui.Get<TabControl>(form, "tabControl_Modules").Visible);
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Form0 && f.Visible);
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Form5);

                    bool options = false;
                    // Registered before the click so it is in place when a Form2 opens; it records
                    // that one appeared and closes it.
                    Ui.When(f => f is Form2, f => { options = true; f.Close(); });
                    Ui.Get<Button>(form, "Splash_Button_Options").PerformClick();
                    Assert.True(options);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void PresetLoaderTicksWhatTheSavedFileNamesAsOn()
        {
            using (var run = new RunFolder())
            {
                WriteConfig(run, "false", "", "<EasterEgg>Hide Splash Screen</EasterEgg>");
                string wccf = run.File("mine.wccf");
                // Calibri is marked removed and Arial kept, and the VirtualBox preset carries
                // Removed="ok". The loader is expected to show that preset as a ticked checkbox.
                File.WriteAllText(wccf, "<Packages><Components>" +
                    "<Element Category=\"Fonts\" Name=\"Calibri\" Removed=\"true\" Tips=\"\" />" +
                    "<Element Category=\"Fonts\" Name=\"Arial\" Removed=\"false\" Tips=\"\" />" +
                    "<Element Category=\"Presets\" Name=\"VirtualBox\" Removed=\"ok\" Tips=\"\" />" +
                    "</Components></Packages>");
                Form1 form = Start();
                try
                {
                    TreeView fonts = Ui.Get<TreeView>(form, "CR_TreeView_Fonts");
                    // Nodes are added in the reverse of the file's order, so the checks below
                    // prove that nodes are matched by name, not position. Arial at index 0 stays
                    // unticked, and Calibri at index 1 is ticked.
                    fonts.Nodes.Add("Arial");
                    fonts.Nodes.Add("Calibri");
                    // Both answers are queued before the click, because the file dialog and the
                    // message box appear while it runs.
                    Ui.AnswerFileDialog(wccf);
                    Ui.AnswerMessageBox("OK");
                    Button restore = Ui.Get<Button>(form, "Presets_Button_CCFLoader");
                    ShowPageOf(form, restore);
                    restore.PerformClick();

                    Assert.False(fonts.Nodes[0].Checked);
                    Assert.True(fonts.Nodes[1].Checked);
                    Assert.True(Ui.Get<CheckBox>(form, "Presets_CheckBox_Presets_VirtualBox").Checked);
                    Assert.Equal(wccf, Ui.Get<TextBox>(form, "Presets_TextBox_CCFLoader").Text);
                    Assert.Equal(System.Drawing.Color.LightGreen, Ui.Get<TextBox>(form, "Presets_TextBox_CCFLoader").BackColor);
                }
                finally { Ui.CloseAll(); }
            }
        }

        /// <summary>Names the installer on the WR8Setup page and presses Add, as a user does.</summary>
        static Button AddSetupApp(Form1 form, string installer)
        {
            Ui.Get<TextBox>(form, "Customization_WR8Setup_TextBox_App").Text = installer;
            Button add = Ui.Get<Button>(form, "Customization_WR8Setup_Button_Add");
            ShowPageOf(form, add);
            add.PerformClick();
            return add;
        }

        [Fact]
        public void SetupAppsAddCopiesTheInstallerAndWritesItsLine()
        {
            using (var run = new RunFolder())
            {
                WriteConfig(run, "false", run.File("EXTRACT"), "<EasterEgg>Hide Splash Screen</EasterEgg>");
                string installer = run.File("tool-setup.exe");
                File.WriteAllText(installer, "installer");
                Form1 form = Start();
                try
                {
                    // These fields give the display name, the installer's file name and its silent
                    // switch. The switch follows the quoted %CDROM%\Install path in the script
                    // line checked below.
                    Ui.Get<TextBox>(form, "Customization_WR8Setup_TextBox_OtherApps_DisplayName").Text = "Tool";
                    Ui.Get<TextBox>(form, "Customization_WR8Setup_TextBox_OtherApps_Name").Text = "tool-setup.exe";
                    Ui.Get<TextBox>(form, "Customization_WR8Setup_TextBox_OtherApps_SilentSwitch").Text = "/S";
                    Button add = AddSetupApp(form, installer);

                    // The installer is copied under its own name into Install below the Extract
                    // folder, and adding it ticks the Activated box.
                    Assert.Equal("installer", File.ReadAllText(run.File("EXTRACT", "Install", "tool-setup.exe")));
                    Assert.Contains("\"%CDROM%\\Install\\tool-setup.exe\" /S", Ui.Get<RichTextBox>(form, "Customization_WR8Setup_RichTextBox").Text);
                    Assert.True(Ui.Get<CheckBox>(form, "Customization_WR8Setup_CheckBox_Activated").Checked);
                    Assert.False(add.Enabled);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void SetupAppsAddOf32Bit7ZipOnA64BitImageAssociatesFilesWithItsX86Folder()
        {
            using (var run = new RunFolder())
            {
                WriteConfig(run, "false", run.File("EXTRACT"), "<EasterEgg>Hide Splash Screen</EasterEgg>");
                // Config.xml still says x32, so only this empty Program Files (x86) folder under
                // MOUNT makes the image 64-bit here. The file associations must therefore point
                // into the x86 folder.
                Directory.CreateDirectory(run.File("MOUNT", "Program Files (x86)"));
                string installer = run.File("7z920.exe");
                File.WriteAllText(installer, "installer");
                Form1 form = Start();
                try
                {
                    Ui.Get<CheckBox>(form, "Customization_WR8Setup_CheckBox_Zip_AssociateFiles").Checked = true;
                    AddSetupApp(form, installer);

                    string script = Ui.Get<RichTextBox>(form, "Customization_WR8Setup_RichTextBox").Text;
                    // The 7z920.exe installer is expected under the name 7zip - 9 - x32.exe, not
                    // its own.
                    Assert.Contains("\"%CDROM%\\Install\\7zip - 9 - x32.exe\" /S", script);
                    Assert.Contains("ftype 7-Zip.7z=\"%SYSTEMDRIVE%\\Program Files (x86)\\7-Zip\\7zFM.exe\"", script);
                    Assert.DoesNotContain("%SYSTEMDRIVE%\\Program Files\\7-Zip", script);
                }
                finally { Ui.CloseAll(); }
            }
        }

        [Fact]
        public void SetupAppsAddOfXbmcFetchesItsExitMenu()
        {
            using (var run = new RunFolder())
            using (new WebHost())
            {
                WriteConfig(run, "false", run.File("EXTRACT"), "<EasterEgg>Hide Splash Screen</EasterEgg>");
                string installer = run.File("xbmc-13.0-gotham.exe");
                File.WriteAllText(installer, "installer");
                Form1 form = Start();
                try
                {
                    Ui.Get<CheckBox>(form, "Customization_WR8Setup_CheckBox_Xbmc_ExitMenu").Checked = true;
                    AddSetupApp(form, installer);

                    // The XBMC installer is stored under a fixed name, the fetched
                    // DialogButtonMenu.xml lands beside it, and the Xbmc group is hidden
                    // afterwards.
                    Assert.True(File.Exists(run.File("EXTRACT", "Install", "XBMC - 13 - Gotham.exe")));
                    Assert.Contains("<window>", File.ReadAllText(run.File("EXTRACT", "Install", "DialogButtonMenu.xml")));
                    Assert.False(Ui.Get<GroupBox>(form, "Customization_WR8Setup_GroupBox_Xbmc").Visible);
                }
                finally { Ui.CloseAll(); }
            }
        }
    }
}
