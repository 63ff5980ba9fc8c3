/*
 * Provides an options dialog that records where the helper executables live. It saves those paths,
 * a mount folder and an update flag to APPS\Config.xml. Form2_Load reads the config by child
 * position, paints each path box green or red, and ticks every box whose stored path is non-empty.
 * Each tick runs that box's CheckedChanged handler, which either checks or re-fetches the file
 * under APPS, or copies a user-picked file there under a fixed name. In VIP mode the handlers
 * instead start a background worker that downloads every ticked tool. Save and Cancel close the
 * dialog only when no path box is red, and the string flag BGW blocks closing while a handler or
 * download is still running.
 */
namespace Win8Reducer
{
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System;
    using System.ComponentModel;
    /// <summary>
    /// The dialog keeps its state in two places: the control values and APPS\Config.xml. The text
    /// of the nine path boxes is what Save writes back. Each box's BackColor also serves as its
    /// validity flag, with Red meaning missing. Any code that changes a path must therefore also
    /// set the matching color, or Save and Cancel will judge the form wrongly.
    /// </summary>
    public class Form2 : Form
    {
        /// <summary>
        /// This is a busy flag held as a string. It is "1" while a checkbox handler, the download
        /// worker or its completion handler is running, and "0" otherwise. Form2_FormClosing
        /// cancels any close while it equals "1". Its initial value is null, which counts as not
        /// busy. It is written from both the UI thread and the worker thread.
        /// </summary>
        private string BGW;
        private Button Options_Button_MountFolder;
        /// <summary>
        /// The box is read-only, so only the folder picker in Options_Button_MountFolder_Click
        /// changes it. Form2_Load fills it from child 2 of Config.xml, and Save writes it back to
        /// the same child.
        /// </summary>
        private TextBox Options_TextBox_MountFolder;
        /// <summary>
        /// This box is bound to child 5 of Config.xml. Each change is written to disk at once by
        /// its CheckedChanged handler, independent of Save and Cancel, so Cancel does not undo it.
        /// </summary>
        private CheckBox Options_CheckBox_EnableAutoUpdate;
        private GroupBox Options_GroupBox;
        private GroupBox Options_GroupBox_Mount;
        private GroupBox Options_GroupBox_Update;
        private GroupBox Options_GroupBox_Software;
        /// <summary>
        /// Form2_Load disables this whole group on a 32-bit system, which makes its four rows inert
        /// there.
        /// </summary>
        private GroupBox Options_GroupBox_Software_x64;
        private GroupBox Options_GroupBox_Software_x32;
        private TextBox Options_TextBox_Software_x32_ResHacker;
        private LinkLabel Options_LinkLabel_Software_x32_ResHacker;
        private CheckBox Options_CheckBox_Software_x32_ResHacker;
        /// <summary>
        /// Form2_Load sets this label from WR8_Version and WR8_VIP. It keeps the designer text
        /// "Alpha" when neither version test matches.
        /// </summary>
        private Label Options_Label_Update_ChannelBuild_Display;
        private Label Options_Label_Update_ChannelBuild;
        /// <summary>
        /// Shows WR8_Version with every "v" and the " (alpha)" suffix removed.
        /// </summary>
        private Label Options_Label_Update_DetectedBuild_Display;
        private Label Options_Label_Update_DetectedBuild;
        private GroupBox Options_GroupBox_PoweredBy;
        private LinkLabel Options_LinkLabel_Software_x32_SetACL;
        private TextBox Options_TextBox_Software_x32_SetACL;
        private CheckBox Options_CheckBox_Software_x32_SetACL;
        private LinkLabel Options_LinkLabel_Software_x32_oscdimg;
        private TextBox Options_TextBox_Software_x32_oscdimg;
        private CheckBox Options_CheckBox_Software_x32_oscdimg;
        private LinkLabel Options_LinkLabel_Software_x32_ImageX;
        private TextBox Options_TextBox_Software_x32_ImageX;
        private CheckBox Options_CheckBox_Software_x32_ImageX;
        private LinkLabel Options_LinkLabel_Software_x32_7zip;
        private TextBox Options_TextBox_Software_x32_7zip;
        private CheckBox Options_CheckBox_Software_x32_7zip;
        private LinkLabel Options_LinkLabel_Software_x64_SetACL;
        private TextBox Options_TextBox_Software_x64_SetACL;
        private CheckBox Options_CheckBox_Software_x64_SetACL;
        private LinkLabel Options_LinkLabel_Software_x64_oscdimg;
        private TextBox Options_TextBox_Software_x64_oscdimg;
        private CheckBox Options_CheckBox_Software_x64_oscdimg;
        private LinkLabel Options_LinkLabel_Software_x64_ImageX;
        private TextBox Options_TextBox_Software_x64_ImageX;
        private CheckBox Options_CheckBox_Software_x64_ImageX;
        private LinkLabel Options_LinkLabel_Software_x64_7zip;
        private TextBox Options_TextBox_Software_x64_7zip;
        private CheckBox Options_CheckBox_Software_x64_7zip;
        private Button Options_Button_Help;
        /// <summary>
        /// Runs bGW_Options_VIP_SoftwareDownload_DoWork off the UI thread. Every VIP checkbox
        /// handler starts it only when IsBusy is false, so a tick made while a job is running does
        /// not start a second one.
        /// </summary>
        private BackgroundWorker bGW_Options_VIP_SoftwareDownload;
        private Button Options_Button_Save;
        /// <summary>
        /// This link starts hidden and is shown only in VIP mode. In that mode it takes the place
        /// of the per-row download links that Form2_Load hides.
        /// </summary>
        private LinkLabel Options_LinkLabel_GetWaikTools;
        /// <summary>
        /// A wait image that is hidden by default. The VIP branch of each checkbox handler shows it
        /// over the dialog while the download worker runs, and the completion handler hides it
        /// again.
        /// </summary>
        private PictureBox Customization_WR8Setup_PictureBox_AddFile_Wait;
        private Button Options_Button_Cancel;
        /// <summary>
        /// ReleaseComponents disposes this container during Dispose. InitializeComponent never
        /// assigns it, which is why that method tests it for null.
        /// </summary>
        private Container components;
        /// <summary>
        /// WR8_Architecture, WR8_MountFolder, WR8_ExtractFolder and WR8_Version copy children 1 to
        /// 4 of Config.xml in Form2_Load. Create_New_ConfigXml writes them back unchanged when it
        /// rebuilds the file, so they must be loaded before that method can produce a complete
        /// document.
        /// </summary>
        private string WR8_Architecture;
        private string WR8_MountFolder;
        private string WR8_ExtractFolder;
        private string WR8_Version;
        /// <summary>
        /// Form2_Load sets this to "1" when Config.xml holds an EasterEgg element whose inner XML
        /// is exactly "Enable VIP Version"; otherwise it stays null. The help button and every
        /// checkbox handler branch on it, choosing a confirmed download over the file picker.
        /// </summary>
        private string WR8_VIP;
        private LinkLabel Options_LinkLabel_Help;
        /// <summary>
        /// If InitializeComponent throws, the flag stays false and the partly built form is
        /// disposed before the exception leaves the constructor. No half-initialised control
        /// handles are left behind.
        /// </summary>
        public Form2()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Builds the control tree. The outer Options_GroupBox holds the update, build-info,
        /// software and mount groups. The software group holds a 32-bit group with five rows and a
        /// 64-bit group with four rows, each row being a checkbox, a read-only path box and a
        /// download link. The method wires every CheckedChanged, LinkClicked and Click handler plus
        /// the worker's DoWork and RunWorkerCompleted. It also starts the form at Opacity 0 so that
        /// Form2_Load can fade it in. The auto-update box is set Checked before its handler is
        /// attached, so construction writes nothing to the config.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = null;
            resources = new ComponentResourceManager(typeof(Form2));
            this.Options_Button_MountFolder = new Button();
            this.Options_TextBox_MountFolder = new TextBox();
            this.Options_CheckBox_EnableAutoUpdate = new CheckBox();
            this.Options_GroupBox = new GroupBox();
            this.Options_LinkLabel_Help = new LinkLabel();
            this.Options_Button_Cancel = new Button();
            this.Options_Button_Save = new Button();
            this.Options_GroupBox_PoweredBy = new GroupBox();
            this.Options_Label_Update_ChannelBuild_Display = new Label();
            this.Options_Label_Update_DetectedBuild_Display = new Label();
            this.Options_Label_Update_DetectedBuild = new Label();
            this.Options_Label_Update_ChannelBuild = new Label();
            this.Options_GroupBox_Software = new GroupBox();
            this.Options_LinkLabel_GetWaikTools = new LinkLabel();
            this.Options_Button_Help = new Button();
            this.Options_GroupBox_Software_x64 = new GroupBox();
            this.Options_LinkLabel_Software_x64_SetACL = new LinkLabel();
            this.Options_TextBox_Software_x64_SetACL = new TextBox();
            this.Options_CheckBox_Software_x64_SetACL = new CheckBox();
            this.Options_LinkLabel_Software_x64_oscdimg = new LinkLabel();
            this.Options_TextBox_Software_x64_oscdimg = new TextBox();
            this.Options_CheckBox_Software_x64_oscdimg = new CheckBox();
            this.Options_LinkLabel_Software_x64_ImageX = new LinkLabel();
            this.Options_TextBox_Software_x64_ImageX = new TextBox();
            this.Options_CheckBox_Software_x64_ImageX = new CheckBox();
            this.Options_LinkLabel_Software_x64_7zip = new LinkLabel();
            this.Options_TextBox_Software_x64_7zip = new TextBox();
            this.Options_CheckBox_Software_x64_7zip = new CheckBox();
            this.Options_GroupBox_Software_x32 = new GroupBox();
            this.Options_LinkLabel_Software_x32_SetACL = new LinkLabel();
            this.Options_TextBox_Software_x32_SetACL = new TextBox();
            this.Options_CheckBox_Software_x32_SetACL = new CheckBox();
            this.Options_LinkLabel_Software_x32_oscdimg = new LinkLabel();
            this.Options_TextBox_Software_x32_oscdimg = new TextBox();
            this.Options_CheckBox_Software_x32_oscdimg = new CheckBox();
            this.Options_LinkLabel_Software_x32_ImageX = new LinkLabel();
            this.Options_TextBox_Software_x32_ImageX = new TextBox();
            this.Options_CheckBox_Software_x32_ImageX = new CheckBox();
            this.Options_LinkLabel_Software_x32_7zip = new LinkLabel();
            this.Options_TextBox_Software_x32_7zip = new TextBox();
            this.Options_CheckBox_Software_x32_7zip = new CheckBox();
            this.Options_LinkLabel_Software_x32_ResHacker = new LinkLabel();
            this.Options_TextBox_Software_x32_ResHacker = new TextBox();
            this.Options_CheckBox_Software_x32_ResHacker = new CheckBox();
            this.Options_GroupBox_Mount = new GroupBox();
            this.Options_GroupBox_Update = new GroupBox();
            this.bGW_Options_VIP_SoftwareDownload = new BackgroundWorker();
            this.Customization_WR8Setup_PictureBox_AddFile_Wait = new PictureBox();
            this.Options_GroupBox.SuspendLayout();
            this.Options_GroupBox_PoweredBy.SuspendLayout();
            this.Options_GroupBox_Software.SuspendLayout();
            this.Options_GroupBox_Software_x64.SuspendLayout();
            this.Options_GroupBox_Software_x32.SuspendLayout();
            this.Options_GroupBox_Mount.SuspendLayout();
            this.Options_GroupBox_Update.SuspendLayout();
            ((ISupportInitialize) this.Customization_WR8Setup_PictureBox_AddFile_Wait).BeginInit();
            base.SuspendLayout();
            this.Options_Button_MountFolder.Cursor = Cursors.Hand;
            this.Options_Button_MountFolder.Font = new Font("Consolas", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_Button_MountFolder.Location = new Point(6, 30);
            this.Options_Button_MountFolder.Name = "Options_Button_MountFolder";
            this.Options_Button_MountFolder.Size = new Size(130, 0x1b);
            this.Options_Button_MountFolder.TabIndex = 0x1a;
            this.Options_Button_MountFolder.Text = "Change Mount Folder ...";
            this.Options_Button_MountFolder.UseVisualStyleBackColor = true;
            this.Options_Button_MountFolder.Click += new EventHandler(this.Options_Button_MountFolder_Click);
            this.Options_TextBox_MountFolder.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_MountFolder.Location = new Point(0x8e, 0x1f);
            this.Options_TextBox_MountFolder.Name = "Options_TextBox_MountFolder";
            this.Options_TextBox_MountFolder.ReadOnly = true;
            this.Options_TextBox_MountFolder.Size = new Size(0x1db, 0x17);
            this.Options_TextBox_MountFolder.TabIndex = 0x19;
            this.Options_CheckBox_EnableAutoUpdate.AutoSize = true;
            this.Options_CheckBox_EnableAutoUpdate.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_EnableAutoUpdate.Checked = true;
            this.Options_CheckBox_EnableAutoUpdate.CheckState = CheckState.Checked;
            this.Options_CheckBox_EnableAutoUpdate.Cursor = Cursors.Hand;
            this.Options_CheckBox_EnableAutoUpdate.Location = new Point(0x35, 0x24);
            this.Options_CheckBox_EnableAutoUpdate.Name = "Options_CheckBox_EnableAutoUpdate";
            this.Options_CheckBox_EnableAutoUpdate.Size = new Size(0x94, 0x12);
            this.Options_CheckBox_EnableAutoUpdate.TabIndex = 0x1b;
            this.Options_CheckBox_EnableAutoUpdate.Text = "Enable at startup";
            this.Options_CheckBox_EnableAutoUpdate.UseVisualStyleBackColor = true;
            this.Options_CheckBox_EnableAutoUpdate.CheckedChanged += new EventHandler(this.Options_CheckBox_EnableAutoUpdate_CheckedChanged);
            this.Options_GroupBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
            this.Options_GroupBox.BackgroundImageLayout = ImageLayout.None;
            this.Options_GroupBox.Controls.Add(this.Options_LinkLabel_Help);
            this.Options_GroupBox.Controls.Add(this.Options_Button_Cancel);
            this.Options_GroupBox.Controls.Add(this.Options_Button_Save);
            this.Options_GroupBox.Controls.Add(this.Options_GroupBox_PoweredBy);
            this.Options_GroupBox.Controls.Add(this.Options_GroupBox_Software);
            this.Options_GroupBox.Controls.Add(this.Options_GroupBox_Mount);
            this.Options_GroupBox.Controls.Add(this.Options_GroupBox_Update);
            this.Options_GroupBox.Location = new Point(10, 1);
            this.Options_GroupBox.Name = "Options_GroupBox";
            this.Options_GroupBox.Size = new Size(0x27c, 0x25e);
            this.Options_GroupBox.TabIndex = 0x1c;
            this.Options_GroupBox.TabStop = false;
            this.Options_LinkLabel_Help.AutoSize = true;
            this.Options_LinkLabel_Help.Location = new Point(0x134, 0x23b);
            this.Options_LinkLabel_Help.Name = "Options_LinkLabel_Help";
            this.Options_LinkLabel_Help.Size = new Size(0x23, 14);
            this.Options_LinkLabel_Help.TabIndex = 0x22;
            this.Options_LinkLabel_Help.TabStop = true;
            this.Options_LinkLabel_Help.Text = "HELP";
            this.Options_LinkLabel_Help.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Help_LinkClicked);
            this.Options_Button_Cancel.BackgroundImageLayout = ImageLayout.None;
            this.Options_Button_Cancel.Cursor = Cursors.Hand;
            this.Options_Button_Cancel.Location = new Point(0x16a, 0x22f);
            this.Options_Button_Cancel.Name = "Options_Button_Cancel";
            this.Options_Button_Cancel.Size = new Size(0x70, 0x26);
            this.Options_Button_Cancel.TabIndex = 0x21;
            this.Options_Button_Cancel.Text = "Cancel";
            this.Options_Button_Cancel.UseVisualStyleBackColor = true;
            this.Options_Button_Cancel.Click += new EventHandler(this.Options_Button_Cancel_Click);
            this.Options_Button_Save.BackgroundImageLayout = ImageLayout.None;
            this.Options_Button_Save.Cursor = Cursors.Hand;
            this.Options_Button_Save.Location = new Point(0xae, 0x22f);
            this.Options_Button_Save.Name = "Options_Button_Save";
            this.Options_Button_Save.Size = new Size(0x70, 0x26);
            this.Options_Button_Save.TabIndex = 0x20;
            this.Options_Button_Save.Text = "SAVE";
            this.Options_Button_Save.UseVisualStyleBackColor = true;
            this.Options_Button_Save.Click += new EventHandler(this.Options_Button_Save_Click);
            this.Options_GroupBox_PoweredBy.BackgroundImageLayout = ImageLayout.None;
            this.Options_GroupBox_PoweredBy.Controls.Add(this.Options_Label_Update_ChannelBuild_Display);
            this.Options_GroupBox_PoweredBy.Controls.Add(this.Options_Label_Update_DetectedBuild_Display);
            this.Options_GroupBox_PoweredBy.Controls.Add(this.Options_Label_Update_DetectedBuild);
            this.Options_GroupBox_PoweredBy.Controls.Add(this.Options_Label_Update_ChannelBuild);
            this.Options_GroupBox_PoweredBy.Location = new Point(0x104, 14);
            this.Options_GroupBox_PoweredBy.Name = "Options_GroupBox_PoweredBy";
            this.Options_GroupBox_PoweredBy.Size = new Size(0x171, 0x5b);
            this.Options_GroupBox_PoweredBy.TabIndex = 0x1f;
            this.Options_GroupBox_PoweredBy.TabStop = false;
            this.Options_GroupBox_PoweredBy.Text = "Powered by WinReducer 8";
            this.Options_Label_Update_ChannelBuild_Display.BackColor = SystemColors.ControlLightLight;
            this.Options_Label_Update_ChannelBuild_Display.BorderStyle = BorderStyle.Fixed3D;
            this.Options_Label_Update_ChannelBuild_Display.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Options_Label_Update_ChannelBuild_Display.ForeColor = Color.Red;
            this.Options_Label_Update_ChannelBuild_Display.Location = new Point(0x7c, 0x3a);
            this.Options_Label_Update_ChannelBuild_Display.Name = "Options_Label_Update_ChannelBuild_Display";
            this.Options_Label_Update_ChannelBuild_Display.Size = new Size(0xef, 0x15);
            this.Options_Label_Update_ChannelBuild_Display.TabIndex = 0x23;
            this.Options_Label_Update_ChannelBuild_Display.Text = "Alpha";
            this.Options_Label_Update_ChannelBuild_Display.TextAlign = ContentAlignment.MiddleCenter;
            this.Options_Label_Update_DetectedBuild_Display.BackColor = SystemColors.ControlLightLight;
            this.Options_Label_Update_DetectedBuild_Display.BorderStyle = BorderStyle.Fixed3D;
            this.Options_Label_Update_DetectedBuild_Display.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Options_Label_Update_DetectedBuild_Display.ForeColor = Color.Red;
            this.Options_Label_Update_DetectedBuild_Display.Location = new Point(0x7c, 0x1c);
            this.Options_Label_Update_DetectedBuild_Display.Name = "Options_Label_Update_DetectedBuild_Display";
            this.Options_Label_Update_DetectedBuild_Display.Size = new Size(0xef, 0x15);
            this.Options_Label_Update_DetectedBuild_Display.TabIndex = 0x21;
            this.Options_Label_Update_DetectedBuild_Display.Text = "Build";
            this.Options_Label_Update_DetectedBuild_Display.TextAlign = ContentAlignment.MiddleCenter;
            this.Options_Label_Update_DetectedBuild.AutoSize = true;
            this.Options_Label_Update_DetectedBuild.Location = new Point(5, 0x1c);
            this.Options_Label_Update_DetectedBuild.Name = "Options_Label_Update_DetectedBuild";
            this.Options_Label_Update_DetectedBuild.Size = new Size(0x77, 14);
            this.Options_Label_Update_DetectedBuild.TabIndex = 0x20;
            this.Options_Label_Update_DetectedBuild.Text = "Detected Build :";
            this.Options_Label_Update_ChannelBuild.AutoSize = true;
            this.Options_Label_Update_ChannelBuild.Location = new Point(10, 0x3c);
            this.Options_Label_Update_ChannelBuild.Name = "Options_Label_Update_ChannelBuild";
            this.Options_Label_Update_ChannelBuild.Size = new Size(0x70, 14);
            this.Options_Label_Update_ChannelBuild.TabIndex = 0x22;
            this.Options_Label_Update_ChannelBuild.Text = "Channel Build :";
            this.Options_GroupBox_Software.Controls.Add(this.Options_LinkLabel_GetWaikTools);
            this.Options_GroupBox_Software.Controls.Add(this.Options_Button_Help);
            this.Options_GroupBox_Software.Controls.Add(this.Options_GroupBox_Software_x64);
            this.Options_GroupBox_Software.Controls.Add(this.Options_GroupBox_Software_x32);
            this.Options_GroupBox_Software.Location = new Point(6, 0x6f);
            this.Options_GroupBox_Software.Name = "Options_GroupBox_Software";
            this.Options_GroupBox_Software.Size = new Size(0x267, 0x169);
            this.Options_GroupBox_Software.TabIndex = 30;
            this.Options_GroupBox_Software.TabStop = false;
            this.Options_GroupBox_Software.Text = "SOFTWARE PATH";
            this.Options_LinkLabel_GetWaikTools.AutoSize = true;
            this.Options_LinkLabel_GetWaikTools.Location = new Point(0x1df, 12);
            this.Options_LinkLabel_GetWaikTools.Name = "Options_LinkLabel_GetWaikTools";
            this.Options_LinkLabel_GetWaikTools.Size = new Size(0x5b, 14);
            this.Options_LinkLabel_GetWaikTools.TabIndex = 0x2d;
            this.Options_LinkLabel_GetWaikTools.TabStop = true;
            this.Options_LinkLabel_GetWaikTools.Text = "GetWaikTools";
            this.Options_LinkLabel_GetWaikTools.Visible = false;
            this.Options_LinkLabel_GetWaikTools.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_GetWaikTools_LinkClicked);
            this.Options_Button_Help.BackColor = SystemColors.Info;
            this.Options_Button_Help.BackgroundImageLayout = ImageLayout.None;
            this.Options_Button_Help.Cursor = Cursors.Hand;
            this.Options_Button_Help.Location = new Point(0x24b, 8);
            this.Options_Button_Help.Name = "Options_Button_Help";
            this.Options_Button_Help.Size = new Size(0x18, 0x17);
            this.Options_Button_Help.TabIndex = 0x2c;
            this.Options_Button_Help.Text = "?";
            this.Options_Button_Help.UseVisualStyleBackColor = false;
            this.Options_Button_Help.Click += new EventHandler(this.Options_Button_Help_Click);
            this.Options_GroupBox_Software_x64.BackgroundImageLayout = ImageLayout.None;
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_LinkLabel_Software_x64_SetACL);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_TextBox_Software_x64_SetACL);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_CheckBox_Software_x64_SetACL);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_LinkLabel_Software_x64_oscdimg);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_TextBox_Software_x64_oscdimg);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_CheckBox_Software_x64_oscdimg);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_LinkLabel_Software_x64_ImageX);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_TextBox_Software_x64_ImageX);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_CheckBox_Software_x64_ImageX);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_LinkLabel_Software_x64_7zip);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_TextBox_Software_x64_7zip);
            this.Options_GroupBox_Software_x64.Controls.Add(this.Options_CheckBox_Software_x64_7zip);
            this.Options_GroupBox_Software_x64.Location = new Point(8, 0xcc);
            this.Options_GroupBox_Software_x64.Name = "Options_GroupBox_Software_x64";
            this.Options_GroupBox_Software_x64.Size = new Size(0x261, 0x92);
            this.Options_GroupBox_Software_x64.TabIndex = 0x1c;
            this.Options_GroupBox_Software_x64.TabStop = false;
            this.Options_GroupBox_Software_x64.Text = "64 bits";
            this.Options_LinkLabel_Software_x64_SetACL.AutoSize = true;
            this.Options_LinkLabel_Software_x64_SetACL.Location = new Point(450, 0x74);
            this.Options_LinkLabel_Software_x64_SetACL.Name = "Options_LinkLabel_Software_x64_SetACL";
            this.Options_LinkLabel_Software_x64_SetACL.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x64_SetACL.TabIndex = 0x37;
            this.Options_LinkLabel_Software_x64_SetACL.TabStop = true;
            this.Options_LinkLabel_Software_x64_SetACL.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x64_SetACL.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x64_SetACL_LinkClicked);
            this.Options_TextBox_Software_x64_SetACL.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x64_SetACL.Location = new Point(0x6a, 0x70);
            this.Options_TextBox_Software_x64_SetACL.Name = "Options_TextBox_Software_x64_SetACL";
            this.Options_TextBox_Software_x64_SetACL.ReadOnly = true;
            this.Options_TextBox_Software_x64_SetACL.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x64_SetACL.TabIndex = 0x36;
            this.Options_CheckBox_Software_x64_SetACL.AutoSize = true;
            this.Options_CheckBox_Software_x64_SetACL.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x64_SetACL.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x64_SetACL.Location = new Point(6, 0x73);
            this.Options_CheckBox_Software_x64_SetACL.Name = "Options_CheckBox_Software_x64_SetACL";
            this.Options_CheckBox_Software_x64_SetACL.Size = new Size(0x47, 0x12);
            this.Options_CheckBox_Software_x64_SetACL.TabIndex = 0x35;
            this.Options_CheckBox_Software_x64_SetACL.Text = "SetACL";
            this.Options_CheckBox_Software_x64_SetACL.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x64_SetACL.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x64_SetACL_CheckedChanged);
            this.Options_LinkLabel_Software_x64_oscdimg.AutoSize = true;
            this.Options_LinkLabel_Software_x64_oscdimg.Location = new Point(450, 0x57);
            this.Options_LinkLabel_Software_x64_oscdimg.Name = "Options_LinkLabel_Software_x64_oscdimg";
            this.Options_LinkLabel_Software_x64_oscdimg.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x64_oscdimg.TabIndex = 0x34;
            this.Options_LinkLabel_Software_x64_oscdimg.TabStop = true;
            this.Options_LinkLabel_Software_x64_oscdimg.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x64_oscdimg.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x64_oscdimg_LinkClicked);
            this.Options_TextBox_Software_x64_oscdimg.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x64_oscdimg.Location = new Point(0x6a, 0x53);
            this.Options_TextBox_Software_x64_oscdimg.Name = "Options_TextBox_Software_x64_oscdimg";
            this.Options_TextBox_Software_x64_oscdimg.ReadOnly = true;
            this.Options_TextBox_Software_x64_oscdimg.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x64_oscdimg.TabIndex = 0x33;
            this.Options_CheckBox_Software_x64_oscdimg.AutoSize = true;
            this.Options_CheckBox_Software_x64_oscdimg.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x64_oscdimg.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x64_oscdimg.Location = new Point(6, 0x56);
            this.Options_CheckBox_Software_x64_oscdimg.Name = "Options_CheckBox_Software_x64_oscdimg";
            this.Options_CheckBox_Software_x64_oscdimg.Size = new Size(0x4e, 0x12);
            this.Options_CheckBox_Software_x64_oscdimg.TabIndex = 50;
            this.Options_CheckBox_Software_x64_oscdimg.Text = "oscdimg";
            this.Options_CheckBox_Software_x64_oscdimg.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x64_oscdimg.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x64_oscdimg_CheckedChanged);
            this.Options_LinkLabel_Software_x64_ImageX.AutoSize = true;
            this.Options_LinkLabel_Software_x64_ImageX.Location = new Point(450, 0x3a);
            this.Options_LinkLabel_Software_x64_ImageX.Name = "Options_LinkLabel_Software_x64_ImageX";
            this.Options_LinkLabel_Software_x64_ImageX.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x64_ImageX.TabIndex = 0x31;
            this.Options_LinkLabel_Software_x64_ImageX.TabStop = true;
            this.Options_LinkLabel_Software_x64_ImageX.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x64_ImageX.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x64_ImageX_LinkClicked);
            this.Options_TextBox_Software_x64_ImageX.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x64_ImageX.Location = new Point(0x6a, 0x36);
            this.Options_TextBox_Software_x64_ImageX.Name = "Options_TextBox_Software_x64_ImageX";
            this.Options_TextBox_Software_x64_ImageX.ReadOnly = true;
            this.Options_TextBox_Software_x64_ImageX.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x64_ImageX.TabIndex = 0x30;
            this.Options_CheckBox_Software_x64_ImageX.AutoSize = true;
            this.Options_CheckBox_Software_x64_ImageX.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x64_ImageX.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x64_ImageX.Location = new Point(6, 0x39);
            this.Options_CheckBox_Software_x64_ImageX.Name = "Options_CheckBox_Software_x64_ImageX";
            this.Options_CheckBox_Software_x64_ImageX.Size = new Size(0x47, 0x12);
            this.Options_CheckBox_Software_x64_ImageX.TabIndex = 0x2f;
            this.Options_CheckBox_Software_x64_ImageX.Text = "ImageX";
            this.Options_CheckBox_Software_x64_ImageX.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x64_ImageX.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x64_ImageX_CheckedChanged);
            this.Options_LinkLabel_Software_x64_7zip.AutoSize = true;
            this.Options_LinkLabel_Software_x64_7zip.Location = new Point(450, 0x1d);
            this.Options_LinkLabel_Software_x64_7zip.Name = "Options_LinkLabel_Software_x64_7zip";
            this.Options_LinkLabel_Software_x64_7zip.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x64_7zip.TabIndex = 0x2e;
            this.Options_LinkLabel_Software_x64_7zip.TabStop = true;
            this.Options_LinkLabel_Software_x64_7zip.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x64_7zip.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x64_7zip_LinkClicked);
            this.Options_TextBox_Software_x64_7zip.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x64_7zip.Location = new Point(0x6a, 0x19);
            this.Options_TextBox_Software_x64_7zip.Name = "Options_TextBox_Software_x64_7zip";
            this.Options_TextBox_Software_x64_7zip.ReadOnly = true;
            this.Options_TextBox_Software_x64_7zip.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x64_7zip.TabIndex = 0x2d;
            this.Options_CheckBox_Software_x64_7zip.AutoSize = true;
            this.Options_CheckBox_Software_x64_7zip.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x64_7zip.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x64_7zip.Location = new Point(6, 0x1c);
            this.Options_CheckBox_Software_x64_7zip.Name = "Options_CheckBox_Software_x64_7zip";
            this.Options_CheckBox_Software_x64_7zip.Size = new Size(0x39, 0x12);
            this.Options_CheckBox_Software_x64_7zip.TabIndex = 0x2c;
            this.Options_CheckBox_Software_x64_7zip.Text = "7zip";
            this.Options_CheckBox_Software_x64_7zip.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x64_7zip.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x64_7zip_CheckedChanged);
            this.Options_GroupBox_Software_x32.BackgroundImageLayout = ImageLayout.None;
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_LinkLabel_Software_x32_SetACL);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_TextBox_Software_x32_SetACL);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_CheckBox_Software_x32_SetACL);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_LinkLabel_Software_x32_oscdimg);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_TextBox_Software_x32_oscdimg);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_CheckBox_Software_x32_oscdimg);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_LinkLabel_Software_x32_ImageX);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_TextBox_Software_x32_ImageX);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_CheckBox_Software_x32_ImageX);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_LinkLabel_Software_x32_7zip);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_TextBox_Software_x32_7zip);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_CheckBox_Software_x32_7zip);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_LinkLabel_Software_x32_ResHacker);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_TextBox_Software_x32_ResHacker);
            this.Options_GroupBox_Software_x32.Controls.Add(this.Options_CheckBox_Software_x32_ResHacker);
            this.Options_GroupBox_Software_x32.Location = new Point(8, 0x18);
            this.Options_GroupBox_Software_x32.Name = "Options_GroupBox_Software_x32";
            this.Options_GroupBox_Software_x32.Size = new Size(0x261, 0xae);
            this.Options_GroupBox_Software_x32.TabIndex = 0x1b;
            this.Options_GroupBox_Software_x32.TabStop = false;
            this.Options_GroupBox_Software_x32.Text = "32 bits";
            this.Options_LinkLabel_Software_x32_SetACL.AutoSize = true;
            this.Options_LinkLabel_Software_x32_SetACL.Location = new Point(450, 0x73);
            this.Options_LinkLabel_Software_x32_SetACL.Name = "Options_LinkLabel_Software_x32_SetACL";
            this.Options_LinkLabel_Software_x32_SetACL.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x32_SetACL.TabIndex = 0x2b;
            this.Options_LinkLabel_Software_x32_SetACL.TabStop = true;
            this.Options_LinkLabel_Software_x32_SetACL.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x32_SetACL.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x32_SetACL_LinkClicked);
            this.Options_TextBox_Software_x32_SetACL.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x32_SetACL.Location = new Point(0x6a, 0x6f);
            this.Options_TextBox_Software_x32_SetACL.Name = "Options_TextBox_Software_x32_SetACL";
            this.Options_TextBox_Software_x32_SetACL.ReadOnly = true;
            this.Options_TextBox_Software_x32_SetACL.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x32_SetACL.TabIndex = 0x2a;
            this.Options_CheckBox_Software_x32_SetACL.AutoSize = true;
            this.Options_CheckBox_Software_x32_SetACL.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x32_SetACL.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x32_SetACL.Location = new Point(6, 0x72);
            this.Options_CheckBox_Software_x32_SetACL.Name = "Options_CheckBox_Software_x32_SetACL";
            this.Options_CheckBox_Software_x32_SetACL.Size = new Size(0x47, 0x12);
            this.Options_CheckBox_Software_x32_SetACL.TabIndex = 0x29;
            this.Options_CheckBox_Software_x32_SetACL.Text = "SetACL";
            this.Options_CheckBox_Software_x32_SetACL.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x32_SetACL.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x32_SetACL_CheckedChanged);
            this.Options_LinkLabel_Software_x32_oscdimg.AutoSize = true;
            this.Options_LinkLabel_Software_x32_oscdimg.Location = new Point(450, 0x56);
            this.Options_LinkLabel_Software_x32_oscdimg.Name = "Options_LinkLabel_Software_x32_oscdimg";
            this.Options_LinkLabel_Software_x32_oscdimg.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x32_oscdimg.TabIndex = 40;
            this.Options_LinkLabel_Software_x32_oscdimg.TabStop = true;
            this.Options_LinkLabel_Software_x32_oscdimg.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x32_oscdimg.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x32_oscdimg_LinkClicked);
            this.Options_TextBox_Software_x32_oscdimg.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x32_oscdimg.Location = new Point(0x6a, 0x52);
            this.Options_TextBox_Software_x32_oscdimg.Name = "Options_TextBox_Software_x32_oscdimg";
            this.Options_TextBox_Software_x32_oscdimg.ReadOnly = true;
            this.Options_TextBox_Software_x32_oscdimg.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x32_oscdimg.TabIndex = 0x27;
            this.Options_CheckBox_Software_x32_oscdimg.AutoSize = true;
            this.Options_CheckBox_Software_x32_oscdimg.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x32_oscdimg.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x32_oscdimg.Location = new Point(6, 0x55);
            this.Options_CheckBox_Software_x32_oscdimg.Name = "Options_CheckBox_Software_x32_oscdimg";
            this.Options_CheckBox_Software_x32_oscdimg.Size = new Size(0x4e, 0x12);
            this.Options_CheckBox_Software_x32_oscdimg.TabIndex = 0x26;
            this.Options_CheckBox_Software_x32_oscdimg.Text = "oscdimg";
            this.Options_CheckBox_Software_x32_oscdimg.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x32_oscdimg.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x32_oscdimg_CheckedChanged);
            this.Options_LinkLabel_Software_x32_ImageX.AutoSize = true;
            this.Options_LinkLabel_Software_x32_ImageX.Location = new Point(450, 0x39);
            this.Options_LinkLabel_Software_x32_ImageX.Name = "Options_LinkLabel_Software_x32_ImageX";
            this.Options_LinkLabel_Software_x32_ImageX.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x32_ImageX.TabIndex = 0x25;
            this.Options_LinkLabel_Software_x32_ImageX.TabStop = true;
            this.Options_LinkLabel_Software_x32_ImageX.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x32_ImageX.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x32_ImageX_LinkClicked);
            this.Options_TextBox_Software_x32_ImageX.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x32_ImageX.Location = new Point(0x6a, 0x35);
            this.Options_TextBox_Software_x32_ImageX.Name = "Options_TextBox_Software_x32_ImageX";
            this.Options_TextBox_Software_x32_ImageX.ReadOnly = true;
            this.Options_TextBox_Software_x32_ImageX.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x32_ImageX.TabIndex = 0x24;
            this.Options_CheckBox_Software_x32_ImageX.AutoSize = true;
            this.Options_CheckBox_Software_x32_ImageX.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x32_ImageX.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x32_ImageX.Location = new Point(6, 0x38);
            this.Options_CheckBox_Software_x32_ImageX.Name = "Options_CheckBox_Software_x32_ImageX";
            this.Options_CheckBox_Software_x32_ImageX.Size = new Size(0x47, 0x12);
            this.Options_CheckBox_Software_x32_ImageX.TabIndex = 0x23;
            this.Options_CheckBox_Software_x32_ImageX.Text = "ImageX";
            this.Options_CheckBox_Software_x32_ImageX.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x32_ImageX.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x32_ImageX_CheckedChanged);
            this.Options_LinkLabel_Software_x32_7zip.AutoSize = true;
            this.Options_LinkLabel_Software_x32_7zip.Location = new Point(0x1c1, 0x1c);
            this.Options_LinkLabel_Software_x32_7zip.Name = "Options_LinkLabel_Software_x32_7zip";
            this.Options_LinkLabel_Software_x32_7zip.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x32_7zip.TabIndex = 0x22;
            this.Options_LinkLabel_Software_x32_7zip.TabStop = true;
            this.Options_LinkLabel_Software_x32_7zip.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x32_7zip.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x32_7zip_LinkClicked);
            this.Options_TextBox_Software_x32_7zip.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x32_7zip.Location = new Point(0x6a, 0x18);
            this.Options_TextBox_Software_x32_7zip.Name = "Options_TextBox_Software_x32_7zip";
            this.Options_TextBox_Software_x32_7zip.ReadOnly = true;
            this.Options_TextBox_Software_x32_7zip.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x32_7zip.TabIndex = 0x21;
            this.Options_CheckBox_Software_x32_7zip.AutoSize = true;
            this.Options_CheckBox_Software_x32_7zip.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x32_7zip.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x32_7zip.Location = new Point(6, 0x1b);
            this.Options_CheckBox_Software_x32_7zip.Name = "Options_CheckBox_Software_x32_7zip";
            this.Options_CheckBox_Software_x32_7zip.Size = new Size(0x39, 0x12);
            this.Options_CheckBox_Software_x32_7zip.TabIndex = 0x20;
            this.Options_CheckBox_Software_x32_7zip.Text = "7zip";
            this.Options_CheckBox_Software_x32_7zip.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x32_7zip.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x32_7zip_CheckedChanged);
            this.Options_LinkLabel_Software_x32_ResHacker.AutoSize = true;
            this.Options_LinkLabel_Software_x32_ResHacker.Location = new Point(450, 0x8d);
            this.Options_LinkLabel_Software_x32_ResHacker.Name = "Options_LinkLabel_Software_x32_ResHacker";
            this.Options_LinkLabel_Software_x32_ResHacker.Size = new Size(0x9a, 14);
            this.Options_LinkLabel_Software_x32_ResHacker.TabIndex = 30;
            this.Options_LinkLabel_Software_x32_ResHacker.TabStop = true;
            this.Options_LinkLabel_Software_x32_ResHacker.Text = "Website Download Link";
            this.Options_LinkLabel_Software_x32_ResHacker.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Options_LinkLabel_Software_x32_ResHacker_LinkClicked);
            this.Options_TextBox_Software_x32_ResHacker.Font = new Font("Consolas", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_TextBox_Software_x32_ResHacker.Location = new Point(0x6a, 140);
            this.Options_TextBox_Software_x32_ResHacker.Name = "Options_TextBox_Software_x32_ResHacker";
            this.Options_TextBox_Software_x32_ResHacker.ReadOnly = true;
            this.Options_TextBox_Software_x32_ResHacker.Size = new Size(0x152, 0x17);
            this.Options_TextBox_Software_x32_ResHacker.TabIndex = 0x1f;
            this.Options_CheckBox_Software_x32_ResHacker.AutoSize = true;
            this.Options_CheckBox_Software_x32_ResHacker.BackgroundImageLayout = ImageLayout.None;
            this.Options_CheckBox_Software_x32_ResHacker.Cursor = Cursors.Hand;
            this.Options_CheckBox_Software_x32_ResHacker.Location = new Point(6, 0x8f);
            this.Options_CheckBox_Software_x32_ResHacker.Name = "Options_CheckBox_Software_x32_ResHacker";
            this.Options_CheckBox_Software_x32_ResHacker.Size = new Size(0x5c, 0x12);
            this.Options_CheckBox_Software_x32_ResHacker.TabIndex = 0x1d;
            this.Options_CheckBox_Software_x32_ResHacker.Text = "ResHacker";
            this.Options_CheckBox_Software_x32_ResHacker.UseVisualStyleBackColor = true;
            this.Options_CheckBox_Software_x32_ResHacker.CheckedChanged += new EventHandler(this.Options_CheckBox_Software_x32_ResHacker_CheckedChanged);
            this.Options_GroupBox_Mount.BackgroundImageLayout = ImageLayout.None;
            this.Options_GroupBox_Mount.Controls.Add(this.Options_TextBox_MountFolder);
            this.Options_GroupBox_Mount.Controls.Add(this.Options_Button_MountFolder);
            this.Options_GroupBox_Mount.Location = new Point(6, 0x1de);
            this.Options_GroupBox_Mount.Name = "Options_GroupBox_Mount";
            this.Options_GroupBox_Mount.Size = new Size(0x267, 0x48);
            this.Options_GroupBox_Mount.TabIndex = 0x1d;
            this.Options_GroupBox_Mount.TabStop = false;
            this.Options_GroupBox_Mount.Text = "MOUNT FOLDER PATH (Only for Expert !)";
            this.Options_GroupBox_Update.BackgroundImageLayout = ImageLayout.None;
            this.Options_GroupBox_Update.Controls.Add(this.Options_CheckBox_EnableAutoUpdate);
            this.Options_GroupBox_Update.Location = new Point(6, 20);
            this.Options_GroupBox_Update.Name = "Options_GroupBox_Update";
            this.Options_GroupBox_Update.Size = new Size(0xf8, 0x55);
            this.Options_GroupBox_Update.TabIndex = 0x1c;
            this.Options_GroupBox_Update.TabStop = false;
            this.Options_GroupBox_Update.Text = "AUTOMATIC UPDATE DETECTION";
            this.bGW_Options_VIP_SoftwareDownload.DoWork += new DoWorkEventHandler(this.bGW_Options_VIP_SoftwareDownload_DoWork);
            this.bGW_Options_VIP_SoftwareDownload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Options_VIP_SoftwareDownload_RunWorkerCompleted);
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.BackgroundImageLayout = ImageLayout.None;
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Cursor = Cursors.Hand;
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Image = (Image) resources.GetObject("Customization_WR8Setup_PictureBox_AddFile_Wait.Image");
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Location = new Point(0xb8, 0xe8);
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Name = "Customization_WR8Setup_PictureBox_AddFile_Wait";
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Size = new Size(300, 150);
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.TabIndex = 0x34;
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.TabStop = false;
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = false;
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Click += new EventHandler(this.Customization_WR8Setup_PictureBox_AddFile_Wait_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x29d, 0x267);
            base.ControlBox = false;
            base.Controls.Add(this.Customization_WR8Setup_PictureBox_AddFile_Wait);
            base.Controls.Add(this.Options_GroupBox);
            base.DoubleBuffered = true;
            this.Font = new Font("Consolas", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.MinimumSize = new Size(0x2a3, 0x82);
            base.Name = "Form2";
            base.Opacity = 0.0;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            base.FormClosing += new FormClosingEventHandler(this.Form2_FormClosing);
            base.Load += new EventHandler(this.Form2_Load);
            this.Options_GroupBox.ResumeLayout(false);
            this.Options_GroupBox.PerformLayout();
            this.Options_GroupBox_PoweredBy.ResumeLayout(false);
            this.Options_GroupBox_PoweredBy.PerformLayout();
            this.Options_GroupBox_Software.ResumeLayout(false);
            this.Options_GroupBox_Software.PerformLayout();
            this.Options_GroupBox_Software_x64.ResumeLayout(false);
            this.Options_GroupBox_Software_x64.PerformLayout();
            this.Options_GroupBox_Software_x32.ResumeLayout(false);
            this.Options_GroupBox_Software_x32.PerformLayout();
            this.Options_GroupBox_Mount.ResumeLayout(false);
            this.Options_GroupBox_Mount.PerformLayout();
            this.Options_GroupBox_Update.ResumeLayout(false);
            this.Options_GroupBox_Update.PerformLayout();
            ((ISupportInitialize) this.Customization_WR8Setup_PictureBox_AddFile_Wait).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Asks before opening the configuration tutorial in the default browser. Any failure of
        /// Process.Start, such as having no registered handler for web addresses, is shown in a
        /// message box instead of escaping the click event.
        /// </summary>
        private void Options_LinkLabel_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("In the WinReducer Forum, you could find a configuration tutorial ...\n\nDo you want to read it ?", "HELP", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    Process.Start("http://support-forum.example/t180-setup-for-first-use");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has been detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Shows one of two instructions depending on WR8_VIP. In VIP mode, ticking a box is enough
        /// because missing tools are downloaded. Otherwise the user must supply each executable
        /// through the file dialog, which copies it into APPS under a fixed name.
        /// </summary>
        private void Options_Button_Help_Click(object sender, EventArgs e)
        {
            if (this.WR8_VIP == "1")
            {
                MessageBox.Show("You just have to check each software !\n\nIf you don't already have them, they will be automatically downloaded and placed in the folder \"APPS\" for you ...\n\nTIPS :\nUse the \"GetWaikTools\" to download files (dism, imagex, oscdimg...) without downloading the entire official Microsoft WAIK file ! Non LIFETIME VIP Edition also have access to this, but you could directly download it", "INFORMATION - LIFTIME VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Each lines correspond to a needed software to be able to run WinReducer 8 properly !\n\nSo you need to check all of them. Each detected executable will be in green, otherwise it will be in red color. then this is how to do...\n\nSTEPS :\n\n1 - Download Files (32 bits and/or 64 bits)\n     (you could use provided links)\n\n2 - Install or extract them\n\n3 - Search for executables path in the dedicated Options box\n     (files will be automatically copied in the right path\n      in the WinReducer directory)\n\nNecessary Builds : 7zip v9.30 and SetACL v3.0.6", "HELP", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// When disposing is true, owned components are released first. The base form is disposed
        /// even if that release throws, because the call sits in finally. When disposing is false,
        /// only the base finalization path runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseComponents();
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
        /// <summary>
        /// Disposes the components container when there is one. The second null test after the
        /// assignment cannot fail, because the reference was already known to be non-null.
        /// </summary>
        private void ReleaseComponents()
        {
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Writes the mount folder and the nine tool paths back into Config.xml by position. Child
        /// 2 is Mount. Children 6 to 14 are the tool paths in this order: 7zip x32, 7zip x64,
        /// ImageX x32, ImageX x64, oscdimg x32, oscdimg x64, SetACL x32, SetACL x64 and ResHacker.
        /// This is the same order Create_New_ConfigXml writes, so changing one side means changing
        /// the other.
        /// </summary>
        private void Options_Button_Save_Click(object sender, EventArgs e)
        {
            XmlDocument document = null;
            XmlNode node = null;
            FileStream stream = null;
            // Concatenating each Text with empty strings yields the same text. These locals just
            // take a snapshot of the boxes before the document is opened.
            string mountFolder = string.Concat(new string[] { "" + this.Options_TextBox_MountFolder.Text, "" });
            string sevenZipX32Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x32_7zip.Text, "" });
            string sevenZipX64Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x64_7zip.Text, "" });
            string imageXX32Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x32_ImageX.Text, "" });
            string imageXX64Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x64_ImageX.Text, "" });
            string oscdimgX32Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x32_oscdimg.Text, "" });
            string oscdimgX64Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x64_oscdimg.Text, "" });
            string setAclX32Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x32_SetACL.Text, "" });
            string setAclX64Path = string.Concat(new string[] { "" + this.Options_TextBox_Software_x64_SetACL.Text, "" });
            string resHackerPath = string.Concat(new string[] { "" + this.Options_TextBox_Software_x32_ResHacker.Text, "" });
            document = new XmlDocument();
            // With a null XmlResolver, the loader does not fetch external DTDs or entities that
            // the file might reference.
            document.XmlResolver = null;
            // Loading needs APPS\Config.xml to exist and be well formed. A missing or malformed
            // file raises an exception straight out of the click handler.
            document.Load("APPS\\Config.xml");
            // The indexing below expects the root element to be Config with at least fifteen
            // children in the documented order. A missing Config node makes SelectSingleNode
            // return null, and the first assignment then throws.
            node = document.SelectSingleNode("Config");
            node.ChildNodes[2].InnerText = mountFolder;
            node.ChildNodes[6].InnerText = sevenZipX32Path;
            node.ChildNodes[7].InnerText = sevenZipX64Path;
            node.ChildNodes[8].InnerText = imageXX32Path;
            node.ChildNodes[9].InnerText = imageXX64Path;
            node.ChildNodes[10].InnerText = oscdimgX32Path;
            node.ChildNodes[11].InnerText = oscdimgX64Path;
            node.ChildNodes[12].InnerText = setAclX32Path;
            node.ChildNodes[13].InnerText = setAclX64Path;
            node.ChildNodes[14].InnerText = resHackerPath;
            // The document is saved before the red test. Even the OK-to-exit path below therefore
            // keeps whatever partial paths were entered.
            document.Save("APPS\\Config.xml");
            // The dialog closes only when none of the nine path boxes is Red. Boxes in LightGreen
            // or in the default color both pass. On a 32-bit system Form2_Load paints the x64
            // boxes LightGreen, and that is what lets this test succeed there.
            if (((this.Options_TextBox_Software_x32_7zip.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_7zip.BackColor != Color.Red)) && (((this.Options_TextBox_Software_x32_ImageX.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_ImageX.BackColor != Color.Red)) && (((this.Options_TextBox_Software_x32_oscdimg.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_oscdimg.BackColor != Color.Red)) && (((this.Options_TextBox_Software_x32_SetACL.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_SetACL.BackColor != Color.Red)) && (this.Options_TextBox_Software_x32_ResHacker.BackColor != Color.Red)))))
            {
                // Opacity drops to 0 to hide the form at once, and BGW is cleared before Close so
                // that Form2_FormClosing does not cancel the close.
                this.Opacity = 0.0;
                this.BGW = "0";
                base.Close();
            }
            else
            {
                // With a red box the user chooses. OK closes the dialog anyway; Cancel keeps it
                // open so configuration can be finished.
                DialogResult result = MessageBox.Show("One or more importants files are missing !\n\nWithout those files WinReducer 8 couldn't continue.\n\nHit \"OK\" to exit or \"Cancel\" to finish configuring ...", "ERROR DETECTED", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                if (result == DialogResult.OK)
                {
                    // On OK, an empty file named 0 is created under APPS if it does not exist yet.
                    // Its stream is closed at once so the file is not held open. Only the file's
                    // existence is set here; its content stays empty.
                    if (!File.Exists("APPS\\0"))
                    {
                        stream = File.Create("APPS\\0");
                        stream.Close();
                    }
                    this.Opacity = 0.0;
                    this.BGW = "0";
                    base.Close();
                }
            }
        }
        /// <summary>
        /// Restores the checkboxes to what Config.xml records, without reloading the paths. Each
        /// box whose stored path is empty is unchecked, and that runs the box's CheckedChanged
        /// handler, which clears its path box and paints it Red. Rows whose stored value is
        /// non-empty keep whatever the session put in them.
        /// </summary>
        private void Options_Button_Cancel_Click(object sender, EventArgs e)
        {
            XmlDocument document = null;
            XmlNode node = null;
            document = new XmlDocument();
            document.XmlResolver = null;
            // As in Save, a missing or malformed Config.xml makes this load throw out of the
            // handler.
            document.Load("APPS\\Config.xml");
            node = document.SelectSingleNode("Config");
            // Setting Checked to false raises CheckedChanged only when the box was checked. Rows
            // that are already unchecked therefore cause no handler call and keep their current
            // color.
            if (node.ChildNodes[6].InnerText == "")
            {
                this.Options_CheckBox_Software_x32_7zip.Checked = false;
            }
            if (node.ChildNodes[7].InnerText == "")
            {
                this.Options_CheckBox_Software_x64_7zip.Checked = false;
            }
            if (node.ChildNodes[8].InnerText == "")
            {
                this.Options_CheckBox_Software_x32_ImageX.Checked = false;
            }
            if (node.ChildNodes[9].InnerText == "")
            {
                this.Options_CheckBox_Software_x64_ImageX.Checked = false;
            }
            if (node.ChildNodes[10].InnerText == "")
            {
                this.Options_CheckBox_Software_x32_oscdimg.Checked = false;
            }
            if (node.ChildNodes[11].InnerText == "")
            {
                this.Options_CheckBox_Software_x64_oscdimg.Checked = false;
            }
            if (node.ChildNodes[12].InnerText == "")
            {
                this.Options_CheckBox_Software_x32_SetACL.Checked = false;
            }
            if (node.ChildNodes[13].InnerText == "")
            {
                this.Options_CheckBox_Software_x64_SetACL.Checked = false;
            }
            if (node.ChildNodes[14].InnerText == "")
            {
                this.Options_CheckBox_Software_x32_ResHacker.Checked = false;
            }
            // This is the same red test as Save, evaluated after the unchecking above has
            // repainted the cleared rows. Unlike Save, failing it leaves the dialog open and
            // offers only a hint to use SAVE.
            if (((this.Options_TextBox_Software_x32_7zip.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_7zip.BackColor != Color.Red)) && (((this.Options_TextBox_Software_x32_ImageX.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_ImageX.BackColor != Color.Red)) && (((this.Options_TextBox_Software_x32_oscdimg.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_oscdimg.BackColor != Color.Red)) && (((this.Options_TextBox_Software_x32_SetACL.BackColor != Color.Red) && (this.Options_TextBox_Software_x64_SetACL.BackColor != Color.Red)) && (this.Options_TextBox_Software_x32_ResHacker.BackColor != Color.Red)))))
            {
                this.Opacity = 0.0;
                this.BGW = "0";
                base.Close();
            }
            else
            {
                MessageBox.Show("One or more importants files are missing !\n\nWithout those files WinReducer 8 couldn't work properly.\n\nTIPS = Use \"SAVE\" button to Exit ...", "ERROR DETECTED", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Refuses every close attempt while BGW is "1". That covers the checkbox handlers, the
        /// background download and its completion handler. Save and Cancel set BGW to "0"
        /// themselves just before calling Close.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.BGW == "1")
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Reads Config.xml into the WR8_ fields, fills the version labels, detects VIP mode, and
        /// then walks children 6 to 14. For each child it checks the element's name before trusting
        /// its value. The order matters: WR8_VIP must be set before any box is ticked, because
        /// ticking runs the checkbox handler and that handler branches on it.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            XmlNodeList list = null;
            XmlNode node = null;
            XmlDocument document1 = null;
            XmlDocument configDocument = null;
            configDocument = new XmlDocument();
            configDocument.XmlResolver = null;
            // This load sits outside the try block. A missing or malformed file therefore throws
            // from Form2_Load, and only errors from the row checks reach the delete-and-exit
            // handler below.
            configDocument.Load("APPS\\Config.xml");
            node = configDocument.SelectSingleNode("Config");
            // Children are read by position: 1 is Architecture, 2 is Mount, 3 is Extract and 4 is
            // Version. Only child 5 also has its name checked.
            this.WR8_Architecture = "" + node.ChildNodes[1].InnerText + "";
            this.WR8_MountFolder = "" + node.ChildNodes[2].InnerText + "";
            this.Options_TextBox_MountFolder.Text = "" + this.WR8_MountFolder + "";
            this.WR8_ExtractFolder = "" + node.ChildNodes[3].InnerText + "";
            this.WR8_Version = "" + node.ChildNodes[4].InnerText + "";
            // Unchecking here raises the auto-update handler, which writes "false" back into the
            // file. That happens after the WR8_ fields are loaded, which Create_New_ConfigXml
            // depends on if the handler falls back to it.
            if ((node.ChildNodes[5].Name == "Update") && (node.ChildNodes[5].InnerText == "false"))
            {
                this.Options_CheckBox_EnableAutoUpdate.Checked = false;
            }
            // The detected build drops every "v" and then the " (alpha)" suffix. For example,
            // "v0.1 (alpha)" first becomes "0.1 (alpha)" and then "0.1".
            this.Options_Label_Update_DetectedBuild_Display.Text = "" + this.WR8_Version + "";
            if (this.Options_Label_Update_DetectedBuild_Display.Text.Contains("v"))
            {
                this.Options_Label_Update_DetectedBuild_Display.Text = "" + this.Options_Label_Update_DetectedBuild_Display.Text.Replace("v", "");
            }
            if (this.Options_Label_Update_DetectedBuild_Display.Text.Contains(" (alpha)"))
            {
                this.Options_Label_Update_DetectedBuild_Display.Text = "" + this.Options_Label_Update_DetectedBuild_Display.Text.Replace(" (alpha)", "");
            }
            // The "99" test comes first, so a version that contains both substrings, such as
            // "0.99", is labelled Member Pre-Alpha. With neither substring present, the designer
            // text "Alpha" stays.
            if (this.WR8_Version.Contains("99"))
            {
                this.Options_Label_Update_ChannelBuild_Display.Text = "Member Pre-Alpha";
            }
            else if (this.WR8_Version.Contains("0."))
            {
                this.Options_Label_Update_ChannelBuild_Display.Text = "Alpha";
            }
            // The file is loaded a second time so that every EasterEgg element anywhere in the
            // document can be collected by tag name.
            document1 = new XmlDocument();
            document1.XmlResolver = null;
            document1.Load("APPS\\Config.xml");
            list = document1.GetElementsByTagName("EasterEgg");
            for (int num1 = 0; num1 < list.Count; num1++)
            {
                // Only an exact inner-XML match enables VIP mode; the Count check inside the loop
                // is always true there. In VIP mode every download link is hidden. Each path box
                // is widened from 0x152 (338) to 0x1f1 (497) pixels, so a box starting at x 106
                // now ends at 603, inside the 609-pixel-wide group.
                if ((list.Count > 0) && (list.Item(num1).InnerXml == "Enable VIP Version"))
                {
                    this.WR8_VIP = "1";
                    this.Text = "OPTIONS - LIFETIME VIP Edition";
                    this.Options_LinkLabel_GetWaikTools.Visible = true;
                    this.Options_LinkLabel_Software_x32_7zip.Visible = false;
                    this.Options_TextBox_Software_x32_7zip.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x64_7zip.Visible = false;
                    this.Options_TextBox_Software_x64_7zip.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x32_ImageX.Visible = false;
                    this.Options_TextBox_Software_x32_ImageX.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x64_ImageX.Visible = false;
                    this.Options_TextBox_Software_x64_ImageX.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x32_oscdimg.Visible = false;
                    this.Options_TextBox_Software_x32_oscdimg.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x64_oscdimg.Visible = false;
                    this.Options_TextBox_Software_x64_oscdimg.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x32_SetACL.Visible = false;
                    this.Options_TextBox_Software_x32_SetACL.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x64_SetACL.Visible = false;
                    this.Options_TextBox_Software_x64_SetACL.Size = new Size(0x1f1, 0x17);
                    this.Options_LinkLabel_Software_x32_ResHacker.Visible = false;
                    this.Options_TextBox_Software_x32_ResHacker.Size = new Size(0x1f1, 0x17);
                    // The channel label is rewritten with the same rule as above, where "99" is
                    // tested before "0.".
                    if (this.WR8_Version.Contains("99"))
                    {
                        this.Options_Label_Update_ChannelBuild_Display.Text = "LIFETIME VIP Pre-Alpha Edition";
                    }
                    else if (this.WR8_Version.Contains("0."))
                    {
                        this.Options_Label_Update_ChannelBuild_Display.Text = "LIFETIME VIP Alpha Edition";
                    }
                }
            }
            try
            {
                // Each tool row checks the element name at its expected position. A name mismatch
                // paints the row Red without reading its value, so a file with reordered or
                // missing elements fails validation instead of assigning a path to the wrong tool.
                if (node.ChildNodes[6].Name == "_7zip_x32")
                {
                    if (node.ChildNodes[6].InnerText != "")
                    {
                        this.Options_TextBox_Software_x32_7zip.BackColor = Color.LightGreen;
                        // Ticking after the text is filled runs the checkbox handler, which checks
                        // the file under APPS again. A missing file leads to the picker or the
                        // download prompt. For 7zip, an unsupported version deletes the file and
                        // unticks the box, which empties the text set just above.
                        this.Options_TextBox_Software_x32_7zip.Text = "" + node.ChildNodes[6].InnerText + "";
                        this.Options_CheckBox_Software_x32_7zip.Checked = true;
                    }
                    else
                    {
                        this.Options_TextBox_Software_x32_7zip.BackColor = Color.Red;
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_7zip.BackColor = Color.Red;
                }
                if (node.ChildNodes[7].Name == "_7zip_x64")
                {
                    // The x64 rows depend on the running system. On a 64-bit system they behave
                    // like the x32 rows. Otherwise the x64 group is disabled and the row is
                    // painted LightGreen, so Save and Cancel do not block on tools the system
                    // cannot run.
                    if (Environment.Is64BitOperatingSystem == true)
                    {
                        if (node.ChildNodes[7].InnerText != "")
                        {
                            this.Options_TextBox_Software_x64_7zip.BackColor = Color.LightGreen;
                            this.Options_TextBox_Software_x64_7zip.Text = "" + node.ChildNodes[7].InnerText + "";
                            this.Options_CheckBox_Software_x64_7zip.Checked = true;
                        }
                        else
                        {
                            this.Options_TextBox_Software_x64_7zip.BackColor = Color.Red;
                        }
                    }
                    else if (node.ChildNodes[7].InnerText == "NOT SUPPORTED BY YOUR SYSTEM")
                    {
                        // When the stored value already equals the marker text from an earlier
                        // save, only the group is disabled and the color set. The box text is not
                        // filled in.
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_7zip.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        // In the other case, the marker text is put into the box. Save then stores
                        // it in Config.xml, which leads to the branch above on the next load.
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_7zip.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x64_7zip.Text = "NOT SUPPORTED BY YOUR SYSTEM";
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x64_7zip.BackColor = Color.Red;
                }
                if (node.ChildNodes[8].Name == "ImageX_x32")
                {
                    if (node.ChildNodes[8].InnerText != "")
                    {
                        this.Options_TextBox_Software_x32_ImageX.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x32_ImageX.Text = "" + node.ChildNodes[8].InnerText + "";
                        this.Options_CheckBox_Software_x32_ImageX.Checked = true;
                    }
                    else
                    {
                        this.Options_TextBox_Software_x32_ImageX.BackColor = Color.Red;
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_ImageX.BackColor = Color.Red;
                }
                if (node.ChildNodes[9].Name == "ImageX_x64")
                {
                    if (Environment.Is64BitOperatingSystem == true)
                    {
                        if (node.ChildNodes[9].InnerText != "")
                        {
                            this.Options_TextBox_Software_x64_ImageX.BackColor = Color.LightGreen;
                            this.Options_TextBox_Software_x64_ImageX.Text = "" + node.ChildNodes[9].InnerText + "";
                            this.Options_CheckBox_Software_x64_ImageX.Checked = true;
                        }
                        else
                        {
                            this.Options_TextBox_Software_x64_ImageX.BackColor = Color.Red;
                        }
                    }
                    else if (node.ChildNodes[9].InnerText == "NOT SUPPORTED BY YOUR SYSTEM")
                    {
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_ImageX.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_ImageX.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x64_ImageX.Text = "NOT SUPPORTED BY YOUR SYSTEM";
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x64_ImageX.BackColor = Color.Red;
                }
                if (node.ChildNodes[10].Name == "oscdimg_x32")
                {
                    if (node.ChildNodes[10].InnerText != "")
                    {
                        this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x32_oscdimg.Text = "" + node.ChildNodes[10].InnerText + "";
                        this.Options_CheckBox_Software_x32_oscdimg.Checked = true;
                    }
                    else
                    {
                        this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.Red;
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.Red;
                }
                if (node.ChildNodes[11].Name == "oscdimg_x64")
                {
                    if (Environment.Is64BitOperatingSystem == true)
                    {
                        if (node.ChildNodes[11].InnerText != "")
                        {
                            this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.LightGreen;
                            this.Options_TextBox_Software_x64_oscdimg.Text = "" + node.ChildNodes[11].InnerText + "";
                            this.Options_CheckBox_Software_x64_oscdimg.Checked = true;
                        }
                        else
                        {
                            this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.Red;
                        }
                    }
                    else if (node.ChildNodes[11].InnerText == "NOT SUPPORTED BY YOUR SYSTEM")
                    {
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x64_oscdimg.Text = "NOT SUPPORTED BY YOUR SYSTEM";
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.Red;
                }
                if (node.ChildNodes[12].Name == "SetACL_x32")
                {
                    if (node.ChildNodes[12].InnerText != "")
                    {
                        this.Options_TextBox_Software_x32_SetACL.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x32_SetACL.Text = "" + node.ChildNodes[12].InnerText + "";
                        this.Options_CheckBox_Software_x32_SetACL.Checked = true;
                    }
                    else
                    {
                        this.Options_TextBox_Software_x32_SetACL.BackColor = Color.Red;
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_SetACL.BackColor = Color.Red;
                }
                if (node.ChildNodes[13].Name == "SetACL_x64")
                {
                    if (Environment.Is64BitOperatingSystem == true)
                    {
                        if (node.ChildNodes[13].InnerText != "")
                        {
                            this.Options_TextBox_Software_x64_SetACL.BackColor = Color.LightGreen;
                            this.Options_TextBox_Software_x64_SetACL.Text = "" + node.ChildNodes[13].InnerText + "";
                            this.Options_CheckBox_Software_x64_SetACL.Checked = true;
                        }
                        else
                        {
                            this.Options_TextBox_Software_x64_SetACL.BackColor = Color.Red;
                        }
                    }
                    else if (node.ChildNodes[13].InnerText == "NOT SUPPORTED BY YOUR SYSTEM")
                    {
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_SetACL.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        this.Options_GroupBox_Software_x64.Enabled = false;
                        this.Options_TextBox_Software_x64_SetACL.BackColor = Color.LightGreen;
                        this.Options_TextBox_Software_x64_SetACL.Text = "NOT SUPPORTED BY YOUR SYSTEM";
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x64_SetACL.BackColor = Color.Red;
                }
                // ResHacker has a single row with no system test, read from child 14. Its text is
                // set before its color, which gives the same result as the other rows.
                if (node.ChildNodes[14].Name == "ResHacker")
                {
                    if (node.ChildNodes[14].InnerText != "")
                    {
                        this.Options_TextBox_Software_x32_ResHacker.Text = "" + node.ChildNodes[14].InnerText + "";
                        this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.LightGreen;
                        this.Options_CheckBox_Software_x32_ResHacker.Checked = true;
                    }
                    else
                    {
                        this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.Red;
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.Red;
                }
            }
            catch (Exception)
            {
                // Any exception while the rows are filled deletes Config.xml and exits the
                // application. That includes exceptions from the checkbox handlers run through
                // Checked = true, such as a failed copy or an unreadable version. Application.Exit
                // returns, so the opacity steps below still run.
                MessageBox.Show("There is an error with your \"Config.xml\" file !\n\nHit \"OK\" to delete it and close WinReducer 8.\n\nThe configuration file will be recreated at the next restart of Winreducer 8 ...", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                File.Delete("APPS/Config.xml");
                Application.Exit();
            }
            // Opacity starts at 0 from InitializeComponent. The four steps run back to back on the
            // UI thread, so the form always ends fully opaque; any visible fade depends on
            // repaints happening between the steps.
            this.Opacity = 0.25;
            this.Opacity = 0.5;
            this.Opacity = 0.75;
            this.Opacity = 1.0;
        }
        /// <summary>
        /// The folder picker opens only after a Yes to the warning, and its choice replaces only
        /// the box text. Nothing is written until Save stores it as child 2. Cancelling the picker
        /// leaves the previous path, and the dialog is disposed in both cases.
        /// </summary>
        private void Options_Button_MountFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = null;
            DialogResult result = MessageBox.Show("EXTREMELY DANGEROUS OPTIONS !\n\nDo not use it if you are not an expert ...\n\nChange the default path only if you know exactly what you are doing !\n\nIf you choose to use it anyway, create an empty folder, DO NOT CHOOSE A FOLDER THAT ALREADY EXISTS, IT WILL BE DELETED, AT THE END OF THE PROCESS, WITH YOUR PERSONAL FILES ...\n\n Are you sure you want to continue ?", "RESERVED OPTION FOR EXPERT", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
            if (result == DialogResult.Yes)
            {
                dialog = new FolderBrowserDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.Options_TextBox_MountFolder.Text = "" + dialog.SelectedPath + "";
                }
                if (dialog != null) {
                    dialog.Dispose();
                }
            }
        }
        /// <summary>
        /// Saves the checkbox state at once instead of waiting for Save: it reloads Config.xml and
        /// writes "true" or "false" into child 5. If the Config root is absent or child 5 is not
        /// named Update, the file is instead rebuilt from the current form state by
        /// Create_New_ConfigXml.
        /// </summary>
        private void Options_CheckBox_EnableAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            XmlDocument document = null;
            XmlNode configNode = null;
            document = new XmlDocument();
            document.XmlResolver = null;
            // The file is loaded before either branch and outside the try. A missing or malformed
            // Config.xml therefore throws from the handler rather than leading to the rebuild, and
            // the rebuild itself also needs the file to exist.
            document.Load("APPS\\Config.xml");
            if (this.Options_CheckBox_EnableAutoUpdate.Checked == true)
            {
                // When the box is ticked, the name of child 5 is not checked. Only an exception,
                // such as a null Config node, leads to the rebuild.
                try
                {
                    configNode = document.SelectSingleNode("Config");
                    configNode.ChildNodes[5].InnerText = "true";
                    document.Save("APPS\\Config.xml");
                }
                catch (Exception)
                {
                    this.Create_New_ConfigXml();
                }
            }
            else if (!this.Options_CheckBox_EnableAutoUpdate.Checked)
            {
                configNode = document.SelectSingleNode("Config");
                if (configNode.ChildNodes[5].Name == "Update")
                {
                    configNode.ChildNodes[5].InnerText = "false";
                    document.Save("APPS\\Config.xml");
                }
                else
                {
                    this.Create_New_ConfigXml();
                }
            }
        }
        /// <summary>
        /// Rebuilds Config.xml from the form. It writes a complete document to APPS\Config_.xml
        /// with Date, Architecture, Mount, Extract, Version, Update, the nine tool paths and any
        /// recognised EasterEgg elements. It then deletes the original and moves the new file into
        /// its place. This element order is the one every other method relies on when it indexes
        /// ChildNodes.
        /// </summary>
        private void Create_New_ConfigXml()
        {
            XmlTextWriter writer1 = null;
            XmlNodeList list = null;
            XmlDocument document1 = null;
            // Without an existing Config.xml the method writes nothing, so the callers' fallback
            // does nothing either.
            if (File.Exists("APPS/Config.xml"))
            {
                // Writing goes to a sibling file first, so the old file stays readable for the
                // EasterEgg copy below.
                writer1 = new XmlTextWriter("APPS\\Config_.xml", Encoding.UTF8);
                writer1.Formatting = Formatting.Indented;
                writer1.WriteStartDocument();
                writer1.WriteComment("File generated by WinReducer 8 created by Velterix from www.tools-site.example");
                writer1.WriteStartElement("Config");
                writer1.WriteStartElement("Date");
                DateTime now = DateTime.Now;
                // The date is the local time in the current culture's default format.
                writer1.WriteString("" + now + "");
                writer1.WriteEndElement();
                writer1.WriteStartElement("Architecture");
                writer1.WriteString("" + this.WR8_Architecture + "");
                writer1.WriteEndElement();
                writer1.WriteStartElement("Mount");
                // Mount comes from WR8_MountFolder, the value loaded at startup, not from the
                // mount box. A folder change made but not yet saved is therefore not carried over.
                writer1.WriteString("" + this.WR8_MountFolder + "");
                writer1.WriteEndElement();
                writer1.WriteStartElement("Extract");
                writer1.WriteString("" + this.WR8_ExtractFolder + "");
                writer1.WriteEndElement();
                writer1.WriteStartElement("Version");
                writer1.WriteString("" + this.WR8_Version + "");
                writer1.WriteEndElement();
                if (this.Options_CheckBox_EnableAutoUpdate.Checked == true)
                {
                    writer1.WriteStartElement("Update");
                    writer1.WriteString("true");
                    writer1.WriteEndElement();
                }
                else if (!this.Options_CheckBox_EnableAutoUpdate.Checked)
                {
                    writer1.WriteStartElement("Update");
                    writer1.WriteString("false");
                    writer1.WriteEndElement();
                }
                // Both branches write the element, so all nine tool elements always exist and keep
                // their positions. An empty box gives an empty element, which Form2_Load later
                // paints Red.
                if (this.Options_TextBox_Software_x32_7zip.Text != "")
                {
                    writer1.WriteStartElement("_7zip_x32");
                    writer1.WriteString("" + this.Options_TextBox_Software_x32_7zip.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("_7zip_x32");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x64_7zip.Text != "")
                {
                    writer1.WriteStartElement("_7zip_x64");
                    writer1.WriteString("" + this.Options_TextBox_Software_x64_7zip.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("_7zip_x64");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x32_ImageX.Text != "")
                {
                    writer1.WriteStartElement("ImageX_x32");
                    writer1.WriteString("" + this.Options_TextBox_Software_x32_ImageX.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("ImageX_x32");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x64_ImageX.Text != "")
                {
                    writer1.WriteStartElement("ImageX_x64");
                    writer1.WriteString("" + this.Options_TextBox_Software_x64_ImageX.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("ImageX_x64");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x32_oscdimg.Text != "")
                {
                    writer1.WriteStartElement("oscdimg_x32");
                    writer1.WriteString("" + this.Options_TextBox_Software_x32_oscdimg.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("oscdimg_x32");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x64_oscdimg.Text != "")
                {
                    writer1.WriteStartElement("oscdimg_x64");
                    writer1.WriteString("" + this.Options_TextBox_Software_x64_oscdimg.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("oscdimg_x64");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x32_SetACL.Text != "")
                {
                    writer1.WriteStartElement("SetACL_x32");
                    writer1.WriteString("" + this.Options_TextBox_Software_x32_SetACL.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("SetACL_x32");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x64_SetACL.Text != "")
                {
                    writer1.WriteStartElement("SetACL_x64");
                    writer1.WriteString("" + this.Options_TextBox_Software_x64_SetACL.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("SetACL_x64");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                if (this.Options_TextBox_Software_x32_ResHacker.Text != "")
                {
                    writer1.WriteStartElement("ResHacker");
                    writer1.WriteString("" + this.Options_TextBox_Software_x32_ResHacker.Text + "");
                    writer1.WriteEndElement();
                }
                else
                {
                    writer1.WriteStartElement("ResHacker");
                    writer1.WriteString("");
                    writer1.WriteEndElement();
                }
                // The EasterEgg values are read from the old file, which still exists at this
                // point because the swap below comes afterwards. Only the two known values are
                // copied. A matching element is written once for each occurrence, so duplicates
                // are kept.
                document1 = new XmlDocument();
                document1.XmlResolver = null;
                document1.Load("APPS\\Config.xml");
                list = document1.GetElementsByTagName("EasterEgg");
                for (int num1 = 0; num1 < list.Count; num1++)
                {
                    if (list.Count > 0)
                    {
                        if (list.Item(num1).InnerXml == "Enable VIP Version")
                        {
                            writer1.WriteStartElement("EasterEgg");
                            writer1.WriteString("Enable VIP Version");
                            writer1.WriteEndElement();
                        }
                        if (list.Item(num1).InnerXml == "Hide Splash Screen")
                        {
                            writer1.WriteStartElement("EasterEgg");
                            writer1.WriteString("Hide Splash Screen");
                            writer1.WriteEndElement();
                        }
                    }
                }
                // The root must be closed and the writer flushed and closed before the
                // delete-and-move, because the writer holds Config_.xml open until Close. If Move
                // fails after Delete, no Config.xml is left.
                writer1.WriteEndElement();
                writer1.Flush();
                writer1.Close();
                File.Delete("APPS/Config.xml");
                File.Move("APPS/Config_.xml", "APPS/Config.xml");
            }
        }
        /// <summary>
        /// Keeps the 32-bit 7zip row in step with its checkbox. Ticking with no APPS\x32\7z_x32.exe
        /// either starts the VIP download after confirmation, or asks for 7z.exe, checks its
        /// version and copies it to that fixed name. Ticking with the file present checks its
        /// version again and deletes it if too old. Unticking clears the path. BGW is "1" for the
        /// whole call, so the dialog cannot close while a picker is open.
        /// </summary>
        private void Options_CheckBox_Software_x32_7zip_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x32_7zip.Checked == true)
            {
                if (!File.Exists("APPS/x32/7z_x32.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            // The group is disabled and the wait image shown before the worker
                            // starts; only the completion handler undoes both. If the worker is
                            // already busy, nothing new starts, but the dialog stays disabled
                            // until the running job ends.
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            // Unticking from inside the handler re-enters it synchronously through
                            // CheckedChanged. The inner call takes the unticked branch, clears the
                            // text and paints the box Red.
                            this.Options_CheckBox_Software_x32_7zip.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose 7zip x32 file";
                        // The filter accepts either the stock file name or a copy that has already
                        // been renamed.
                        dialog.Filter = "7zip File|7z.exe;7z_x32.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x32"))
                            {
                                Directory.CreateDirectory("APPS/x32");
                            }
                            // The version is read from the picked file before copying, so a
                            // rejected file never lands under APPS.
                            if (Is7zipVersionSupported("" + dialog.FileName + ""))
                            {
                                // The copy overwrites, so picking again replaces the previous
                                // copy. The stored path is always the relative fixed name, never
                                // the location that was picked.
                                File.Copy("" + dialog.FileName + "", "APPS\\x32\\7z_x32.exe", true);
                                this.Options_TextBox_Software_x32_7zip.Text = "APPS\\x32\\7z_x32.exe";
                                this.Options_TextBox_Software_x32_7zip.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                MessageBox.Show("You are trying to use an old 7zip version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v9.30 minimum) !\n\nPlease check your file !", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.Options_CheckBox_Software_x32_7zip.Checked = false;
                                this.Options_TextBox_Software_x32_7zip.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_7zip.Checked = false;
                            this.Options_TextBox_Software_x32_7zip.BackColor = Color.Red;
                        }
                    }
                }
                else if (Is7zipVersionSupported(@"APPS\x32\7z_x32.exe"))
                {
                    // A file already present is reused without any dialog, as long as its version
                    // passes.
                    this.Options_TextBox_Software_x32_7zip.Text = @"APPS\x32\7z_x32.exe";
                    this.Options_TextBox_Software_x32_7zip.BackColor = Color.LightGreen;
                }
                else
                {
                    // An existing copy that fails the version test is deleted. The next tick then
                    // falls into the pick-or-download branch.
                    MessageBox.Show("You are trying to use an old 7zip version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v9.30 minimum) !\n\nThis will delete your file ... then you could try again.", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (File.Exists(@"APPS/x32/7z_x32.exe"))
                    {
                        File.Delete(@"APPS/x32/7z_x32.exe");
                    }
                    this.Options_CheckBox_Software_x32_7zip.Checked = false;
                    this.Options_TextBox_Software_x32_7zip.BackColor = Color.Red;
                }
            }
            else
            {
                // Setting Checked to false here does nothing for a box that is already unchecked
                // and raises no event.
                this.Options_CheckBox_Software_x32_7zip.Checked = false;
                this.Options_TextBox_Software_x32_7zip.Text = "";
                this.Options_TextBox_Software_x32_7zip.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        /// <summary>
        /// Accepts version 9.30 or later by comparing the file version parts. For example, 9.20 has
        /// major part 9 and minor part 20, below 30, so it fails. 9.30 passes on the minor test,
        /// and 16.02 passes because its major part 16 exceeds 9. A file without a version resource
        /// reports 0.0 and fails.
        /// </summary>
        private static bool Is7zipVersionSupported(string path)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
            return (info.FileMajorPart > 9) || ((info.FileMajorPart == 9) && (info.FileMinorPart >= 30));
        }
        /// <summary>
        /// Opens the 7zip site in the default browser. A failure to start it is shown in a message
        /// box, the same way every download link in the dialog handles it.
        /// </summary>
        private void Options_LinkLabel_Software_x32_7zip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.7-zip.org/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Follows the same flow as the 32-bit 7zip handler, including the version test and the
        /// deletion of an unsupported copy, but targets APPS\x64\7z_x64.exe.
        /// </summary>
        private void Options_CheckBox_Software_x64_7zip_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x64_7zip.Checked == true)
            {
                if (!File.Exists("APPS/x64/7z_x64.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_7zip.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose 7zip x64 file";
                        dialog.Filter = "7zip File|7z.exe;7z_x64.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x64"))
                            {
                                Directory.CreateDirectory("APPS/x64");
                            }
                            if (Is7zipVersionSupported("" + dialog.FileName + ""))
                            {
                                File.Copy("" + dialog.FileName + "", "APPS\\x64\\7z_x64.exe", true);
                                this.Options_TextBox_Software_x64_7zip.Text = "APPS\\x64\\7z_x64.exe";
                                this.Options_TextBox_Software_x64_7zip.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                MessageBox.Show("You are trying to use an old 7zip version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v9.30 minimum) !\n\nPlease check your file !", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.Options_CheckBox_Software_x64_7zip.Checked = false;
                                this.Options_TextBox_Software_x64_7zip.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_7zip.Checked = false;
                            this.Options_TextBox_Software_x64_7zip.BackColor = Color.Red;
                        }
                    }
                }
                else if (Is7zipVersionSupported(@"APPS\x64\7z_x64.exe"))
                {
                    this.Options_TextBox_Software_x64_7zip.Text = @"APPS\x64\7z_x64.exe";
                    this.Options_TextBox_Software_x64_7zip.BackColor = Color.LightGreen;
                }
                else
                {
                    MessageBox.Show("You are trying to use an old 7zip version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v9.30 minimum) !\n\nThis will delete your file ... then you could try again.", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (File.Exists(@"APPS/x64/7z_x64.exe"))
                    {
                        File.Delete(@"APPS/x64/7z_x64.exe");
                    }
                    this.Options_CheckBox_Software_x64_7zip.Checked = false;
                    this.Options_TextBox_Software_x64_7zip.BackColor = Color.Red;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x64_7zip.Checked = false;
                this.Options_TextBox_Software_x64_7zip.Text = "";
                this.Options_TextBox_Software_x64_7zip.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x64_7zip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.7-zip.org/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Unlike the 7zip and SetACL rows, the ImageX rows do no version check. Any picked file is
        /// copied to APPS\x32\ImageX_x32.exe, and a file already there is accepted as it is.
        /// </summary>
        private void Options_CheckBox_Software_x32_ImageX_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x32_ImageX.Checked == true)
            {
                if (!File.Exists("APPS/x32/ImageX_x32.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_ImageX.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose ImageX x32 file";
                        dialog.Filter = "imagex File|imagex.exe;ImageX_x32.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x32"))
                            {
                                Directory.CreateDirectory("APPS/x32");
                            }
                            File.Copy("" + dialog.FileName + "", "APPS\\x32\\ImageX_x32.exe", true);
                            this.Options_TextBox_Software_x32_ImageX.Text = "APPS\\x32\\ImageX_x32.exe";
                            this.Options_TextBox_Software_x32_ImageX.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_ImageX.Checked = false;
                            this.Options_TextBox_Software_x32_ImageX.BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_ImageX.Text = "APPS\\x32\\ImageX_x32.exe";
                    this.Options_TextBox_Software_x32_ImageX.BackColor = Color.LightGreen;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x32_ImageX.Checked = false;
                this.Options_TextBox_Software_x32_ImageX.Text = "";
                this.Options_TextBox_Software_x32_ImageX.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        /// <summary>
        /// The ImageX and oscdimg links in both architectures open the same forum thread.
        /// </summary>
        private void Options_LinkLabel_Software_x32_ImageX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-loading-the-huge-isos/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Follows the same flow as the 32-bit ImageX handler with no version check, copying to
        /// APPS\x64\ImageX_x64.exe.
        /// </summary>
        private void Options_CheckBox_Software_x64_ImageX_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x64_ImageX.Checked == true)
            {
                if (!File.Exists("APPS/x64/ImageX_x64.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_ImageX.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose ImageX x64 file";
                        dialog.Filter = "imagex File|imagex.exe;ImageX_x64.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x64"))
                            {
                                Directory.CreateDirectory("APPS/x64");
                            }
                            File.Copy("" + dialog.FileName + "", "APPS\\x64\\ImageX_x64.exe", true);
                            this.Options_TextBox_Software_x64_ImageX.Text = "APPS\\x64\\ImageX_x64.exe";
                            this.Options_TextBox_Software_x64_ImageX.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_ImageX.Checked = false;
                            this.Options_TextBox_Software_x64_ImageX.BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x64_ImageX.Text = "APPS\\x64\\ImageX_x64.exe";
                    this.Options_TextBox_Software_x64_ImageX.BackColor = Color.LightGreen;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x64_ImageX.Checked = false;
                this.Options_TextBox_Software_x64_ImageX.Text = "";
                this.Options_TextBox_Software_x64_ImageX.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x64_ImageX_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-loading-the-huge-isos/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The oscdimg rows follow the ImageX pattern: the picked file is copied without a version
        /// check to APPS\x32\oscdimg_x32.exe, and a file already present there is accepted.
        /// </summary>
        private void Options_CheckBox_Software_x32_oscdimg_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x32_oscdimg.Checked == true)
            {
                if (!File.Exists("APPS/x32/oscdimg_x32.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_oscdimg.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose oscdimg x32 file";
                        dialog.Filter = "oscdimg File|oscdimg.exe;oscdimg_x32.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x32"))
                            {
                                Directory.CreateDirectory("APPS/x32");
                            }
                            File.Copy("" + dialog.FileName + "", "APPS\\x32\\oscdimg_x32.exe", true);
                            this.Options_TextBox_Software_x32_oscdimg.Text = "APPS\\x32\\oscdimg_x32.exe";
                            this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_oscdimg.Checked = false;
                            this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_oscdimg.Text = "APPS\\x32\\oscdimg_x32.exe";
                    this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.LightGreen;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x32_oscdimg.Checked = false;
                this.Options_TextBox_Software_x32_oscdimg.Text = "";
                this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x32_oscdimg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-loading-the-huge-isos/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Follows the same flow as the 32-bit oscdimg handler, targeting APPS\x64\oscdimg_x64.exe.
        /// </summary>
        private void Options_CheckBox_Software_x64_oscdimg_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x64_oscdimg.Checked == true)
            {
                if (!File.Exists("APPS/x64/oscdimg_x64.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_oscdimg.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose oscdimg x64 file";
                        dialog.Filter = "oscdimg File|oscdimg.exe;oscdimg_x64.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x64"))
                            {
                                Directory.CreateDirectory("APPS/x64");
                            }
                            File.Copy("" + dialog.FileName + "", "APPS\\x64\\oscdimg_x64.exe", true);
                            this.Options_TextBox_Software_x64_oscdimg.Text = "APPS\\x64\\oscdimg_x64.exe";
                            this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_oscdimg.Checked = false;
                            this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x64_oscdimg.Text = "APPS\\x64\\oscdimg_x64.exe";
                    this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.LightGreen;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x64_oscdimg.Checked = false;
                this.Options_TextBox_Software_x64_oscdimg.Text = "";
                this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x64_oscdimg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-loading-the-huge-isos/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void Options_CheckBox_Software_x32_SetACL_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x32_SetACL.Checked == true)
            {
                if (!File.Exists(@"APPS/x32/SetACL_x32.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_SetACL.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose SetACL x32 file";
                        dialog.Filter = "SetACL File|SetACL.exe;SetACL_x32.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x32"))
                            {
                                Directory.CreateDirectory("APPS/x32");
                            }
                            if (FileVersionInfo.GetVersionInfo("" + dialog.FileName + "").FileVersion.StartsWith("3."))
                            {
                                File.Copy("" + dialog.FileName + "", @"APPS\x32\SetACL_x32.exe", true);
                                this.Options_TextBox_Software_x32_SetACL.Text = @"APPS\x32\SetACL_x32.exe";
                                this.Options_TextBox_Software_x32_SetACL.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                MessageBox.Show("You are trying to use an old SetACL version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v3.0.6 minimum) !\n\nPlease check your file !", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.Options_CheckBox_Software_x32_SetACL.Checked = false;
                                this.Options_TextBox_Software_x32_SetACL.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_SetACL.Checked = false;
                            this.Options_TextBox_Software_x32_SetACL.BackColor = Color.Red;
                        }
                    }
                }
                else if (FileVersionInfo.GetVersionInfo(@"APPS\x32\SetACL_x32.exe").FileVersion.StartsWith("3."))
                {
                    this.Options_TextBox_Software_x32_SetACL.Text = @"APPS\x32\SetACL_x32.exe";
                    this.Options_TextBox_Software_x32_SetACL.BackColor = Color.LightGreen;
                }
                else
                {
                    MessageBox.Show("You are trying to use an old SetACL version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v3.0.6 minimum) !\n\nThis will delete your file ... then you could try again.", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (File.Exists(@"APPS/x32/SetACL_x32.exe"))
                    {
                        File.Delete(@"APPS/x32/SetACL_x32.exe");
                    }
                    this.Options_CheckBox_Software_x32_SetACL.Checked = false;
                    this.Options_TextBox_Software_x32_SetACL.BackColor = Color.Red;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x32_SetACL.Checked = false;
                this.Options_TextBox_Software_x32_SetACL.Text = "";
                this.Options_TextBox_Software_x32_SetACL.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x32_SetACL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://acl-tool.example/download/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Applies the same checks as the 32-bit SetACL handler. Here, rejecting a picked file also
        /// deletes any existing APPS\x64\SetACL_x64.exe before the row is unticked.
        /// </summary>
        private void Options_CheckBox_Software_x64_SetACL_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x64_SetACL.Checked == true)
            {
                if (!File.Exists(@"APPS/x64/SetACL_x64.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_SetACL.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose SetACL x64 file";
                        dialog.Filter = "SetACL File|SetACL.exe;SetACL_x64.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists("APPS/x64"))
                            {
                                Directory.CreateDirectory("APPS/x64");
                            }
                            if (FileVersionInfo.GetVersionInfo("" + dialog.FileName + "").FileVersion.StartsWith("3."))
                            {
                                File.Copy("" + dialog.FileName + "", @"APPS\x64\SetACL_x64.exe", true);
                                this.Options_TextBox_Software_x64_SetACL.Text = @"APPS\x64\SetACL_x64.exe";
                                this.Options_TextBox_Software_x64_SetACL.BackColor = Color.LightGreen;
                            }
                            else
                            {
                                MessageBox.Show("You are trying to use an old SetACL version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v3.0.6 minimum) !\n\nThis will delete your file ... then you could try again.", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                if (File.Exists(@"APPS/x64/SetACL_x64.exe"))
                                {
                                    File.Delete(@"APPS/x64/SetACL_x64.exe");
                                }
                                this.Options_CheckBox_Software_x64_SetACL.Checked = false;
                                this.Options_TextBox_Software_x64_SetACL.BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x64_SetACL.Checked = false;
                            this.Options_TextBox_Software_x64_SetACL.BackColor = Color.Red;
                        }
                    }
                }
                else if (FileVersionInfo.GetVersionInfo(@"APPS\x64\SetACL_x64.exe").FileVersion.StartsWith("3."))
                {
                    this.Options_TextBox_Software_x64_SetACL.Text = @"APPS\x64\SetACL_x64.exe";
                    this.Options_TextBox_Software_x64_SetACL.BackColor = Color.LightGreen;
                }
                else
                {
                    MessageBox.Show("You are trying to use an old SetACL version, that is not compatible with WinReducer.\n\nYou need to use a newer version (v3.0.6 minimum) !\n\nThis will delete your file ... then you could try again.", "CAUTION !", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (File.Exists(@"APPS/x64/SetACL_x64.exe"))
                    {
                        File.Delete(@"APPS/x64/SetACL_x64.exe");
                    }
                    this.Options_CheckBox_Software_x64_SetACL.Checked = false;
                    this.Options_TextBox_Software_x64_SetACL.BackColor = Color.Red;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x64_SetACL.Checked = false;
                this.Options_TextBox_Software_x64_SetACL.Text = "";
                this.Options_TextBox_Software_x64_SetACL.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x64_SetACL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://acl-tool.example/download/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// ResHacker is kept in APPS\Resource_Hacker rather than in an architecture folder. The
        /// picker accepts only ResHacker.exe, and no version is checked.
        /// </summary>
        private void Options_CheckBox_Software_x32_ResHacker_CheckedChanged(object sender, EventArgs e)
        {
            OpenFileDialog dialog = null;
            this.BGW = "1";
            if (this.Options_CheckBox_Software_x32_ResHacker.Checked == true)
            {
                if (!File.Exists(@"APPS/Resource_Hacker/ResHacker.exe"))
                {
                    if (this.WR8_VIP == "1")
                    {
                        DialogResult result = MessageBox.Show("Your file will be downloaded if you hit \"YES\" ...", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            this.Options_GroupBox.Enabled = false;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = true;
                            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Enabled = true;
                            if (!this.bGW_Options_VIP_SoftwareDownload.IsBusy)
                            {
                                this.bGW_Options_VIP_SoftwareDownload.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_ResHacker.Checked = false;
                        }
                    }
                    else
                    {
                        dialog = new OpenFileDialog();
                        dialog.InitialDirectory = Directory.GetCurrentDirectory();
                        dialog.Title = "Choose ResHacker file";
                        dialog.Filter = "ResHacker File|ResHacker.exe";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!Directory.Exists(@"APPS/Resource_Hacker"))
                            {
                                Directory.CreateDirectory(@"APPS/Resource_Hacker");
                            }
                            File.Copy("" + dialog.FileName + "", @"APPS\Resource_Hacker\ResHacker.exe", true);
                            this.Options_TextBox_Software_x32_ResHacker.Text = @"APPS\Resource_Hacker\ResHacker.exe";
                            this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            this.Options_CheckBox_Software_x32_ResHacker.Checked = false;
                            this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    this.Options_TextBox_Software_x32_ResHacker.Text = @"APPS\Resource_Hacker\ResHacker.exe";
                    this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.LightGreen;
                }
            }
            else
            {
                this.Options_CheckBox_Software_x32_ResHacker.Checked = false;
                this.Options_TextBox_Software_x32_ResHacker.Text = "";
                this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.Red;
            }
            this.BGW = "0";
        }
        private void Options_LinkLabel_Software_x32_ResHacker_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.resource-editor.example/resourcehacker/");
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has ben detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread. It creates the three APPS subfolders, then, for each box
        /// ticked at the moment it is read, downloads that tool to its fixed name, one after
        /// another and blocking. Rows whose files already exist are downloaded again. An exception
        /// from any download ends the job at that point and reaches the completion handler as
        /// e.Error, while files fetched earlier stay in place.
        /// </summary>
        private void bGW_Options_VIP_SoftwareDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            WebClient sevenZipX32Client = null;
            WebClient sevenZipX64Client = null;
            WebClient imageXX32Client = null;
            WebClient imageXX64Client = null;
            WebClient oscdimgX32Client = null;
            WebClient oscdimgX64Client = null;
            WebClient setAclX32Client = null;
            WebClient setAclX64Client = null;
            WebClient resHackerClient = null;
            // BGW is raised again here because the checkbox handler that started the job has
            // already reset it to "0" on return.
            this.BGW = "1";
            if (!Directory.Exists(@"APPS\Resource_Hacker"))
            {
                Directory.CreateDirectory(@"APPS\Resource_Hacker");
            }
            if (!Directory.Exists(@"APPS\x32"))
            {
                Directory.CreateDirectory(@"APPS\x32");
            }
            if (!Directory.Exists(@"APPS\x64"))
            {
                Directory.CreateDirectory(@"APPS\x64");
            }
            // Reading Checked here picks up every ticked row, not just the one whose tick started
            // the job.
            if (this.Options_CheckBox_Software_x32_7zip.Checked == true)
            {
                if (!File.Exists(@"APPS\x32\7z_x32.exe"))
                {
                    File.Delete(@"APPS\x32\7z_x32.exe");
                }
                sevenZipX32Client = new WebClient();
                sevenZipX32Client.DownloadFile("http://www.download-host.example/uploads/7z_x32.exe", @"APPS\x32\7z_x32.exe");
            }
            if (this.Options_CheckBox_Software_x64_7zip.Checked == true)
            {
                if (File.Exists(@"APPS\x64\7z_x64.exe"))
                {
                    File.Delete(@"APPS\x64\7z_x64.exe");
                }
                sevenZipX64Client = new WebClient();
                sevenZipX64Client.DownloadFile("http://www.download-host.example/uploads/7z_x64.exe", @"APPS\x64\7z_x64.exe");
            }
            if (this.Options_CheckBox_Software_x32_ImageX.Checked == true)
            {
                if (File.Exists(@"APPS\x32\ImageX_x32.exe"))
                {
                    File.Delete(@"APPS\x32\ImageX_x32.exe");
                }
                imageXX32Client = new WebClient();
                imageXX32Client.DownloadFile("http://www.download-host.example/uploads/imagex_x32.exe", @"APPS\x32\ImageX_x32.exe");
            }
            if (this.Options_CheckBox_Software_x64_ImageX.Checked == true)
            {
                if (File.Exists(@"APPS\x64\ImageX_x64.exe"))
                {
                    File.Delete(@"APPS\x64\ImageX_x64.exe");
                }
                imageXX64Client = new WebClient();
                imageXX64Client.DownloadFile("http://www.download-host.example/uploads/imagex_x64.exe", @"APPS\x64\ImageX_x64.exe");
            }
            if (this.Options_CheckBox_Software_x32_oscdimg.Checked == true)
            {
                if (File.Exists(@"APPS\x32\oscdimg_x32.exe"))
                {
                    File.Delete(@"APPS\x32\oscdimg_x32.exe");
                }
                oscdimgX32Client = new WebClient();
                oscdimgX32Client.DownloadFile("http://www.download-host.example/uploads/oscdimg_x32.exe", @"APPS\x32\oscdimg_x32.exe");
            }
            if (this.Options_CheckBox_Software_x64_oscdimg.Checked == true)
            {
                if (File.Exists(@"APPS\x64\oscdimg_x64.exe"))
                {
                    File.Delete(@"APPS\x64\oscdimg_x64.exe");
                }
                oscdimgX64Client = new WebClient();
                oscdimgX64Client.DownloadFile("http://www.download-host.example/uploads/oscdimg_x64.exe", @"APPS\x64\oscdimg_x64.exe");
            }
            if (this.Options_CheckBox_Software_x32_SetACL.Checked == true)
            {
                if (File.Exists(@"APPS\x32\SetACL_x32.exe"))
                {
                    File.Delete(@"APPS\x32\SetACL_x32.exe");
                }
                setAclX32Client = new WebClient();
                setAclX32Client.DownloadFile("http://www.download-host.example/uploads/setacl_x32.exe", @"APPS\x32\SetACL_x32.exe");
            }
            if (this.Options_CheckBox_Software_x64_SetACL.Checked == true)
            {
                if (File.Exists(@"APPS\x64\SetACL_x64.exe"))
                {
                    File.Delete(@"APPS\x64\SetACL_x64.exe");
                }
                setAclX64Client = new WebClient();
                setAclX64Client.DownloadFile("http://www.download-host.example/uploads/setacl_x64.exe", @"APPS\x64\SetACL_x64.exe");
            }
            if (this.Options_CheckBox_Software_x32_ResHacker.Checked == true)
            {
                if (File.Exists(@"APPS\Resource_Hacker\reshacker.exe"))
                {
                    File.Delete(@"APPS\Resource_Hacker\reshacker.exe");
                }
                resHackerClient = new WebClient();
                resHackerClient.DownloadFile("http://www.download-host.example/uploads/reshacker.exe", @"APPS\Resource_Hacker\reshacker.exe");
            }
            this.BGW = "0";
        }
        /// <summary>
        /// Runs back on the UI thread once DoWork ends, whether it succeeded or threw. It hides the
        /// wait image and re-enables the dialog. For each ticked row whose file now exists, it
        /// fills in the fixed path and paints the box LightGreen. A ticked row whose download did
        /// not arrive keeps its previous text and color.
        /// </summary>
        private void bGW_Options_VIP_SoftwareDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BGW stays "1" while the result message box is open, so the dialog cannot be closed
            // behind it.
            this.BGW = "1";
            this.Customization_WR8Setup_PictureBox_AddFile_Wait.Visible = false;
            this.Options_GroupBox.Enabled = true;
            if (this.Options_CheckBox_Software_x32_7zip.Checked == true)
            {
                if (File.Exists(@"APPS\x32\7z_x32.exe"))
                {
                    this.Options_TextBox_Software_x32_7zip.Text = @"APPS\x32\7z_x32.exe";
                    this.Options_TextBox_Software_x32_7zip.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x64_7zip.Checked == true)
            {
                if (File.Exists(@"APPS\x64\7z_x64.exe"))
                {
                    this.Options_TextBox_Software_x64_7zip.Text = @"APPS\x64\7z_x64.exe";
                    this.Options_TextBox_Software_x64_7zip.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x32_ImageX.Checked == true)
            {
                if (File.Exists(@"APPS\x32\ImageX_x32.exe"))
                {
                    this.Options_TextBox_Software_x32_ImageX.Text = @"APPS\x32\ImageX_x32.exe";
                    this.Options_TextBox_Software_x32_ImageX.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x64_ImageX.Checked == true)
            {
                if (File.Exists(@"APPS\x64\ImageX_x64.exe"))
                {
                    this.Options_TextBox_Software_x64_ImageX.Text = @"APPS\x64\ImageX_x64.exe";
                    this.Options_TextBox_Software_x64_ImageX.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x32_oscdimg.Checked == true)
            {
                if (File.Exists(@"APPS\x32\oscdimg_x32.exe"))
                {
                    this.Options_TextBox_Software_x32_oscdimg.Text = @"APPS\x32\oscdimg_x32.exe";
                    this.Options_TextBox_Software_x32_oscdimg.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x64_oscdimg.Checked == true)
            {
                if (File.Exists(@"APPS\x64\oscdimg_x64.exe"))
                {
                    this.Options_TextBox_Software_x64_oscdimg.Text = @"APPS\x64\oscdimg_x64.exe";
                    this.Options_TextBox_Software_x64_oscdimg.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x32_SetACL.Checked == true)
            {
                if (File.Exists(@"APPS\x32\SetACL_x32.exe"))
                {
                    this.Options_TextBox_Software_x32_SetACL.Text = @"APPS\x32\SetACL_x32.exe";
                    this.Options_TextBox_Software_x32_SetACL.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x64_SetACL.Checked == true)
            {
                if (File.Exists(@"APPS\x64\SetACL_x64.exe"))
                {
                    this.Options_TextBox_Software_x64_SetACL.Text = @"APPS\x64\SetACL_x64.exe";
                    this.Options_TextBox_Software_x64_SetACL.BackColor = Color.LightGreen;
                }
            }
            if (this.Options_CheckBox_Software_x32_ResHacker.Checked == true)
            {
                // Windows file names are normally compared without regard to case, so this test
                // also finds the file that DoWork saved as reshacker.exe.
                if (File.Exists(@"APPS\Resource_Hacker\ResHacker.exe"))
                {
                    this.Options_TextBox_Software_x32_ResHacker.Text = @"APPS\Resource_Hacker\ResHacker.exe";
                    this.Options_TextBox_Software_x32_ResHacker.BackColor = Color.LightGreen;
                }
            }
            // e.Error holds the exception thrown in DoWork, so a failed download is reported here,
            // after the rows have been updated.
            if (e.Error != null)
            {
                MessageBox.Show("An error has been detected :\n\n" + e.Error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("       JOB FINISHED !", "INFORMATION - VIP LIFETIME Edition", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.BGW = "0";
        }
        /// <summary>
        /// Offers three choices. Yes opens the forum thread and then downloads GetWaikTools.7z into
        /// the current directory on the UI thread, so the dialog does not respond until the
        /// transfer ends. No only opens the thread, and Cancel does nothing. Errors from either
        /// step are shown in a message box.
        /// </summary>
        private void Options_LinkLabel_GetWaikTools_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult choice;
            WebClient client = null;
            try
            {
                choice = MessageBox.Show("What do you want to do ?\n\nHit :\n\n - \"Yes\" :\nOpen the \"GetWaikTools\" thread link in MSFN Forum, then download automatically the file in your WinReducer folder.\n\n - \"No\" :\nOpen the \"GetWaikTools\" thread link in MSFN Forum.\n\n - \"Cancel\" :\n Do nothing.", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (choice == DialogResult.Yes)
                {
                    Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-loading-the-huge-isos/");
                    client = new WebClient();
                    client.DownloadFile("https://files.example/GetWaikTools.7z?download", "GetWaikTools.7z");
                }
                else if (choice == DialogResult.No)
                {
                    Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-loading-the-huge-isos/");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(string.Concat(new string[] { "An error has been detected :\n\n" + exception.Message, "" }), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The wait image explains itself only when clicked. The dialog behind it stays disabled
        /// until the completion handler runs.
        /// </summary>
        private void Customization_WR8Setup_PictureBox_AddFile_Wait_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Just wait until the download finished, thank you !", "INFORMATION - LIFETIME VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
