using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Start group: the user picks the folder the image was extracted to.
        /// </summary>
        private void Splash_Button_ExtractFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK) { Splash_ExtractFolder_Chosen(dialog.SelectedPath); }
            dialog.Dispose();
        }

        /// <summary>
        /// Lists the editions of sources\install.wim in the chosen folder with the imaging tool. Each
        /// edition goes on the radio button its name suggests (Enterprise, Pro, the plain edition, or
        /// "other" when that one is taken), with its index as Tag, and its default language pack on
        /// the label beside it, as the Languages entries of Temp.xml carry it (attribute 4).
        /// </summary>
        private void Splash_ExtractFolder_Chosen(String folder)
        {
            RadioButton[] buttons = { Splash_RadioButton_Windows8, Splash_RadioButton_Windows8Pro, Splash_RadioButton_Windows8Enterprise, Splash_RadioButton_Windows8other };
            Label[] labels = { Splash_Label_W8_Edition, Splash_Label_W8Pro_Edition, Splash_Label_W8Ent_Edition, Splash_Label_W8other_Edition };
            WR8_ExtractFolder = "" + folder + "";
            Splash_Label_ExtractFolder.Text = "" + folder + "";
            for (Int32 i = 0; i < buttons.Length; i++) { buttons[i].Text = ""; buttons[i].Tag = null; buttons[i].Checked = false; labels[i].Text = ""; }
            try
            {
                foreach (XmlNode image in ImageX_Info(WR8_ExtractFolder + "\\sources\\install.wim"))
                {
                    String name = image["NAME"].InnerText + "";
                    Int32 slot = name.Contains("Enterprise") ? 2 : name.Contains("Pro") ? 1 : 0;
                    if (buttons[slot].Text != "") { slot = 3; }
                    buttons[slot].Text = name;
                    buttons[slot].Tag = image.Attributes["INDEX"].Value + "";
                    labels[slot].Text = image.SelectSingleNode("WINDOWS/LANGUAGES/DEFAULT").InnerText + "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("There is an error reading \"" + WR8_ExtractFolder + "\\sources\\install.wim\" :\n\n" + ex.Message + "\n\nChoose the extracted image folder and the ImageX file in Options ...", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts the mount worker with the index of the chosen edition.
        /// </summary>
        private void Splash_Button_Mount_Click(object sender, EventArgs e)
        {
            foreach (RadioButton button in new RadioButton[] { Splash_RadioButton_Windows8, Splash_RadioButton_Windows8Pro, Splash_RadioButton_Windows8Enterprise, Splash_RadioButton_Windows8other })
            {
                if (button.Checked == true && button.Tag != null)
                {
                    Splash_GroupBox.Enabled = false;
                    bGW_Mount.RunWorkerAsync("" + button.Tag + "");
                }
            }
        }

        /// <summary>
        /// Mounts the chosen edition into WR8_MountFolder and loads its SOFTWARE, SYSTEM and DEFAULT
        /// hives as HKLM\WR8_Software, WR8_System and WR8_Default. When the extract folder holds
        /// sources\boot.wim (nothing else sets boot_Wim), its last image (the setup image) goes into
        /// TEMP_Boot with its hives as HKLM\WR8_Boot_Software and WR8_Boot_System, as the removal
        /// steps expect. WR8_Architecture then follows the mounted image.
        /// </summary>
        private void bGW_Mount_DoWork(object sender, DoWorkEventArgs e)
        {
            if (File.Exists(WR8_ExtractFolder + "\\sources\\boot.wim")) { boot_Wim = "1"; } else { boot_Wim = ""; }
            Directory.CreateDirectory(WR8_MountFolder);
            Mount_Cmd(ImageX_Command() + " /mountrw \"" + WR8_ExtractFolder + "\\sources\\install.wim\" " + e.Argument + " \"" + WR8_MountFolder + "\"");
            Mount_Cmd("REG LOAD \"HKLM\\WR8_Software\" \"" + WR8_MountFolder + "\\Windows\\System32\\config\\SOFTWARE\" & REG LOAD \"HKLM\\WR8_System\" \"" + WR8_MountFolder + "\\Windows\\System32\\config\\SYSTEM\" & REG LOAD \"HKLM\\WR8_Default\" \"" + WR8_MountFolder + "\\Windows\\System32\\config\\DEFAULT\"");
            if (boot_Wim == "1")
            {
                XmlNodeList boot = ImageX_Info(WR8_ExtractFolder + "\\sources\\boot.wim");
                Directory.CreateDirectory(Current_Dir + "\\TEMP_Boot");
                Mount_Cmd(ImageX_Command() + " /mountrw \"" + WR8_ExtractFolder + "\\sources\\boot.wim\" " + boot.Item(boot.Count - 1).Attributes["INDEX"].Value + " \"" + Current_Dir + "\\TEMP_Boot\"");
                Mount_Cmd("REG LOAD \"HKLM\\WR8_Boot_Software\" \"" + Current_Dir + "\\TEMP_Boot\\Windows\\System32\\config\\SOFTWARE\" & REG LOAD \"HKLM\\WR8_Boot_System\" \"" + Current_Dir + "\\TEMP_Boot\\Windows\\System32\\config\\SYSTEM\"");
            }
            // As Form6_Updates decides: a SysWOW64 folder marks a 64-bit image.
            if (Directory.Exists(WR8_MountFolder + "\\Windows\\SysWOW64")) { WR8_Architecture = "x64"; } else { WR8_Architecture = "x32"; }
        }

        /// <summary>
        /// Runs after the screens are filled from Temp.xml: the Services removal tree keeps only the
        /// services the mounted image holds, judged by the service key under the image's SYSTEM hive
        /// (HKLM\WR8_System\ControlSet001\Services) that the service's CR_Services_* method deletes.
        /// Services whose method deletes no key of their own stay listed.
        /// </summary>
        private void A_Mount_Services()
        {
            String[] keys = {
                "Application Experience|AeLookupSvc", "Beep|Beep", "Biometric|WbioSrvc", "BitLocker Drive Encryption|bdesvc",
                "BranchCache|PeerDistSvc", "Drive Optimizer|defragsvc", "Family Safety|WPCSvc", "File History|fhsvc",
                "Internet Connection Sharing (ICS)|SharedAccess", "Microsoft iSCSI Initiator|MSiSCSI", "Network Connected Devices Auto-Setup|NcdAutoSetup",
                "Quality Windows Audio Video Experience|QWAVE", "Remote Registry|RemoteRegistry", "Secondary Logon|seclogon", "Sensors Monitoring|SensrSvc",
                "Smart Card|SCardSvr", "SSDP Discovery|SSDPSRV", "Superfetch|SysMain", "Telnet|TlntSvr", "Time|W32Time", "UPnP Device Host|upnphost",
                "Volume Shadow Copy|VSS", "Windows Store|WSService", "Windows Update|wuauserv", "WLAN AutoConfig|WlanSvc", "WWAN AutoConfig|WwanSvc" };
            HashSet<String> held = new HashSet<String>(StringComparer.OrdinalIgnoreCase);
            foreach (String line in Mount_Cmd("REG QUERY \"HKLM\\WR8_System\\ControlSet001\\Services\"").Split('\n'))
            {
                Int32 at = line.IndexOf("ControlSet001\\Services\\", StringComparison.OrdinalIgnoreCase);
                if (at >= 0) { held.Add(line.Substring(at + 23).Trim().Split('\\')[0]); }
            }
            for (Int32 i = CR_TreeView_Services.Nodes.Count - 1; i >= 0; i--)
            {
                foreach (String key in keys)
                {
                    if (key.Split('|')[0] == CR_TreeView_Services.Nodes[i].Text && !held.Contains(key.Split('|')[1])) { CR_TreeView_Services.Nodes.RemoveAt(i); break; }
                }
            }
        }

        /// <summary>
        /// The imaging tool that Options copies to APPS\arch\ImageX_arch.exe. Left unquoted like the
        /// removal steps' APPS\arch\SetACL_arch.exe: cmd.exe /C drops the first and last quote of a
        /// line that starts with one.
        /// </summary>
        private String ImageX_Command()
        {
            return "APPS\\" + WR8_Architecture + "\\ImageX_" + WR8_Architecture + ".exe";
        }

        /// <summary>
        /// The images of a .wim file, as the imaging tool's /info lists them (IMAGE nodes of its XML).
        /// </summary>
        private XmlNodeList ImageX_Info(String wim)
        {
            String output = Mount_Cmd(ImageX_Command() + " /info \"" + wim + "\"");
            XmlDocument info = new XmlDocument();
            info.LoadXml(output.Substring(output.IndexOf("<WIM>"), output.IndexOf("</WIM>") + 6 - output.IndexOf("<WIM>")));
            return info.GetElementsByTagName("IMAGE");
        }

        /// <summary>
        /// Runs one command line through cmd.exe /C, as the removal steps do, and returns its output.
        /// </summary>
        private String Mount_Cmd(String command)
        {
            Process Mount_Process = new Process();
            Mount_Process.StartInfo.FileName = "cmd.exe";
            Mount_Process.StartInfo.Arguments = "/C " + command;
            Mount_Process.StartInfo.UseShellExecute = false;
            Mount_Process.StartInfo.CreateNoWindow = true;
            Mount_Process.StartInfo.RedirectStandardOutput = true;
            Mount_Process.Start();
            String output = Mount_Process.StandardOutput.ReadToEnd();
            Mount_Process.WaitForExit();
            Mount_Process.Close();
            return output;
        }
    }
}
