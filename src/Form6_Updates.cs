/*
 * Provides a form that downloads an XML update catalog, lists the updates for the chosen 32- or
 * 64-bit image in a checkbox tree, and downloads the ticked ones into a chosen folder on a
 * background worker. Load reads Config.xml and Temp.xml to detect the architecture and restore the
 * previous folder and catalog name. The architecture radio buttons write an (x32) or (x64) marker
 * into the catalog group box caption, and every later step reads that marker to pick the matching
 * child entry of a catalog element. The Check button saves the catalog to APPS\Updates.wcu, fills
 * the tree and greens the files already present; Download counts the ticked nodes and starts the
 * worker, whose completion records the catalog name in Temp.xml and closes the form. Catalog
 * attributes are read by position, so their order in the XML is part of the contract, and the
 * string field BGW decides whether closing asks for confirmation.
 */
namespace Win8Reducer
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;
    using System.Resources;

    public class Form6_Updates : Form
    {
        /// <summary>
        /// Busy flag kept as a string: "1" while the catalog check or the download runs, "0" once
        /// they finish. Only "0" makes FormClosing ask for confirmation. Any other value, including
        /// the initial null, lets the form close with no prompt and leaves APPS/Updates.wcu on
        /// disk.
        /// </summary>
        private string BGW;
        /// <summary>
        /// Number of ticked root tree nodes, counted by the Download click. DoWork prints it in the
        /// status text and ProgressChanged uses it to size the progress bar.
        /// </summary>
        private int totalCompo;
        private GroupBox Updates_GroupBox;
        private PictureBox Updates_PictureBox_Updates;
        /// <summary>
        /// Its caption doubles as the architecture selector. Every method tests it for the "(x32)"
        /// or "(x64)" marker to choose between ChildNodes[0] and ChildNodes[1] of a catalog Update
        /// element, or between attribute 0 and attribute 1 of an Old element.
        /// </summary>
        private GroupBox Updates_GroupBox_CheckFile;
        private PictureBox Updates_PictureBox_Choose;
        private Button Updates_Button_Download;
        private GroupBox Updates_GroupBox_Updates;
        /// <summary>
        /// Read-only box holding the target folder, filled by the folder dialog or by the "Updates
        /// Folder" entry of Temp.xml. Every download, delete and existence check builds its path as
        /// this text + "\" + file name.
        /// </summary>
        private TextBox Update_TextBox_Choose;        
        private Button Updates_Button_Choose_Moderate;
        private Button Updates_Button_Choose_Important;
        private Button Updates_Button_Choose_Critical;
        private Button Updates_Button_FileCheck;
        private GroupBox Updates_GroupBox_Choose;
        private PictureBox Updates_PictureBox_Download;
        private Button Updates_Button_Choose;
        /// <summary>
        /// Holds one root node per listed update, with the text attribute 0 + " - " + attribute 1.
        /// DoWork rebuilds that same string to map a ticked node back to its XML element. A
        /// LightGreen back colour marks an update whose file is already in the folder.
        /// </summary>
        private TreeView Updates_Treeview_Updates;
        private ProgressBar Updates_ProgressBar_Download;
        private GroupBox Updates_GroupBox_Download;
        private Button Updates_Button_Choose_Low;
        private Button Updates_Button_Choose_UpdateRollup;
        private Label Updates_Label_FileCheck_Previous;
        private Label Updates_Label_FileCheck_New;
        private GroupBox Updates_GroupBox_Informations;
        private Label Updates_Label_FileCheck_New_Name;
        private Label Updates_Label_FileCheck_Previous_Name;
        private Button Updates_Button_Choose_Net45;
        private Button Updates_Button_Choose_Net35;
        private Button Updates_Button_Choose_IE10;
        private Button Updates_Button_Choose_OtherTools;
        private Button Updates_Button_Choose_Silverlight;
        private Label Updates_Label_Informations_Size;
        private Label Updates_Label_Informations_Link;
        private LinkLabel Updates_LinkLabel_Informations_Link;
        private Label Updates_Label_Informations_Size_Info;
        /// <summary>
        /// Runs DoWork off the UI thread. InitializeComponent turns on WorkerReportsProgress so
        /// that ReportProgress can raise ProgressChanged.
        /// </summary>
        private BackgroundWorker bGW_Updates_Dowload;
        private Label Updates_Label_Download;
        private RadioButton Updates_RadioButton_Architecture_x64;
        private RadioButton Updates_RadioButton_Architecture_x32;
        private GroupBox Updates_GroupBox_Architecture;
        private PictureBox pictureBox1;
        /// <summary>
        /// Mount folder read from Config.xml. It stays null in standalone mode, so Load tests
        /// Directory.Exists("") and skips architecture detection.
        /// </summary>
        private String WR8_MountFolder;
        /// <summary>
        /// Starts disabled. Only the catalog check enables it, and only when at least one file
        /// named by an Old element is found in the folder. DoWork deletes those files only while
        /// the box is both enabled and ticked.
        /// </summary>
        private CheckBox Updates_CheckBox_Updates_Deprecated;
        private Button Updates_Button_Choose_VisualC;
        private CheckBox Updates_CheckBox_VisualC_x64;
        private IContainer components;

        /// <summary>
        /// Only builds the controls. All file and catalog reading happens in the Load handler and
        /// later events.
        /// </summary>
        public Form6_Updates()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Runs on the worker thread. It reloads the catalog saved by the Check button and may
        /// first delete deprecated files. Then, for each ticked root node, it finds the Update
        /// element whose "attr0 - attr1" text matches and downloads that element's file or files
        /// for the current architecture into the chosen folder. Downloads run one at a time in tree
        /// order. Any exception ends the loop and reaches RunWorkerCompleted as e.Error, and files
        /// fetched before it stay on disk.
        /// </summary>
        private void bGW_Updates_Dowload_DoWork(object sender, DoWorkEventArgs e)
        {
            XmlElement documentElement = null;
            XmlDocument updatesDocument = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities named in the
            // downloaded catalog.
            updatesDocument.XmlResolver = null;
            updatesDocument.Load("APPS\\Updates.wcu");
            documentElement = updatesDocument.DocumentElement;
            // Deletion runs only when the check found a deprecated file, which enabled the box,
            // and the user ticked it.
            if ((this.Updates_CheckBox_Updates_Deprecated.Enabled == true) && (this.Updates_CheckBox_Updates_Deprecated.Checked == true))
            {
                // Each Old element names an outdated file by position: attribute 0 for the 32-bit
                // image and attribute 1 for the 64-bit one.
                XmlNodeList oldUpdateNodes = documentElement.GetElementsByTagName("Old");
                for (int k = 0; k < oldUpdateNodes.Count; k++)
                {
                    if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x32)"))
                    {
                        // An empty name is skipped, because "folder\" + "" would name the folder
                        // itself. The File.Exists test keeps Delete from running for files that
                        // are already gone.
                        if (((oldUpdateNodes.Item(k).Attributes.Item(0).InnerXml != "") && File.Exists(string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", oldUpdateNodes.Item(k).Attributes.Item(0).InnerXml }))))
                        {
                            File.Delete(string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", oldUpdateNodes.Item(k).Attributes.Item(0).InnerXml }));
                        }
                    }
                    else if ((this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x64)") && (oldUpdateNodes.Item(k).Attributes.Item(1).InnerXml != "")) && File.Exists(string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", oldUpdateNodes.Item(k).Attributes.Item(1).InnerXml })))
                    {
                        File.Delete(string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", oldUpdateNodes.Item(k).Attributes.Item(1).InnerXml }));
                    }
                }
            }
            // GetNodeCount(true) also counts child nodes, but the check adds only root nodes, so
            // here the count equals the number of entries in Nodes.
            int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
            XmlNodeList updateNodes = documentElement.GetElementsByTagName("Update");
            // Outer loop over tree nodes, inner loop over catalog elements. Every ticked node is
            // compared with every Update element, so each match triggers its own download.
            for (int i = 0; i <= (nodeCount - 1); i++)
            {
                if (this.Updates_Treeview_Updates.Nodes[i].Checked == true)
                {
                    for (int j = 0; j < updateNodes.Count; j++)
                    {
                        // A node maps to an element when its text equals attribute 0 + " - " +
                        // attribute 1 exactly, the format the check used to create it. If two
                        // elements produce the same text, both are downloaded.
                        if (this.Updates_Treeview_Updates.Nodes[i].Text == string.Concat(new object[] { updateNodes.Item(j).Attributes.Item(0).InnerXml, " - ", updateNodes.Item(j).Attributes.Item(1).InnerText }))
                        {
                            if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x32)"))
                            {
                                // Updates with no 32-bit URL in attribute 0 of the first child are
                                // skipped. The check never lists them for x32 anyway.
                                if (updateNodes.Item(j).ChildNodes[0].Attributes.Item(0).InnerXml != "")
                                {
                                    // Each child entry carries the URL in attribute 0, a display
                                    // value in attribute 1 and the local file name in attribute 2.
                                    WebClient client = new WebClient();
                                    // Example: with 3 ticked updates, an element named KB1 whose
                                    // 32-bit entry shows "2 MB" yields "3 Updates (Current : KB1 -
                                    // 2 MB)". The number is the total count, not the position in
                                    // the run.
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[0].Attributes.Item(1).InnerXml, ")" }));

                                    // Blocks until the file is saved and replaces any file of the
                                    // same name. A network or write failure throws, which aborts
                                    // the remaining updates.
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[0].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[0].Attributes.Item(2).InnerXml }));                                    

                                    // ProgressChanged ignores this value and advances by a fixed
                                    // step, so only the number of calls matters.
                                    this.bGW_Updates_Dowload.ReportProgress(this.totalCompo);
                                }
                            }
                            else if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x64)") && (updateNodes.Item(j).ChildNodes[1].Attributes.Item(0).InnerXml != ""))
                            {
                                // This x64 branch runs only when the second child has a URL.
                                WebClient client = new WebClient();
                                // For the labels "2012", "2010 SP1", "2008 SP1" and "2005 SP1",
                                // both child entries are downloaded: first the 32-bit file, then
                                // the 64-bit one. Each download gets its own status text.
                                if (updateNodes.Item(j).Attributes.Item(1).InnerText == "2012")
                                {
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[0].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[0].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[0].Attributes.Item(2).InnerXml }));                                    
                                    
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[1].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[1].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[1].Attributes.Item(2).InnerXml }));                                    
                                }
                                else if (updateNodes.Item(j).Attributes.Item(1).InnerText == "2010 SP1")
                                {
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[0].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[0].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[0].Attributes.Item(2).InnerXml }));                                    
                                    
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[1].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[1].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[1].Attributes.Item(2).InnerXml }));                                  
                                }
                                else if (updateNodes.Item(j).Attributes.Item(1).InnerText == "2008 SP1")
                                {
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[0].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[0].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[0].Attributes.Item(2).InnerXml }));

                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[1].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[1].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[1].Attributes.Item(2).InnerXml }));
                                }
                                else if (updateNodes.Item(j).Attributes.Item(1).InnerText == "2005 SP1")
                                {
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[0].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[0].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[0].Attributes.Item(2).InnerXml }));
                                    
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[1].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[1].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[1].Attributes.Item(2).InnerXml }));                                    
                                }
                                else
                                {
                                    // Every other x64 update fetches only the second child's file.
                                    this.SetDownloadLabel(string.Concat(new object[] { "", this.totalCompo, " Updates (Current : ", updateNodes.Item(j).Attributes.Item(1).InnerText, " - ", updateNodes.Item(j).ChildNodes[1].Attributes.Item(1).InnerXml, ")" }));
                                    client.DownloadFile(updateNodes.Item(j).ChildNodes[1].Attributes.Item(0).InnerXml, 
                                        string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", updateNodes.Item(j).ChildNodes[1].Attributes.Item(2).InnerXml }));
                                }
                                // One report per update, however many files it fetched, so the bar
                                // is full after totalCompo reports.
                                this.bGW_Updates_Dowload.ReportProgress(this.totalCompo);
                            }
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Sets the status label from either thread. From the worker, InvokeRequired is true and
        /// Invoke runs the assignment on the UI thread, blocking the worker until it is done. From
        /// the UI thread, the text is set directly.
        /// </summary>
        private void SetDownloadLabel(string text)
        {
            if (this.Updates_Label_Download.InvokeRequired)
            {
                this.Updates_Label_Download.Invoke((MethodInvoker)delegate { this.Updates_Label_Download.Text = text; });
            }
            else
            {
                this.Updates_Label_Download.Text = text;
            }
        }

        /// <summary>
        /// Runs on the UI thread. Maximum is totalCompo squared and Step is totalCompo, so each
        /// report fills one totalCompo-th of the bar. Example: with 4 updates, Maximum is 16 and
        /// Step is 4, so four reports reach 16. Re-applying the same bounds on each call leaves the
        /// current Value as it is.
        /// </summary>
        private void bGW_Updates_Dowload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Updates_ProgressBar_Download.Minimum = 0;
            this.Updates_ProgressBar_Download.Maximum = this.totalCompo * this.totalCompo;
            this.Updates_ProgressBar_Download.Step = this.totalCompo;
            this.Updates_ProgressBar_Download.PerformStep();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished or threw.
        /// </summary>
        private void bGW_Updates_Dowload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            XmlNodeList list;
            XmlDocument document = null;
            if (e.Error != null)
            {
                this.Updates_Label_Download.Visible = false;
                // Shows the text of the exception that stopped DoWork, such as a WebClient or file
                // error.
                MessageBox.Show("An error occurred while downloading the updates ...\n\n" + e.Error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Updates_Button_Download.Enabled = true;
                this.Updates_GroupBox_Choose.Enabled = true;
                this.Updates_GroupBox_CheckFile.Enabled = true;
                this.Updates_GroupBox_Updates.Enabled = true;
                // Re-enabling the groups and resetting BGW lets the user retry the download or
                // close the form with confirmation.
                this.BGW = "0";
                return;
            }
            // On success, the catalog name shown as New is stored in attribute 4 of the "Updates
            // Folder" element, so the next Load shows it as Current. A missing or malformed
            // Temp.xml is ignored, and the success message still appears.
            try
            {
                document = new XmlDocument();
                document.Load("APPS\\Temp.xml");
                list = document.GetElementsByTagName("Element");
                for (int i = 0; i < list.Count; i++)
                {
                    // Elements are matched on the text of attribute 1. Save runs inside the loop,
                    // once per matching element.
                    if (list.Item(i).Attributes.Item(1).InnerXml == "Updates Folder")
                    {
                        list.Item(i).Attributes.Item(4).InnerXml = string.Concat(new object[] { "", this.Updates_Label_FileCheck_New_Name.Text, "" });
                        document.Save("APPS\\Temp.xml");
                    }
                }
            }
            catch (Exception)
            {
            }
            this.Updates_Label_Download.Visible = false;
            MessageBox.Show("All files have been downloaded successfully ...", "JOB FINISHED", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // BGW must be "0" before Close so that FormClosing asks for confirmation. Answering No
            // keeps the form open after the success message.
            this.BGW = "0";
            base.Close();
        }

        /// <summary>
        /// Asks for confirmation only when BGW is "0". No cancels the close.
        /// </summary>
        private void Form6_Updates_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.BGW == "0")
            {
                DialogResult result = MessageBox.Show("          Are you sure ?", "EXIT", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else if ((result == DialogResult.Yes) && File.Exists("APPS/Updates.wcu"))
                {
                    // Yes deletes the cached catalog, so the next check must download it again.
                    File.Delete("APPS/Updates.wcu");
                }
            }
        }

        /// <summary>
        /// Restores state when the form opens. It reads the third child of the Config node as the
        /// mount folder. A missing file, missing node or too few children throws, which switches
        /// the form to standalone mode with the mount folder left null. It then detects the
        /// architecture and restores the folder and the previous catalog name from Temp.xml.
        /// </summary>
        private void Form6_Updates_Load(object sender, EventArgs e)
        {
            XmlDocument tempDocument = null;
            XmlDocument configDocument = null;
            XmlNodeList list = null;
            XmlNode configNode = null;
            try
            {
                configDocument = new XmlDocument();
                configDocument.Load("APPS\\Config.xml");
                configNode = configDocument.SelectSingleNode("Config");
                this.WR8_MountFolder = "" + configNode.ChildNodes[2].InnerText + "";
            }
            catch (Exception)
            {
                MessageBox.Show("You could just download updates for future use, so " +
                    "if you want to integrate them you need to mount your Wim file or an ISO with WinReducer ....", "INFORMATIONS", 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                this.Text = "Standalone Updates Download Tool";
            }
            if (Directory.Exists(string.Concat(new object[] { "", this.WR8_MountFolder, "" })))
            {
                // A SysWOW64 folder under Windows marks a 64-bit image, and a Windows folder
                // without it marks a 32-bit one. Setting Checked fires the matching CheckedChanged
                // handler, which writes the caption marker and shows the folder groups. Both radio
                // buttons are then locked so the marker cannot change. If neither folder exists,
                // the user must pick an architecture by hand.
                if (Directory.Exists(string.Concat(new object[] { "", this.WR8_MountFolder, @"\Windows\SysWOW64" })))
                {
                    this.Updates_GroupBox_CheckFile.Text = "WinReducer Catalog Updates for Windows 8 (x64)";
                    this.Updates_RadioButton_Architecture_x64.Checked = true;
                    this.Updates_RadioButton_Architecture_x32.Enabled = false;
                    this.Updates_RadioButton_Architecture_x64.Enabled = false;
                }
                else if (Directory.Exists(string.Concat(new object[] { "", this.WR8_MountFolder, @"\Windows" })))
                {
                    this.Updates_GroupBox_CheckFile.Text = "WinReducer Catalog Updates for Windows 8 (x32)";
                    this.Updates_RadioButton_Architecture_x32.Checked = true;
                    this.Updates_RadioButton_Architecture_x32.Enabled = false;
                    this.Updates_RadioButton_Architecture_x64.Enabled = false;
                }
                try
                {
                    // In Temp.xml, the "Updates Folder" element holds the folder in attribute 3
                    // and the last downloaded catalog name in attribute 4. A read failure only
                    // clears the name.
                    tempDocument = new XmlDocument();
                    tempDocument.Load("APPS\\Temp.xml");
                    list = tempDocument.GetElementsByTagName("Element");
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list.Item(i).Attributes.Item(1).InnerXml == "Updates Folder")
                        {
                            // A restored folder skips the folder dialog. The check group appears
                            // below because this text is no longer empty.
                            this.Update_TextBox_Choose.Text = "" + list.Item(i).Attributes.Item(3).InnerXml + "";
                            this.Updates_Label_FileCheck_Previous_Name.Text = "" + list.Item(i).Attributes.Item(4).InnerXml + "";
                            Color green = Color.Green;
                            this.Updates_Label_FileCheck_Previous_Name.ForeColor = green;
                        }
                    }
                }
                catch (Exception)
                {
                    this.Updates_Label_FileCheck_Previous_Name.Text = "";
                }
            }
            if (this.Update_TextBox_Choose.Text != "")
            {
                this.Updates_GroupBox_CheckFile.Visible = true;
            }
            // When no previous catalog is known, it shows NONE in red. Any downloaded catalog name
            // then differs from it and triggers the new-catalog message.
            if (this.Updates_Label_FileCheck_Previous_Name.Text == "")
            {
                Color red = Color.Red;
                this.Updates_Label_FileCheck_Previous_Name.ForeColor = red;
                this.Updates_Label_FileCheck_Previous_Name.Text = "NONE";
            }
        }

        /// <summary>
        /// Builds the control tree and wires every event handler. Most groups start hidden, and the
        /// Download button and the deprecated checkbox start disabled. They are revealed or enabled
        /// in stages by the architecture handlers, the folder dialog and the catalog check. The New
        /// label starts with placeholder text that the check overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form6_Updates));
            this.Updates_GroupBox = new GroupBox();
            this.Updates_GroupBox_Download = new GroupBox();
            this.Updates_Label_Download = new Label();
            this.Updates_Button_Download = new Button();
            this.Updates_ProgressBar_Download = new ProgressBar();
            this.Updates_GroupBox_Choose = new GroupBox();
            this.Updates_Button_Choose = new Button();
            this.Updates_PictureBox_Download = new PictureBox();
            this.Update_TextBox_Choose = new TextBox();
            this.Updates_GroupBox_Updates = new GroupBox();
            this.Updates_CheckBox_VisualC_x64 = new CheckBox();
            this.Updates_Button_Choose_VisualC = new Button();
            this.Updates_CheckBox_Updates_Deprecated = new CheckBox();
            this.Updates_Button_Choose_OtherTools = new Button();
            this.Updates_Button_Choose_Silverlight = new Button();
            this.Updates_Button_Choose_IE10 = new Button();
            this.Updates_PictureBox_Updates = new PictureBox();
            this.Updates_Button_Choose_Net45 = new Button();
            this.Updates_Button_Choose_Net35 = new Button();
            this.Updates_GroupBox_Informations = new GroupBox();
            this.Updates_LinkLabel_Informations_Link = new LinkLabel();
            this.Updates_Label_Informations_Size_Info = new Label();
            this.Updates_Label_Informations_Link = new Label();
            this.Updates_Label_Informations_Size = new Label();
            this.Updates_Button_Choose_UpdateRollup = new Button();
            this.Updates_Button_Choose_Low = new Button();
            this.Updates_Treeview_Updates = new TreeView();
            this.Updates_Button_Choose_Moderate = new Button();
            this.Updates_Button_Choose_Important = new Button();
            this.Updates_Button_Choose_Critical = new Button();
            this.Updates_GroupBox_CheckFile = new GroupBox();
            this.Updates_Label_FileCheck_New_Name = new Label();
            this.Updates_Label_FileCheck_Previous_Name = new Label();
            this.Updates_Label_FileCheck_New = new Label();
            this.Updates_PictureBox_Choose = new PictureBox();
            this.Updates_Label_FileCheck_Previous = new Label();
            this.Updates_Button_FileCheck = new Button();
            this.bGW_Updates_Dowload = new BackgroundWorker();
            this.Updates_RadioButton_Architecture_x32 = new RadioButton();
            this.Updates_RadioButton_Architecture_x64 = new RadioButton();
            this.Updates_GroupBox_Architecture = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.Updates_GroupBox.SuspendLayout();
            this.Updates_GroupBox_Download.SuspendLayout();
            this.Updates_GroupBox_Choose.SuspendLayout();
            ((ISupportInitialize)(this.Updates_PictureBox_Download)).BeginInit();
            this.Updates_GroupBox_Updates.SuspendLayout();
            ((ISupportInitialize)(this.Updates_PictureBox_Updates)).BeginInit();
            this.Updates_GroupBox_Informations.SuspendLayout();
            this.Updates_GroupBox_CheckFile.SuspendLayout();
            ((ISupportInitialize)(this.Updates_PictureBox_Choose)).BeginInit();
            this.Updates_GroupBox_Architecture.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.Updates_GroupBox.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox.Controls.Add(this.Updates_GroupBox_Download);
            this.Updates_GroupBox.Controls.Add(this.Updates_GroupBox_Choose);
            this.Updates_GroupBox.Controls.Add(this.Updates_GroupBox_Updates);
            this.Updates_GroupBox.Controls.Add(this.Updates_GroupBox_CheckFile);
            this.Updates_GroupBox.Location = new Point(12, 0x62);
            this.Updates_GroupBox.Name = "Updates_GroupBox";
            this.Updates_GroupBox.Size = new Size(0x2a2, 0x285);
            this.Updates_GroupBox.TabIndex = 2;
            this.Updates_GroupBox.TabStop = false;
            this.Updates_GroupBox.Visible = false;
            this.Updates_GroupBox_Download.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox_Download.Controls.Add(this.Updates_Label_Download);
            this.Updates_GroupBox_Download.Controls.Add(this.Updates_Button_Download);
            this.Updates_GroupBox_Download.Controls.Add(this.Updates_ProgressBar_Download);
            this.Updates_GroupBox_Download.Location = new Point(6, 0x210);
            this.Updates_GroupBox_Download.Name = "Updates_GroupBox_Download";
            this.Updates_GroupBox_Download.Size = new Size(668, 111);
            this.Updates_GroupBox_Download.TabIndex = 8;
            this.Updates_GroupBox_Download.TabStop = false;
            this.Updates_GroupBox_Download.Visible = false;
            this.Updates_Label_Download.BackColor = Color.LightGray;
            this.Updates_Label_Download.BorderStyle = BorderStyle.Fixed3D;
            this.Updates_Label_Download.Cursor = Cursors.Default;
            this.Updates_Label_Download.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Label_Download.ForeColor = Color.Black;
            this.Updates_Label_Download.Location = new Point(6, 0x4c);
            this.Updates_Label_Download.Name = "Updates_Label_Download";
            this.Updates_Label_Download.Size = new Size(0x289, 30);
            this.Updates_Label_Download.TabIndex = 8;
            this.Updates_Label_Download.Text = ".:: Preparing Updates Download ::.";
            this.Updates_Label_Download.TextAlign = ContentAlignment.MiddleCenter;
            this.Updates_Label_Download.Visible = false;
            this.Updates_Button_Download.AutoSize = true;
            this.Updates_Button_Download.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Download.Cursor = Cursors.Hand;
            this.Updates_Button_Download.Enabled = false;
            this.Updates_Button_Download.FlatAppearance.BorderSize = 5;
            this.Updates_Button_Download.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Download.Location = new Point(0xed, 15);
            this.Updates_Button_Download.Name = "Updates_Button_Download";
            this.Updates_Button_Download.Size = new Size(0xba, 0x1b);
            this.Updates_Button_Download.TabIndex = 3;
            this.Updates_Button_Download.Text = "DOWNLOAD";
            this.Updates_Button_Download.UseVisualStyleBackColor = true;
            this.Updates_Button_Download.Click += new EventHandler(this.Updates_Button_Download_Click);
            this.Updates_ProgressBar_Download.Location = new Point(6, 0x30);
            this.Updates_ProgressBar_Download.Name = "Updates_ProgressBar_Download";
            this.Updates_ProgressBar_Download.Size = new Size(0x289, 0x17);
            this.Updates_ProgressBar_Download.TabIndex = 7;
            this.Updates_GroupBox_Choose.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox_Choose.Controls.Add(this.Updates_Button_Choose);
            this.Updates_GroupBox_Choose.Controls.Add(this.Updates_PictureBox_Download);
            this.Updates_GroupBox_Choose.Controls.Add(this.Update_TextBox_Choose);
            this.Updates_GroupBox_Choose.Location = new Point(6, 0x16);
            this.Updates_GroupBox_Choose.Name = "Updates_GroupBox_Choose";
            this.Updates_GroupBox_Choose.Size = new Size(0x296, 0x5d);
            this.Updates_GroupBox_Choose.TabIndex = 5;
            this.Updates_GroupBox_Choose.TabStop = false;
            this.Updates_GroupBox_Choose.Text = "Backup Updates Folder";
            this.Updates_GroupBox_Choose.Visible = false;
            this.Updates_Button_Choose.AutoSize = true;
            this.Updates_Button_Choose.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose.Cursor = Cursors.Hand;
            this.Updates_Button_Choose.FlatAppearance.BorderSize = 2;
            this.Updates_Button_Choose.Location = new Point(0x48, 0x26);
            this.Updates_Button_Choose.Name = "Updates_Button_Choose";
            this.Updates_Button_Choose.Size = new Size(0x67, 0x1b);
            this.Updates_Button_Choose.TabIndex = 6;
            this.Updates_Button_Choose.Text = "Choose ...";
            this.Updates_Button_Choose.UseVisualStyleBackColor = true;
            this.Updates_Button_Choose.Click += new EventHandler(this.Updates_Button_Choose_Click);
            this.Updates_PictureBox_Download.BorderStyle = BorderStyle.Fixed3D;
            this.Updates_PictureBox_Download.Enabled = false;
            this.Updates_PictureBox_Download.Image = (Image)resources.GetObject("Updates_PictureBox_Download.Image");
            this.Updates_PictureBox_Download.Location = new Point(6, 0x16);
            this.Updates_PictureBox_Download.Name = "Updates_PictureBox_Download";
            this.Updates_PictureBox_Download.Size = new Size(60, 60);
            this.Updates_PictureBox_Download.SizeMode = PictureBoxSizeMode.Zoom;
            this.Updates_PictureBox_Download.TabIndex = 6;
            this.Updates_PictureBox_Download.TabStop = false;
            this.Update_TextBox_Choose.BackColor = SystemColors.Window;
            this.Update_TextBox_Choose.Enabled = false;
            this.Update_TextBox_Choose.Location = new Point(0xb5, 0x29);
            this.Update_TextBox_Choose.Name = "Update_TextBox_Choose";
            this.Update_TextBox_Choose.ReadOnly = true;
            this.Update_TextBox_Choose.Size = new Size(0x1db, 0x17);
            this.Update_TextBox_Choose.TabIndex = 1;
            this.Updates_GroupBox_Updates.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_CheckBox_VisualC_x64);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_VisualC);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_CheckBox_Updates_Deprecated);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_OtherTools);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Silverlight);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_IE10);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_PictureBox_Updates);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Net45);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Net35);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_GroupBox_Informations);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_UpdateRollup);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Low);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Treeview_Updates);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Moderate);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Important);
            this.Updates_GroupBox_Updates.Controls.Add(this.Updates_Button_Choose_Critical);
            this.Updates_GroupBox_Updates.Location = new Point(6, 220);
            this.Updates_GroupBox_Updates.Name = "Updates_GroupBox_Updates";
            this.Updates_GroupBox_Updates.Size = new Size(668, 302);
            this.Updates_GroupBox_Updates.TabIndex = 4;
            this.Updates_GroupBox_Updates.TabStop = false;
            this.Updates_GroupBox_Updates.Text = "Updates";
            this.Updates_GroupBox_Updates.Visible = false;
            this.Updates_CheckBox_VisualC_x64.AutoSize = true;
            this.Updates_CheckBox_VisualC_x64.BackgroundImageLayout = ImageLayout.None;
            this.Updates_CheckBox_VisualC_x64.Location = new Point(644, 0xb8);
            this.Updates_CheckBox_VisualC_x64.Name = "Updates_CheckBox_VisualC_x64";
            this.Updates_CheckBox_VisualC_x64.Size = new Size(0x12, 0x11);
            this.Updates_CheckBox_VisualC_x64.TabIndex = 0x13;
            this.Updates_CheckBox_VisualC_x64.UseVisualStyleBackColor = true;
            this.Updates_CheckBox_VisualC_x64.Visible = false;
            this.Updates_Button_Choose_VisualC.AutoSize = true;
            this.Updates_Button_Choose_VisualC.BackColor = Color.White;
            this.Updates_Button_Choose_VisualC.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_VisualC.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_VisualC.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_VisualC.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_VisualC.ForeColor = Color.Black;
            this.Updates_Button_Choose_VisualC.Location = new Point(0x245, 0xae);
            this.Updates_Button_Choose_VisualC.Name = "Updates_Button_Choose_VisualC";
            this.Updates_Button_Choose_VisualC.Size = new Size(0x52, 0x1b);
            this.Updates_Button_Choose_VisualC.TabIndex = 0x12;
            this.Updates_Button_Choose_VisualC.Text = "Visual C++";
            this.Updates_Button_Choose_VisualC.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_VisualC.Click += new EventHandler(this.Updates_Button_Choose_VisualC_Click);
            this.Updates_CheckBox_Updates_Deprecated.AutoSize = true;
            this.Updates_CheckBox_Updates_Deprecated.Enabled = false;
            this.Updates_CheckBox_Updates_Deprecated.Location = new Point(0xed, 15);
            this.Updates_CheckBox_Updates_Deprecated.Name = "Updates_CheckBox_Updates_Deprecated";
            this.Updates_CheckBox_Updates_Deprecated.RightToLeft = RightToLeft.No;
            this.Updates_CheckBox_Updates_Deprecated.Size = new Size(0x116, 0x15);
            this.Updates_CheckBox_Updates_Deprecated.TabIndex = 0x11;
            this.Updates_CheckBox_Updates_Deprecated.Text = "Delete deprecated updates files";
            this.Updates_CheckBox_Updates_Deprecated.TextAlign = ContentAlignment.MiddleCenter;
            this.Updates_CheckBox_Updates_Deprecated.UseVisualStyleBackColor = true;
            this.Updates_Button_Choose_OtherTools.AutoSize = true;
            this.Updates_Button_Choose_OtherTools.BackColor = Color.White;
            this.Updates_Button_Choose_OtherTools.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_OtherTools.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_OtherTools.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_OtherTools.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_OtherTools.ForeColor = Color.Black;
            this.Updates_Button_Choose_OtherTools.Location = new Point(0x246, 0xcf);
            this.Updates_Button_Choose_OtherTools.Name = "Updates_Button_Choose_OtherTools";
            this.Updates_Button_Choose_OtherTools.Size = new Size(80, 0x1b);
            this.Updates_Button_Choose_OtherTools.TabIndex = 0x10;
            this.Updates_Button_Choose_OtherTools.Text = "Other Tools";
            this.Updates_Button_Choose_OtherTools.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_OtherTools.Click += new EventHandler(this.Updates_Button_Choose_OtherTools_Click);
            this.Updates_Button_Choose_Silverlight.AutoSize = true;
            this.Updates_Button_Choose_Silverlight.BackColor = Color.White;
            this.Updates_Button_Choose_Silverlight.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Silverlight.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Silverlight.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Silverlight.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Silverlight.ForeColor = Color.Black;
            this.Updates_Button_Choose_Silverlight.Location = new Point(0x246, 0x8d);
            this.Updates_Button_Choose_Silverlight.Name = "Updates_Button_Choose_Silverlight";
            this.Updates_Button_Choose_Silverlight.Size = new Size(80, 0x1b);
            this.Updates_Button_Choose_Silverlight.TabIndex = 15;
            this.Updates_Button_Choose_Silverlight.Text = "Silverlight";
            this.Updates_Button_Choose_Silverlight.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Silverlight.Click += new EventHandler(this.Updates_Button_Choose_Silverlight_Click);
            this.Updates_Button_Choose_IE10.AutoSize = true;
            this.Updates_Button_Choose_IE10.BackColor = Color.White;
            this.Updates_Button_Choose_IE10.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_IE10.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_IE10.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_IE10.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_IE10.ForeColor = Color.Black;
            this.Updates_Button_Choose_IE10.Location = new Point(0x246, 0x2a);
            this.Updates_Button_Choose_IE10.Name = "Updates_Button_Choose_IE10";
            this.Updates_Button_Choose_IE10.Size = new Size(80, 0x1b);
            this.Updates_Button_Choose_IE10.TabIndex = 14;
            this.Updates_Button_Choose_IE10.Text = "IE 10";
            this.Updates_Button_Choose_IE10.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_IE10.Click += new EventHandler(this.Updates_Button_Choose_IE10_Click);
            this.Updates_PictureBox_Updates.BorderStyle = BorderStyle.Fixed3D;
            this.Updates_PictureBox_Updates.Enabled = false;
            this.Updates_PictureBox_Updates.Image = (Image)resources.GetObject("Updates_PictureBox_Updates.Image");
            this.Updates_PictureBox_Updates.Location = new Point(6, 0x16);
            this.Updates_PictureBox_Updates.Name = "Updates_PictureBox_Updates";
            this.Updates_PictureBox_Updates.Size = new Size(60, 60);
            this.Updates_PictureBox_Updates.SizeMode = PictureBoxSizeMode.Zoom;
            this.Updates_PictureBox_Updates.TabIndex = 0;
            this.Updates_PictureBox_Updates.TabStop = false;
            this.Updates_PictureBox_Updates.Visible = false;
            this.Updates_Button_Choose_Net45.AutoSize = true;
            this.Updates_Button_Choose_Net45.BackColor = Color.White;
            this.Updates_Button_Choose_Net45.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Net45.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Net45.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Net45.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Net45.ForeColor = Color.Black;
            this.Updates_Button_Choose_Net45.Location = new Point(0x246, 0x6c);
            this.Updates_Button_Choose_Net45.Name = "Updates_Button_Choose_Net45";
            this.Updates_Button_Choose_Net45.Size = new Size(80, 0x1b);
            this.Updates_Button_Choose_Net45.TabIndex = 13;
            this.Updates_Button_Choose_Net45.Text = "Net 4.5";
            this.Updates_Button_Choose_Net45.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Net45.Click += new EventHandler(this.Updates_Button_Choose_Net45_Click);
            this.Updates_Button_Choose_Net35.AutoSize = true;
            this.Updates_Button_Choose_Net35.BackColor = Color.White;
            this.Updates_Button_Choose_Net35.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Net35.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Net35.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Net35.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Net35.ForeColor = Color.Black;
            this.Updates_Button_Choose_Net35.Location = new Point(0x246, 0x4b);
            this.Updates_Button_Choose_Net35.Name = "Updates_Button_Choose_Net35";
            this.Updates_Button_Choose_Net35.Size = new Size(80, 0x1b);
            this.Updates_Button_Choose_Net35.TabIndex = 12;
            this.Updates_Button_Choose_Net35.Text = "Net 3.5";
            this.Updates_Button_Choose_Net35.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Net35.Click += new EventHandler(this.Updates_Button_Choose_Net35_Click);
            this.Updates_GroupBox_Informations.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox_Informations.Controls.Add(this.Updates_LinkLabel_Informations_Link);
            this.Updates_GroupBox_Informations.Controls.Add(this.Updates_Label_Informations_Size_Info);
            this.Updates_GroupBox_Informations.Controls.Add(this.Updates_Label_Informations_Link);
            this.Updates_GroupBox_Informations.Controls.Add(this.Updates_Label_Informations_Size);
            this.Updates_GroupBox_Informations.Font = new Font("Consolas", 8f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.Updates_GroupBox_Informations.Location = new Point(6, 0xe7);
            this.Updates_GroupBox_Informations.Name = "Updates_GroupBox_Informations";
            this.Updates_GroupBox_Informations.Size = new Size(0x28f, 0x42);
            this.Updates_GroupBox_Informations.TabIndex = 11;
            this.Updates_GroupBox_Informations.TabStop = false;
            this.Updates_GroupBox_Informations.Text = "Informations";
            this.Updates_LinkLabel_Informations_Link.AutoSize = true;
            this.Updates_LinkLabel_Informations_Link.Location = new Point(0x42, 0x2f);
            this.Updates_LinkLabel_Informations_Link.Name = "Updates_LinkLabel_Informations_Link";
            this.Updates_LinkLabel_Informations_Link.Size = new Size(0, 0x11);
            this.Updates_LinkLabel_Informations_Link.TabIndex = 5;
            this.Updates_LinkLabel_Informations_Link.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Updates_LinkLabel_Informations_Link_LinkClicked);
            this.Updates_Label_Informations_Size_Info.AutoSize = true;
            this.Updates_Label_Informations_Size_Info.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Label_Informations_Size_Info.Location = new Point(0x52, 0x16);
            this.Updates_Label_Informations_Size_Info.Name = "Updates_Label_Informations_Size_Info";
            this.Updates_Label_Informations_Size_Info.Size = new Size(0, 0x11);
            this.Updates_Label_Informations_Size_Info.TabIndex = 4;
            this.Updates_Label_Informations_Link.AutoSize = true;
            this.Updates_Label_Informations_Link.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Label_Informations_Link.Location = new Point(4, 0x2f);
            this.Updates_Label_Informations_Link.Name = "Updates_Label_Informations_Link";
            this.Updates_Label_Informations_Link.Size = new Size(0x38, 0x11);
            this.Updates_Label_Informations_Link.TabIndex = 3;
            this.Updates_Label_Informations_Link.Text = "Link :";
            this.Updates_Label_Informations_Size.AutoSize = true;
            this.Updates_Label_Informations_Size.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Label_Informations_Size.Location = new Point(4, 0x16);
            this.Updates_Label_Informations_Size.Name = "Updates_Label_Informations_Size";
            this.Updates_Label_Informations_Size.Size = new Size(0x48, 0x11);
            this.Updates_Label_Informations_Size.TabIndex = 0;
            this.Updates_Label_Informations_Size.Text = "Report :";
            this.Updates_Button_Choose_UpdateRollup.AutoSize = true;
            this.Updates_Button_Choose_UpdateRollup.BackColor = Color.White;
            this.Updates_Button_Choose_UpdateRollup.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_UpdateRollup.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_UpdateRollup.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_UpdateRollup.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_UpdateRollup.ForeColor = Color.Black;
            this.Updates_Button_Choose_UpdateRollup.Location = new Point(0x48, 0xae);
            this.Updates_Button_Choose_UpdateRollup.Name = "Updates_Button_Choose_UpdateRollup";
            this.Updates_Button_Choose_UpdateRollup.Size = new Size(0x52, 0x1b);
            this.Updates_Button_Choose_UpdateRollup.TabIndex = 10;
            this.Updates_Button_Choose_UpdateRollup.Text = "Update Rollup";
            this.Updates_Button_Choose_UpdateRollup.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_UpdateRollup.Click += new EventHandler(this.Updates_Button_Choose_UpdateRollup_Click);
            this.Updates_Button_Choose_Low.AutoSize = true;
            this.Updates_Button_Choose_Low.BackColor = Color.White;
            this.Updates_Button_Choose_Low.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Low.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Low.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Low.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Low.ForeColor = Color.Black;
            this.Updates_Button_Choose_Low.Location = new Point(0x48, 0x8d);
            this.Updates_Button_Choose_Low.Name = "Updates_Button_Choose_Low";
            this.Updates_Button_Choose_Low.Size = new Size(0x52, 0x1b);
            this.Updates_Button_Choose_Low.TabIndex = 9;
            this.Updates_Button_Choose_Low.Text = "Low";
            this.Updates_Button_Choose_Low.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Low.Click += new EventHandler(this.Updates_Button_Choose_Low_Click);
            this.Updates_Treeview_Updates.CheckBoxes = true;
            this.Updates_Treeview_Updates.Cursor = Cursors.Default;
            this.Updates_Treeview_Updates.Location = new Point(160, 0x2a);
            this.Updates_Treeview_Updates.Name = "Updates_Treeview_Updates";
            this.Updates_Treeview_Updates.ShowNodeToolTips = true;
            this.Updates_Treeview_Updates.Size = new Size(0x1a0, 0xc0);
            this.Updates_Treeview_Updates.TabIndex = 8;
            this.Updates_Treeview_Updates.AfterCheck += new TreeViewEventHandler(this.Updates_Treeview_Updates_AfterCheck);
            this.Updates_Treeview_Updates.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.Updates_Treeview_Updates_NodeMouseClick);
            this.Updates_Button_Choose_Moderate.AutoSize = true;
            this.Updates_Button_Choose_Moderate.BackColor = Color.White;
            this.Updates_Button_Choose_Moderate.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Moderate.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Moderate.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Moderate.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Moderate.ForeColor = Color.Black;
            this.Updates_Button_Choose_Moderate.Location = new Point(0x48, 0x6c);
            this.Updates_Button_Choose_Moderate.Name = "Updates_Button_Choose_Moderate";
            this.Updates_Button_Choose_Moderate.Size = new Size(0x52, 0x1b);
            this.Updates_Button_Choose_Moderate.TabIndex = 5;
            this.Updates_Button_Choose_Moderate.Text = "Moderate";
            this.Updates_Button_Choose_Moderate.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Moderate.Click += new EventHandler(this.Updates_Button_Choose_Moderate_Click);
            this.Updates_Button_Choose_Important.AutoSize = true;
            this.Updates_Button_Choose_Important.BackColor = Color.White;
            this.Updates_Button_Choose_Important.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Important.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Important.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Important.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Important.ForeColor = Color.Black;
            this.Updates_Button_Choose_Important.Location = new Point(0x48, 0x4b);
            this.Updates_Button_Choose_Important.Name = "Updates_Button_Choose_Important";
            this.Updates_Button_Choose_Important.Size = new Size(0x52, 0x1b);
            this.Updates_Button_Choose_Important.TabIndex = 3;
            this.Updates_Button_Choose_Important.Text = "Important";
            this.Updates_Button_Choose_Important.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Important.Click += new EventHandler(this.Updates_Button_Choose_Important_Click);
            this.Updates_Button_Choose_Critical.AutoSize = true;
            this.Updates_Button_Choose_Critical.BackColor = Color.White;
            this.Updates_Button_Choose_Critical.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_Choose_Critical.Cursor = Cursors.Hand;
            this.Updates_Button_Choose_Critical.FlatStyle = FlatStyle.Flat;
            this.Updates_Button_Choose_Critical.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Updates_Button_Choose_Critical.ForeColor = Color.Black;
            this.Updates_Button_Choose_Critical.Location = new Point(0x48, 0x2a);
            this.Updates_Button_Choose_Critical.Name = "Updates_Button_Choose_Critical";
            this.Updates_Button_Choose_Critical.Size = new Size(0x52, 0x1b);
            this.Updates_Button_Choose_Critical.TabIndex = 2;
            this.Updates_Button_Choose_Critical.Text = "Critical";
            this.Updates_Button_Choose_Critical.UseVisualStyleBackColor = false;
            this.Updates_Button_Choose_Critical.Click += new EventHandler(this.Updates_Button_Choose_Critical_Click);
            this.Updates_GroupBox_CheckFile.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox_CheckFile.Controls.Add(this.Updates_Label_FileCheck_New_Name);
            this.Updates_GroupBox_CheckFile.Controls.Add(this.Updates_Label_FileCheck_Previous_Name);
            this.Updates_GroupBox_CheckFile.Controls.Add(this.Updates_Label_FileCheck_New);
            this.Updates_GroupBox_CheckFile.Controls.Add(this.Updates_PictureBox_Choose);
            this.Updates_GroupBox_CheckFile.Controls.Add(this.Updates_Label_FileCheck_Previous);
            this.Updates_GroupBox_CheckFile.Controls.Add(this.Updates_Button_FileCheck);
            this.Updates_GroupBox_CheckFile.Location = new Point(6, 0x79);
            this.Updates_GroupBox_CheckFile.Name = "Updates_GroupBox_CheckFile";
            this.Updates_GroupBox_CheckFile.Size = new Size(668, 0x5d);
            this.Updates_GroupBox_CheckFile.TabIndex = 1;
            this.Updates_GroupBox_CheckFile.TabStop = false;
            this.Updates_GroupBox_CheckFile.Text = "WinReducer Catalog Updates";
            this.Updates_GroupBox_CheckFile.Visible = false;
            this.Updates_Label_FileCheck_New_Name.AutoSize = true;
            this.Updates_Label_FileCheck_New_Name.Location = new Point(0x20d, 0x37);
            this.Updates_Label_FileCheck_New_Name.Name = "Updates_Label_FileCheck_New_Name";
            this.Updates_Label_FileCheck_New_Name.Size = new Size(0x40, 0x11);
            this.Updates_Label_FileCheck_New_Name.TabIndex = 9;
            this.Updates_Label_FileCheck_New_Name.Text = "2013.12";
            this.Updates_Label_FileCheck_New_Name.TextAlign = ContentAlignment.MiddleCenter;
            this.Updates_Label_FileCheck_New_Name.Visible = false;
            this.Updates_Label_FileCheck_Previous_Name.AutoSize = true;
            this.Updates_Label_FileCheck_Previous_Name.ForeColor = Color.Red;
            this.Updates_Label_FileCheck_Previous_Name.Location = new Point(0x141, 0x37);
            this.Updates_Label_FileCheck_Previous_Name.Name = "Updates_Label_FileCheck_Previous_Name";
            this.Updates_Label_FileCheck_Previous_Name.Size = new Size(0, 0x11);
            this.Updates_Label_FileCheck_Previous_Name.TabIndex = 8;
            this.Updates_Label_FileCheck_Previous_Name.TextAlign = ContentAlignment.MiddleCenter;
            this.Updates_Label_FileCheck_New.AutoSize = true;
            this.Updates_Label_FileCheck_New.Font = new Font("Consolas", 8f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.Updates_Label_FileCheck_New.Location = new Point(0x21b, 0x1f);
            this.Updates_Label_FileCheck_New.Name = "Updates_Label_FileCheck_New";
            this.Updates_Label_FileCheck_New.Size = new Size(0x20, 0x11);
            this.Updates_Label_FileCheck_New.TabIndex = 7;
            this.Updates_Label_FileCheck_New.Text = "New";
            this.Updates_Label_FileCheck_New.TextAlign = ContentAlignment.MiddleCenter;
            this.Updates_Label_FileCheck_New.Visible = false;
            this.Updates_PictureBox_Choose.BorderStyle = BorderStyle.Fixed3D;
            this.Updates_PictureBox_Choose.Image = (Image)resources.GetObject("Updates_PictureBox_Choose.Image");
            this.Updates_PictureBox_Choose.Location = new Point(6, 0x17);
            this.Updates_PictureBox_Choose.Name = "Updates_PictureBox_Choose";
            this.Updates_PictureBox_Choose.Size = new Size(60, 60);
            this.Updates_PictureBox_Choose.SizeMode = PictureBoxSizeMode.Zoom;
            this.Updates_PictureBox_Choose.TabIndex = 2;
            this.Updates_PictureBox_Choose.TabStop = false;
            this.Updates_Label_FileCheck_Previous.AutoSize = true;
            this.Updates_Label_FileCheck_Previous.Font = new Font("Consolas", 8f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.Updates_Label_FileCheck_Previous.Location = new Point(320, 0x1f);
            this.Updates_Label_FileCheck_Previous.Name = "Updates_Label_FileCheck_Previous";
            this.Updates_Label_FileCheck_Previous.Size = new Size(0x40, 0x11);
            this.Updates_Label_FileCheck_Previous.TabIndex = 6;
            this.Updates_Label_FileCheck_Previous.Text = "Current";
            this.Updates_Label_FileCheck_Previous.TextAlign = ContentAlignment.MiddleCenter;
            this.Updates_Button_FileCheck.AutoSize = true;
            this.Updates_Button_FileCheck.BackgroundImageLayout = ImageLayout.None;
            this.Updates_Button_FileCheck.Cursor = Cursors.Hand;
            this.Updates_Button_FileCheck.FlatAppearance.BorderSize = 2;
            this.Updates_Button_FileCheck.Location = new Point(0x48, 0x27);
            this.Updates_Button_FileCheck.Name = "Updates_Button_FileCheck";
            this.Updates_Button_FileCheck.Size = new Size(0x67, 0x1b);
            this.Updates_Button_FileCheck.TabIndex = 5;
            this.Updates_Button_FileCheck.Text = "Check";
            this.Updates_Button_FileCheck.UseVisualStyleBackColor = true;
            this.Updates_Button_FileCheck.Click += new EventHandler(this.Updates_Button_FileCheck_Click);
            this.bGW_Updates_Dowload.WorkerReportsProgress = true;
            this.bGW_Updates_Dowload.DoWork += new DoWorkEventHandler(this.bGW_Updates_Dowload_DoWork);
            this.bGW_Updates_Dowload.ProgressChanged += new ProgressChangedEventHandler(this.bGW_Updates_Dowload_ProgressChanged);
            this.bGW_Updates_Dowload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Updates_Dowload_RunWorkerCompleted);
            this.Updates_RadioButton_Architecture_x32.AutoSize = true;
            this.Updates_RadioButton_Architecture_x32.BackgroundImageLayout = ImageLayout.None;
            this.Updates_RadioButton_Architecture_x32.Cursor = Cursors.Hand;
            this.Updates_RadioButton_Architecture_x32.Location = new Point(0xd5, 0x24);
            this.Updates_RadioButton_Architecture_x32.Name = "Updates_RadioButton_Architecture_x32";
            this.Updates_RadioButton_Architecture_x32.Size = new Size(0x55, 0x15);
            this.Updates_RadioButton_Architecture_x32.TabIndex = 7;
            this.Updates_RadioButton_Architecture_x32.Text = "32 bits";
            this.Updates_RadioButton_Architecture_x32.UseVisualStyleBackColor = true;
            this.Updates_RadioButton_Architecture_x32.CheckedChanged += new EventHandler(this.Updates_RadioButton_Architecture_x32_CheckedChanged);
            this.Updates_RadioButton_Architecture_x64.AutoSize = true;
            this.Updates_RadioButton_Architecture_x64.BackgroundImageLayout = ImageLayout.None;
            this.Updates_RadioButton_Architecture_x64.Cursor = Cursors.Hand;
            this.Updates_RadioButton_Architecture_x64.Location = new Point(0x1be, 0x24);
            this.Updates_RadioButton_Architecture_x64.Name = "Updates_RadioButton_Architecture_x64";
            this.Updates_RadioButton_Architecture_x64.Size = new Size(0x55, 0x15);
            this.Updates_RadioButton_Architecture_x64.TabIndex = 8;
            this.Updates_RadioButton_Architecture_x64.Text = "64 bits";
            this.Updates_RadioButton_Architecture_x64.UseVisualStyleBackColor = true;
            this.Updates_RadioButton_Architecture_x64.CheckedChanged += new EventHandler(this.Updates_RadioButton_Architecture_x64_CheckedChanged);
            this.Updates_GroupBox_Architecture.BackgroundImageLayout = ImageLayout.None;
            this.Updates_GroupBox_Architecture.Controls.Add(this.pictureBox1);
            this.Updates_GroupBox_Architecture.Controls.Add(this.Updates_RadioButton_Architecture_x32);
            this.Updates_GroupBox_Architecture.Controls.Add(this.Updates_RadioButton_Architecture_x64);
            this.Updates_GroupBox_Architecture.Location = new Point(13, 7);
            this.Updates_GroupBox_Architecture.Name = "Updates_GroupBox_Architecture";
            this.Updates_GroupBox_Architecture.Size = new Size(0x2a1, 0x55);
            this.Updates_GroupBox_Architecture.TabIndex = 9;
            this.Updates_GroupBox_Architecture.TabStop = false;
            this.Updates_GroupBox_Architecture.Text = "Architecture";
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0x11, 0x13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(60, 60);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x2b6, 0x2f3);
            base.Controls.Add(this.Updates_GroupBox_Architecture);
            base.Controls.Add(this.Updates_GroupBox);
            this.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "Form6_Updates";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Updates Download Tool";
            base.FormClosing += new FormClosingEventHandler(this.Form6_Updates_FormClosing);
            base.Load += new EventHandler(this.Form6_Updates_Load);
            this.Updates_GroupBox.ResumeLayout(false);
            this.Updates_GroupBox_Download.ResumeLayout(false);
            this.Updates_GroupBox_Download.PerformLayout();
            this.Updates_GroupBox_Choose.ResumeLayout(false);
            this.Updates_GroupBox_Choose.PerformLayout();
            ((ISupportInitialize)(this.Updates_PictureBox_Download)).EndInit();
            this.Updates_GroupBox_Updates.ResumeLayout(false);
            this.Updates_GroupBox_Updates.PerformLayout();
            ((ISupportInitialize)(this.Updates_PictureBox_Updates)).EndInit();
            this.Updates_GroupBox_Informations.ResumeLayout(false);
            this.Updates_GroupBox_Informations.PerformLayout();
            this.Updates_GroupBox_CheckFile.ResumeLayout(false);
            this.Updates_GroupBox_CheckFile.PerformLayout();
            ((ISupportInitialize)(this.Updates_PictureBox_Choose)).EndInit();
            this.Updates_GroupBox_Architecture.ResumeLayout(false);
            this.Updates_GroupBox_Architecture.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// With disposing true, owned components are released first, and the finally block still
        /// disposes the base form if that throws. On the finalizer path, only the base cleanup
        /// runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            // Disposes the component container only when one exists.
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// The dialog opens at the current working directory. On OK, the path fills the read-only
        /// box and reveals the catalog check group; Cancel changes nothing.
        /// </summary>
        private void Updates_Button_Choose_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = null;
            dialog = new FolderBrowserDialog
            {
                Description = "Choose the folder where you want to store your updates ...",
                SelectedPath = Directory.GetCurrentDirectory()
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.Update_TextBox_Choose.Text = "" + dialog.SelectedPath + "";
                this.Updates_GroupBox_CheckFile.Visible = true;
            }
        }

        /// <summary>
        /// Counts the ticked root nodes into totalCompo, which later sizes the progress bar. With
        /// at least one, it disables the groups so that the selection, folder and caption cannot
        /// change while DoWork reads them from the worker thread. It then shows the status label
        /// and starts the worker. The disabled Download button also keeps RunWorkerAsync from being
        /// called while the worker is busy, which would throw.
        /// </summary>
        private void Updates_Button_Download_Click(object sender, EventArgs e)
        {
            this.BGW = "1";
            int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
            this.totalCompo = 0;
            for (int i = 0; i <= (nodeCount - 1); i++)
            {
                if (this.Updates_Treeview_Updates.Nodes[i].Checked == true)
                {
                    this.totalCompo++;
                }
            }
            if (this.totalCompo != 0)
            {
                this.Updates_Button_Download.Enabled = false;
                this.Updates_GroupBox_Choose.Enabled = false;
                this.Updates_GroupBox_CheckFile.Enabled = false;
                this.Updates_GroupBox_Updates.Enabled = false;
                this.Updates_Label_Download.Visible = true;
                this.bGW_Updates_Dowload.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("You don't choose Updates to download ...", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A toggle whose on/off state is stored as the button's back colour. Turning it on ticks
        /// every node whose text contains "Critical", except LightGreen (already downloaded) nodes,
        /// so the AfterCheck warning does not fire. Turning it off unticks every match, green or
        /// not, including nodes the user ticked by hand.
        /// </summary>
        private void Updates_Button_Choose_Critical_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Critical.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Critical") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Critical.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Critical.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Critical"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Critical.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for nodes whose text contains "Important". Setting Checked to the value it
        /// already has changes nothing, so pressing twice returns every match to unticked.
        /// </summary>
        private void Updates_Button_Choose_Important_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Important.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Important") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Important.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Important.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Important"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Important.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for "Moderate". The match is a case-sensitive substring test on the whole
        /// node text, so the word may sit in either half of "attr0 - attr1".
        /// </summary>
        private void Updates_Button_Choose_Moderate_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Moderate.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Moderate") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Moderate.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Moderate.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Moderate"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Moderate.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for "Low". Any node whose text contains that exact substring anywhere is
        /// ticked or unticked with it.
        /// </summary>
        private void Updates_Button_Choose_Low_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Low.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Low") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Low.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Low.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Low"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Low.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for "Update Rollup". The space is part of the match, so only nodes
        /// containing both words in that order are affected.
        /// </summary>
        private void Updates_Button_Choose_UpdateRollup_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_UpdateRollup.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Update Rollup") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_UpdateRollup.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_UpdateRollup.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Update Rollup"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_UpdateRollup.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for "IE 10". Ticking skips green nodes; unticking does not.
        /// </summary>
        private void Updates_Button_Choose_IE10_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_IE10.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("IE 10") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_IE10.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_IE10.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("IE 10"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_IE10.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for nodes containing "NET Framework 3.5". The state lives only in the back
        /// colour, so it is not kept when the form is reopened.
        /// </summary>
        private void Updates_Button_Choose_Net35_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Net35.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("NET Framework 3.5") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Net35.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Net35.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("NET Framework 3.5"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Net35.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for nodes containing "NET Framework 4.5". It works independently of the 3.5
        /// button, so both can be on at once.
        /// </summary>
        private void Updates_Button_Choose_Net45_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Net45.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("NET Framework 4.5") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Net45.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Net45.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("NET Framework 4.5"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Net45.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for nodes containing "Silverlight".
        /// </summary>
        private void Updates_Button_Choose_Silverlight_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_Silverlight.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Silverlight") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_Silverlight.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_Silverlight.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Silverlight"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_Silverlight.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Same toggle for nodes containing "Visual C++". For x64 these are the updates whose
        /// labels make DoWork fetch both child files.
        /// </summary>
        private void Updates_Button_Choose_VisualC_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_VisualC.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Visual C++") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_VisualC.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_VisualC.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Visual C++"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_VisualC.BackColor = Color.White;
            }
        }

        /// <summary>
        /// One toggle drives two substrings. A node matching either one is ticked or unticked in
        /// the same pass.
        /// </summary>
        private void Updates_Button_Choose_OtherTools_Click(object sender, EventArgs e)
        {
            if (this.Updates_Button_Choose_OtherTools.BackColor != Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int i = 0; i <= (nodeCount - 1); i++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Malicious Software Removal Tool") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                    if (this.Updates_Treeview_Updates.Nodes[i].Text.Contains("Microsoft Camera Codec Pack") && (this.Updates_Treeview_Updates.Nodes[i].BackColor != Color.LightGreen))
                    {
                        this.Updates_Treeview_Updates.Nodes[i].Checked = true;
                    }
                }
                this.Updates_Button_Choose_OtherTools.BackColor = Color.LightGreen;
            }
            else if (this.Updates_Button_Choose_OtherTools.BackColor == Color.LightGreen)
            {
                int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                for (int j = 0; j <= (nodeCount - 1); j++)
                {
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Malicious Software Removal Tool"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                    if (this.Updates_Treeview_Updates.Nodes[j].Text.Contains("Microsoft Camera Codec Pack"))
                    {
                        this.Updates_Treeview_Updates.Nodes[j].Checked = false;
                    }
                }
                this.Updates_Button_Choose_OtherTools.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Fetches the catalog, validates it and builds the tree. The architecture buttons, the
        /// folder button and this button are disabled first and are not re-enabled here. As a
        /// result the tree is filled only once and the caption marker stays fixed for DoWork.
        /// errorMessage is advanced before each stage, so the single catch reports the last stage
        /// reached: connection, 001, 002 or 003.
        /// </summary>
        private void Updates_Button_FileCheck_Click(object sender, EventArgs e)
        {

            this.Updates_RadioButton_Architecture_x32.Enabled = false;
            this.Updates_RadioButton_Architecture_x64.Enabled = false;
            this.Updates_Button_Choose.Enabled = false;
            this.Updates_Button_FileCheck.Enabled = false;
            this.Updates_GroupBox_Download.Visible = true;

            WebClient client = null;
            XmlDocument catalogDocument = null;
            XmlNode packagesNode = null;
            XmlDocument document = null;
            XmlElement documentElement = null;
            XmlNodeList list = null;
            IEnumerator enumerator = null;
            string[] updateFiles = null;
            string errorMessage = null;
            string fileName = null;

            try
            {
                // Marked busy so that closing during the check does not prompt.
                this.BGW = "1";
                errorMessage = "WinReducer 8 encountered a problem connecting server !\n\nPlease try again later, sorry for " +
                    "the inconvenient ...";
                client = new WebClient();

                // Saves the catalog to APPS\Updates.wcu, overwriting any older copy. DoWork and
                // the node click handler read this same file later.
                client.DownloadFile("http://catalog.example/uploads/updates.xml", "APPS\\Updates.wcu");

                errorMessage = "WinReducer 8 encountered an error : 001 !\n\nSorry for the inconvenient ...";
                catalogDocument = new XmlDocument();
                catalogDocument.XmlResolver = null;
                catalogDocument.Load("APPS\\Updates.wcu");
                packagesNode = catalogDocument.SelectSingleNode("Packages");
                // The first child of Packages must hold the platform text, otherwise only a
                // warning is shown. The second child is the catalog name, compared with the one
                // restored from Temp.xml.
                if (packagesNode.ChildNodes[0].InnerText == "Windows 8")
                {
                    // A different name, including NONE, announces a new catalog and turns the
                    // Current name red.
                    if (packagesNode.ChildNodes[1].InnerText != ("" + this.Updates_Label_FileCheck_Previous_Name.Text + ""))
                    {
                        MessageBox.Show("There is a new available Updates Catalog : " + packagesNode.ChildNodes[1].InnerText + "", 
                            "INFORMATIONS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Color red = Color.Red;
                        this.Updates_Label_FileCheck_Previous_Name.ForeColor = red;
                    }
                    // The catalog name is shown as New and later written to Temp.xml by
                    // RunWorkerCompleted.
                    this.Updates_Label_FileCheck_New_Name.Text = "" + packagesNode.ChildNodes[1].InnerText + "";
                    Color green = Color.Green;
                    this.Updates_Label_FileCheck_New_Name.ForeColor = green;
                    this.Updates_Label_FileCheck_New.Visible = true;
                    this.Updates_Label_FileCheck_New_Name.Visible = true;
                    this.Updates_PictureBox_Updates.Visible = true;
                    this.Updates_GroupBox_Updates.Visible = true;
                    this.Updates_Button_Download.Enabled = true;
                    if (this.Updates_GroupBox_Updates.Visible == true)
                    {
                        errorMessage = "WinReducer 8 encountered an error : 002 !\n\nSorry for the inconvenient ...";
                        document = new XmlDocument();
                        document.XmlResolver = null;
                        document.Load("APPS\\Updates.wcu");
                        documentElement = document.DocumentElement;
                        list = documentElement.GetElementsByTagName("Old");
                        // If any Old file for the chosen architecture exists in the folder, the
                        // deprecated checkbox is enabled and turned red. Nothing is deleted until
                        // DoWork runs.
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x32)"))
                            {
                                if (File.Exists(string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", list.Item(j).Attributes.Item(0).InnerXml, "" })))
                                {
                                    Color red = Color.Red;
                                    this.Updates_CheckBox_Updates_Deprecated.ForeColor = red;
                                    this.Updates_CheckBox_Updates_Deprecated.Enabled = true;
                                }
                            }
                            else if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x64)") && File.Exists(string.Concat(new object[] { this.Update_TextBox_Choose.Text, @"\", list.Item(j).Attributes.Item(1).InnerXml, "" })))
                            {
                                Color red = Color.Red;
                                this.Updates_CheckBox_Updates_Deprecated.ForeColor = red;
                                this.Updates_CheckBox_Updates_Deprecated.Enabled = true;
                            }
                        }
                        list = documentElement.GetElementsByTagName("Update");
                        // GetFiles returns the full paths of the folder's top-level files and
                        // throws if the folder is missing, which shows error 002.
                        updateFiles = Directory.GetFiles("" + this.Update_TextBox_Choose.Text + "");
                        enumerator = updateFiles.GetEnumerator();
                        int fileCount = updateFiles.Length;
                        // Only updates with a URL for the current architecture become nodes, in
                        // catalog order, each with the text attribute 0 + " - " + attribute 1.
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x32)"))
                            {
                                if (list.Item(i).ChildNodes[0].Attributes.Item(0).InnerXml != "")
                                {
                                    this.Updates_Treeview_Updates.Nodes.Add(string.Concat(new object[] { "", list.Item(i).Attributes.Item(0).InnerXml, " - ", list.Item(i).Attributes.Item(1).InnerText, "" }));
                                }
                            }
                            else if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x64)") && (list.Item(i).ChildNodes[1].Attributes.Item(0).InnerXml != ""))
                            {
                                this.Updates_Treeview_Updates.Nodes.Add(string.Concat(new object[] { "", list.Item(i).Attributes.Item(0).InnerXml, " - ", list.Item(i).Attributes.Item(1).InnerText, "" }));
                            }
                        }
                        errorMessage = "WinReducer 8 encountered an error : 003 !\n\nSorry for the inconvenient ...";
                        // Marks the nodes whose file is present. For each file path, it looks for
                        // every update whose local file name for this architecture is a substring
                        // of the path. Each node containing that update's attribute 1 then turns
                        // LightGreen. Example: the path "D:\U\abc.bin" matches an element whose
                        // file name attribute is "abc.bin".
                        if (fileCount > 0)
                        {
                            while (enumerator.MoveNext())
                            {
                                fileName = (string)enumerator.Current;
                                for (int m = 0; m < list.Count; m++)
                                {
                                    if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x32)") && fileName.Contains(string.Concat(new object[] { "", list.Item(m).ChildNodes[0].Attributes.Item(2).InnerXml, "" })))
                                    {
                                        int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                                        for (int k = 0; k <= (nodeCount - 1); k++)
                                        {
                                            if (this.Updates_Treeview_Updates.Nodes[k].Text.Contains(string.Concat(new object[] { "", list.Item(m).Attributes.Item(1).InnerText, "" })))
                                            {
                                                Color lightGreen = Color.LightGreen;
                                                this.Updates_Treeview_Updates.Nodes[k].BackColor = lightGreen;
                                            }
                                        }
                                    }
                                    if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x64)") && fileName.Contains(string.Concat(new object[] { "", list.Item(m).ChildNodes[1].Attributes.Item(2).InnerXml, "" })))
                                    {
                                        int nodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                                        for (int k = 0; k <= (nodeCount - 1); k++)
                                        {
                                            if (this.Updates_Treeview_Updates.Nodes[k].Text.Contains(string.Concat(new object[] { "", list.Item(m).Attributes.Item(1).InnerText, "" })))
                                            {
                                                Color lightGreen = Color.LightGreen;
                                                this.Updates_Treeview_Updates.Nodes[k].BackColor = lightGreen;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Green nodes get a tooltip; the tree shows it because ShowNodeToolTips is set
                    // in InitializeComponent.
                    int treeNodeCount = this.Updates_Treeview_Updates.GetNodeCount(true);
                    for (int n = 0; n <= (treeNodeCount - 1); n++)
                    {
                        Color lightGreen = Color.LightGreen;
                        if (this.Updates_Treeview_Updates.Nodes[n].BackColor == lightGreen)
                        {
                            this.Updates_Treeview_Updates.Nodes[n].ToolTipText = "ALREADY DOWNLOADED";
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You are trying to load an unsupported WinReducer Catalog Updates file ...", 
                        "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Reset to "0" on success and after the unsupported-catalog warning, so closing
                // asks for confirmation from now on.
                this.BGW = "0";
            }
            catch (Exception)
            {
                // Any exception ends the check with the message of the last stage reached and also
                // resets the busy flag.
                MessageBox.Show("" + errorMessage + "", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.BGW = "0";
            }
        }

        /// <summary>
        /// Opens the link only when the label text parses as an absolute http or https URI.
        /// Process.Start then passes the URL to the shell, which opens the default browser. Empty
        /// text or any other scheme does nothing.
        /// </summary>
        private void Updates_LinkLabel_Informations_Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Uri link;
            if (Uri.TryCreate(this.Updates_LinkLabel_Informations_Link.Text, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start("" + this.Updates_LinkLabel_Informations_Link.Text + "");
            }
        }

        /// <summary>
        /// Raised by a user click or by Load setting Checked. Only the newly checked button acts,
        /// because the unchecked one raises the same event with Checked false. It writes the (x32)
        /// marker into the caption and reveals the folder and outer groups.
        /// </summary>
        private void Updates_RadioButton_Architecture_x32_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Updates_RadioButton_Architecture_x32.Checked == true)
            {
                this.Updates_GroupBox_CheckFile.Text = "WinReducer Catalog Updates for Windows 8 (x32)";
                this.Updates_GroupBox_Choose.Visible = true;
                this.Updates_GroupBox.Visible = true;
            }
        }

        /// <summary>
        /// Same as the 32-bit handler, but writes the (x64) marker that selects ChildNodes[1] and
        /// attribute 1 everywhere.
        /// </summary>
        private void Updates_RadioButton_Architecture_x64_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Updates_RadioButton_Architecture_x64.Checked == true)
            {
                this.Updates_GroupBox_CheckFile.Text = "WinReducer Catalog Updates for Windows 8 (x64)";
                this.Updates_GroupBox_Choose.Visible = true;
                this.Updates_GroupBox.Visible = true;
            }
        }

        /// <summary>
        /// Warns but does not undo: a LightGreen node stays ticked after the message, and DoWork
        /// downloads it again.
        /// </summary>
        private void Updates_Treeview_Updates_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked == true)
            {
                Color lightGreen = Color.LightGreen;
                if (e.Node.BackColor == lightGreen)
                {
                    MessageBox.Show("The update file : \"" + e.Node.Text + "\" is already downloaded !\n\nSo it is not necessary to select it to download ...", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Runs on every node click and re-parses APPS\Updates.wcu each time. It fills the details
        /// for every Update element whose attribute 1 occurs in the node text; when several match,
        /// the last one wins. The report reads "name (display value) (attribute 2)", using the
        /// child entry for the current architecture, and attribute 3 becomes the link text.
        /// </summary>
        private void Updates_Treeview_Updates_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            XmlNodeList list;
            XmlDocument document = null;
            XmlElement documentElement = null;
            list = null;
            document = new XmlDocument();
            document.XmlResolver = null;
            document.Load("APPS\\Updates.wcu");
            documentElement = document.DocumentElement;
            list = documentElement.GetElementsByTagName("Update");
            for (int i = 0; i < list.Count; i++)
            {
                if (e.Node.Text.Contains("" + list.Item(i).Attributes.Item(1).InnerXml + ""))
                {
                    if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x32)"))
                    {
                        this.Updates_Label_Informations_Size_Info.Text = string.Concat(new object[] { "", list.Item(i).Attributes.Item(1).InnerXml, " (", list.Item(i).ChildNodes[0].Attributes.Item(1).InnerXml, ") (", list.Item(i).Attributes.Item(2).InnerXml, ")" });
                    }
                    else if (this.Updates_GroupBox_CheckFile.Text.Contains("for Windows 8 (x64)"))
                    {
                        this.Updates_Label_Informations_Size_Info.Text = string.Concat(new object[] { "", list.Item(i).Attributes.Item(1).InnerXml, " (", list.Item(i).ChildNodes[1].Attributes.Item(1).InnerXml, ") (", list.Item(i).Attributes.Item(2).InnerXml, ")" });
                    }
                    this.Updates_LinkLabel_Informations_Link.Text = "" + list.Item(i).Attributes.Item(3).InnerXml + "";
                }
            }
        }
    }
}
