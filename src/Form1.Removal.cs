using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// What a removal method takes out, in words; CheckResourcesofRM shows it on the progress.
        /// </summary>
        private string RM_Removed;

        /// <summary>
        /// Apply: the presets become the "1" (keep) / "0" flags the removal methods read, every
        /// choice is written into Temp.xml, then bGW_Removal removes what Temp.xml holds.
        /// </summary>
        private void CR_Button_Apply_Click(object sender, EventArgs e)
        {
            Presets_VMware = Presets_CheckBox_Presets_VMware.Checked ? "1" : "0";
            Presets_VirtualBox = Presets_CheckBox_Presets_VirtualBox.Checked ? "1" : "0";
            Presets_Protect_WinSearch = Presets_CheckBox_Presets_ProtectWinSearch.Checked ? "1" : "0";
            Presets_Protect_Sysprep = Presets_CheckBox_Presets_ProtectSysprep.Checked ? "1" : "0";
            // Action Center's control panel carries the Windows Activation GUI (see the Temp.xml tip).
            Presets_Action_Center = Presets_CheckBox_Presets_ProtectWinActivate.Checked ? "1" : "0";
            B_Apply_WR8_All();
            CR_Button_Apply.Enabled = false;
            bGW_Removal.RunWorkerAsync();
        }

        private void bGW_Removal_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every removal step is a "/C ..." line for the command shell, run hidden. The APPS\
            // tool paths in those lines are relative to the program's folder.
            Remove_Process = new Process();
            Remove_Process.StartInfo.FileName = "cmd.exe";
            Remove_Process.StartInfo.WorkingDirectory = Current_Dir;
            Remove_Process.StartInfo.UseShellExecute = false;
            Remove_Process.StartInfo.CreateNoWindow = true;

            xml_Booster = new XmlDocument();
            xml_Booster.Load(Current_Dir + "\\APPS\\Temp.xml");
            xml_BoosterList = xml_Booster.GetElementsByTagName("Element");

            bGW_Removal_Accessories();
            bGW_Removal_Drivers();
            bGW_Removal_Fonts();
            bGW_Removal_Languages();
            bGW_Removal_Multimedia();
            bGW_Removal_Network();
            bGW_Removal_Services();
            bGW_Removal_Themes();
        }

        private void bGW_Removal_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            CR_Label_Progress.Text = "" + WR8_NameCompo + "";
        }

        private void bGW_Removal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CR_Label_Progress.Text = e.Error == null ? "Components removal done" : "" + e.Error.Message + "";
            CR_Button_Apply.Enabled = true;
        }

        private void CheckResourcesofRM()
        {
            WR8_NameCompo = "" + RM_Removed + "";
            bGW_Removal.ReportProgress(totalCompo);
        }

        /// <summary>
        /// The walk of bGW_Removal_Accessories for one category: each Temp.xml entry of that
        /// category whose state is exactly "true", "enable" or "disable" and whose name is in
        /// removals is shown on the progress, then removed. Other names are skipped.
        /// </summary>
        private void bGW_Removal_Category(string category, Dictionary<string, Action> removals)
        {
            Action removal;
            for (i = 0; i < xml_BoosterList.Count; i++)
            {
                if (xml_BoosterList.Item(i).Attributes.Item(2).InnerXml == "true" || xml_BoosterList.Item(i).Attributes.Item(2).InnerXml == "enable" || xml_BoosterList.Item(i).Attributes.Item(2).InnerXml == "disable")
                {
                    if (xml_BoosterList.Item(i).Attributes.Item(0).InnerXml == category && removals.TryGetValue(xml_BoosterList.Item(i).Attributes.Item(1).InnerXml, out removal))
                    {
                        WR8_NameCompo = "" + xml_BoosterList.Item(i).Attributes.Item(0).InnerXml + " - " + xml_BoosterList.Item(i).Attributes.Item(1).InnerXml + "";
                        bGW_Removal.ReportProgress(totalCompo);
                        removal();
                    }
                }
            }
        }
    }
}
