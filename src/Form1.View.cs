/*
 * Declares the main window's shared fields and builds its control tree: an "Image" group for
 * picking and mounting an edition, and a hidden five-tab module area. The mount, removal and
 * start-up handlers communicate through these fields: the folder strings, the XML read from
 * APPS\Temp.xml, and the progress text the removal worker reports. InitializeComponent configures
 * each leaf control before adding it to its flow panel, panel or tab page, then attaches those to
 * their parents, and finally connects the button, text and worker events to their handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Win8Reducer
{
    /// <summary>
    /// The main window's controls. The start group (Splash_GroupBox) shows first; the module tabs
    /// (tabControl_Modules) stay hidden until bGW_Mount_RunWorkerCompleted shows them.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The folder the program was started from; APPS\Temp.xml is read and written under it.
        /// </summary>
        private string Current_Dir;
        /// <summary>
        /// The folder the image was extracted to (Config.xml's Extract): it holds sources\install.wim.
        /// </summary>
        private string WR8_ExtractFolder;
        /// <summary>
        /// "Category - Name" of the component being removed, shown by the removal progress.
        /// </summary>
        private string WR8_NameCompo;
        /// <summary>
        /// Passed to bGW_Removal.ReportProgress by bGW_Removal_Category and CheckResourcesofRM.
        /// bGW_Removal_ProgressChanged ignores the number and shows WR8_NameCompo instead, so this
        /// value never reaches the screen.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Reloaded from APPS\Temp.xml at the start of every bGW_Removal_DoWork run, so each Apply
        /// sees the choices B_Apply_WR8_All has just written.
        /// </summary>
        private XmlDocument xml_Booster;
        /// <summary>
        /// The Element nodes of xml_Booster. bGW_Removal_Category reads their attributes by
        /// position: 0 is the category, 1 the component name, 2 the state.
        /// </summary>
        private XmlNodeList xml_BoosterList;

        /// <summary>
        /// Disabled by Splash_Button_Mount_Click once a mount starts, so the edition and folder
        /// cannot change while bGW_Mount runs.
        /// </summary>
        private GroupBox Splash_GroupBox;
        /// <summary>
        /// Splash_ExtractFolder_Chosen fills these four labels with the image's default language,
        /// in the same slot order as the radio buttons.
        /// </summary>
        private Label Splash_Label_W8Ent_Edition;
        private Label Splash_Label_W8Pro_Edition;
        private Label Splash_Label_W8_Edition;
        private Label Splash_Label_W8other_Edition;
        /// <summary>
        /// Slot 0 in Splash_ExtractFolder_Chosen: it takes any image name without "Pro" or
        /// "Enterprise". Its Tag holds the image index as a string, and that string is the argument
        /// bGW_Mount receives.
        /// </summary>
        private RadioButton Splash_RadioButton_Windows8;
        /// <summary>
        /// Slot 2: it takes names containing "Enterprise". That test runs before the "Pro" test, so
        /// an image named with both words lands here.
        /// </summary>
        private RadioButton Splash_RadioButton_Windows8Enterprise;
        private RadioButton Splash_RadioButton_Windows8Pro;
        /// <summary>
        /// Slot 3 takes an image whose natural slot is already filled. A further collision reuses
        /// this slot and replaces its text, Tag and label.
        /// </summary>
        private RadioButton Splash_RadioButton_Windows8other;
        private Button Splash_Button_ExtractFolder;
        /// <summary>
        /// Shows the folder chosen with the browse dialog. Splash_ExtractFolder_Chosen sets it in
        /// the same step as WR8_ExtractFolder.
        /// </summary>
        private Label Splash_Label_ExtractFolder;
        private Button Splash_Button_Mount;
        /// <summary>
        /// After the Options dialog closes, Read_Config runs again, so WR8_Architecture and
        /// WR8_MountFolder follow any change made there.
        /// </summary>
        private Button Splash_Button_Options;
        /// <summary>
        /// Added to the form before Splash_GroupBox, so once it is made visible it sits in front of
        /// the group and fills the client area.
        /// </summary>
        private TabControl tabControl_Modules;
        private FlowLayoutPanel Modules_TabPage_Presets_Flow;
        private Button Presets_Button_CCFLoader;
        private TextBox Presets_TextBox_CCFLoader;
        private CheckBox Presets_CheckBox_ClearSettings;
        private Label Presets_Label_ISOEdition;
        private Label Presets_Label_Path;
        private CheckBox Presets_CheckBox_Presets_Help;
        private CheckBox Presets_CheckBox_Presets_ProtectControlPanelAppearance;
        private CheckBox Presets_CheckBox_Presets_ProtectMetroUIApps;
        /// <summary>
        /// CR_Button_Apply_Click turns this box and the other preset boxes it reads into "1" or "0"
        /// flags before writing Temp.xml.
        /// </summary>
        private CheckBox Presets_CheckBox_Presets_ProtectSysprep;
        /// <summary>
        /// Read into Presets_Action_Center, not into a field with a similar name.
        /// </summary>
        private CheckBox Presets_CheckBox_Presets_ProtectWinActivate;
        private CheckBox Presets_CheckBox_Presets_ProtectWinSearch;
        private CheckBox Presets_CheckBox_Presets_VMware;
        private CheckBox Presets_CheckBox_Presets_VirtualBox;
        private CheckBox Presets_CheckBox_ThemePack;
        private TextBox Presets_TextBox_ThemePack;
        private TabPage Modules_TabPage_Presets;
        private TabControl CR_TabControl;
        /// <summary>
        /// Each removal tab uses this pattern: a panel holding a hidden white picture box and a
        /// checkbox tree, both docked to fill. The picture box is added first, so it covers the
        /// tree whenever it is made visible.
        /// </summary>
        private Panel CR_TreeView_Accessories_Panel;
        private TreeView CR_TreeView_Accessories;
        private PictureBox CR_PictureBox_Accessories;
        private TabPage CR_TabPage_Accessories;
        private Panel CR_TreeView_Drivers_Panel;
        private TreeView CR_TreeView_Drivers;
        private PictureBox CR_PictureBox_Drivers;
        private TabPage CR_TabPage_Drivers;
        private Panel CR_TreeView_Fonts_Panel;
        private TreeView CR_TreeView_Fonts;
        private PictureBox CR_PictureBox_Fonts;
        private TabPage CR_TabPage_Fonts;
        private Panel CR_TreeView_Languages_Panel;
        private TreeView CR_TreeView_Languages;
        private PictureBox CR_PictureBox_Languages;
        private TabPage CR_TabPage_Languages;
        private Panel CR_TreeView_Multimedia_Panel;
        private TreeView CR_TreeView_Multimedia;
        private PictureBox CR_PictureBox_Multimedia;
        private TabPage CR_TabPage_Multimedia;
        private Panel CR_TreeView_Network_Panel;
        private TreeView CR_TreeView_Network;
        private PictureBox CR_PictureBox_Network;
        private TabPage CR_TabPage_Network;
        private Panel CR_TreeView_Services_Panel;
        /// <summary>
        /// A_Mount_Services removes the nodes of services whose key is missing from the mounted
        /// image's SYSTEM hive. Nodes it has no key for stay.
        /// </summary>
        private TreeView CR_TreeView_Services;
        private PictureBox CR_PictureBox_Services;
        private TabPage CR_TabPage_Services;
        private Panel CR_TreeView_Themes_Panel;
        private TreeView CR_TreeView_Themes;
        private PictureBox CR_PictureBox_Themes;
        private TabPage CR_TabPage_Themes;
        private FlowLayoutPanel CR_Flow_Apply;
        /// <summary>
        /// Disabled when bGW_Removal starts and enabled again in RunWorkerCompleted, whether the
        /// run succeeded or failed. This prevents a second RunWorkerAsync call while the worker is
        /// busy.
        /// </summary>
        private Button CR_Button_Apply;
        /// <summary>
        /// Shows "Category - Name" during removal, then either "Components removal done" or the
        /// error message.
        /// </summary>
        private Label CR_Label_Progress;
        private TabPage Modules_TabPage_ComponentsRemoval;
        private TabControl tabControl_Customization_Panel;
        private FlowLayoutPanel Customization_TabPage_Integration_Flow;
        private CheckBox Customization_Integration_CheckBox_Drivers;
        private TextBox Customization_Integration_TextBox_Drivers;
        private CheckBox Customization_Integration_CheckBox_Framework35;
        private TextBox Customization_Integration_TextBox_Framework35_Folder;
        private CheckBox Customization_Integration_CheckBox_Lockscreen;
        private TextBox Customization_Integration_TextBox_Lockscreen;
        private CheckBox Customization_Integration_CheckBox_MouseConfigureCursors;
        private CheckBox Customization_Integration_CheckBox_MouseSensitivity;
        private ComboBox Customization_Integration_ComboBox_MouseSensitivity;
        private CheckBox Customization_Integration_CheckBox_OpenFilesClick;
        private ComboBox Customization_Integration_ComboBox_OpenFilesClick;
        private CheckBox Customization_Integration_CheckBox_Signin;
        private ComboBox Customization_Integration_ComboBox_Signin;
        private CheckBox Customization_Integration_CheckBox_SysInfoLogo;
        private TextBox Customization_Integration_TextBox_SysInfoLogo;
        private CheckBox Customization_Integration_CheckBox_TaskBarPosition;
        private ComboBox Customization_Integration_ComboBox_TaskbarPosition;
        private ComboBox Customization_Integration_ComboBox_TaskbarSize;
        private CheckBox Customization_Integration_CheckBox_Theme;
        private TextBox Customization_Integration_TextBox_Theme;
        private CheckBox Customization_Integration_CheckBox_Updates;
        /// <summary>
        /// Opens Form6_Updates as a modal dialog owned by this form.
        /// </summary>
        private Button Customization_Integration_Button_Updates;
        private TextBox Customization_Integration_TextBox_Updates;
        private CheckBox Customization_Integration_CheckBox_Wallpaper;
        private TextBox Customization_Integration_TextBox_Wallpaper;
        private CheckBox Customization_Integration_CheckBox_WindowsScreen;
        private ComboBox Customization_Integration_ComboBox_WindowsScreen_BorderSize;
        private ComboBox Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize;
        private ComboBox Customization_Integration_ComboBox_WindowsScreen_TitleBarSize;
        private TabPage Customization_TabPage_Integration;
        private FlowLayoutPanel Customization_TabPage_Users_Flow;
        private CheckBox Customization_Users_CheckBox_Contacts;
        private TextBox Customization_Users_TextBox_Contacts;
        private CheckBox Customization_Users_CheckBox_Desktop;
        private TextBox Customization_Users_TextBox_Desktop;
        private CheckBox Customization_Users_CheckBox_Documents;
        private TextBox Customization_Users_TextBox_Documents;
        private CheckBox Customization_Users_CheckBox_Downloads;
        private TextBox Customization_Users_TextBox_Downloads;
        private CheckBox Customization_Users_CheckBox_Links;
        private TextBox Customization_Users_TextBox_Links;
        private CheckBox Customization_Users_CheckBox_Music;
        private TextBox Customization_Users_TextBox_Music;
        private CheckBox Customization_Users_CheckBox_Pictures;
        private TextBox Customization_Users_TextBox_Pictures;
        private CheckBox Customization_Users_CheckBox_SavedGames;
        private TextBox Customization_Users_TextBox_SavedGames;
        private CheckBox Customization_Users_CheckBox_Searches;
        private TextBox Customization_Users_TextBox_Searches;
        private CheckBox Customization_Users_CheckBox_Videos;
        private TextBox Customization_Users_TextBox_Videos;
        private TabPage Customization_TabPage_Users;
        private FlowLayoutPanel Customization_TabPage_SystemDesktop_Flow;
        private CheckBox Customization_System_Desktop_CheckBox_Hibernate;
        private TextBox Customization_System_Desktop_TextBox_Hibernate;
        private CheckBox Customization_System_Desktop_CheckBox_HybridShutdown;
        private TextBox Customization_System_Desktop_TextBox_HybridShutdown;
        private CheckBox Customization_System_Desktop_CheckBox_Logout;
        private TextBox Customization_System_Desktop_TextBox_Logout;
        private CheckBox Customization_System_Desktop_CheckBox_Restart;
        private TextBox Customization_System_Desktop_TextBox_Restart;
        private CheckBox Customization_System_Desktop_CheckBox_SafeMode;
        private TextBox Customization_System_Desktop_TextBox_SafeMode;
        private CheckBox Customization_System_Desktop_CheckBox_Shutdown;
        private TextBox Customization_System_Desktop_TextBox_Shutdown;
        private TabPage Customization_TabPage_SystemDesktop;
        private FlowLayoutPanel Customization_TabPage_Mouse_Flow;
        private CheckBox Customization_Mouse_Alternate_1;
        private TextBox Customization_Mouse_Alternate_2;
        private CheckBox Customization_Mouse_Arrow_1;
        private TextBox Customization_Mouse_Arrow_2;
        private CheckBox Customization_Mouse_Busy_1;
        private TextBox Customization_Mouse_Busy_2;
        private CheckBox Customization_Mouse_Cross_1;
        private TextBox Customization_Mouse_Cross_2;
        private CheckBox Customization_Mouse_Help_1;
        private TextBox Customization_Mouse_Help_2;
        private CheckBox Customization_Mouse_Horizontal_1;
        private TextBox Customization_Mouse_Horizontal_2;
        private CheckBox Customization_Mouse_Link_1;
        private TextBox Customization_Mouse_Link_2;
        private CheckBox Customization_Mouse_Move_1;
        private TextBox Customization_Mouse_Move_2;
        private CheckBox Customization_Mouse_Pen_1;
        private TextBox Customization_Mouse_Pen_2;
        private CheckBox Customization_Mouse_RD1_1;
        private TextBox Customization_Mouse_RD1_2;
        private CheckBox Customization_Mouse_RD2_1;
        private TextBox Customization_Mouse_RD2_2;
        private CheckBox Customization_Mouse_Text_1;
        private TextBox Customization_Mouse_Text_2;
        private CheckBox Customization_Mouse_Unavailable_1;
        private TextBox Customization_Mouse_Unavailable_2;
        private CheckBox Customization_Mouse_Vertical_1;
        private TextBox Customization_Mouse_Vertical_2;
        private CheckBox Customization_Mouse_Working_1;
        private TextBox Customization_Mouse_Working_2;
        private TabPage Customization_TabPage_Mouse;
        private FlowLayoutPanel Customization_TabPage_Services_Flow;
        private CheckBox Customization_Services_CheckBox_Enable;
        private TabPage Customization_TabPage_Services;
        private FlowLayoutPanel Customization_TabPage_WR8Setup_Flow;
        private CheckBox Customization_WR8Setup_CheckBox_Activated;
        /// <summary>
        /// Starts disabled. Customization_WR8Setup_TextBox_App_TextChanged enables it only while
        /// the app text box is non-empty.
        /// </summary>
        private Button Customization_WR8Setup_Button_Add;
        private TextBox Customization_WR8Setup_TextBox_App;
        private TextBox Customization_WR8Setup_TextBox_AppOnlyName;
        private CheckBox Customization_WR8Setup_CheckBox_Edit;
        private RichTextBox Customization_WR8Setup_RichTextBox;
        private GroupBox Customization_WR8Setup_GroupBox_Zip;
        private FlowLayoutPanel Customization_WR8Setup_GroupBox_Zip_Flow;
        private CheckBox Customization_WR8Setup_CheckBox_Zip_AssociateFiles;
        private CheckBox Customization_WR8Setup_CheckBox_Zip_CascadedMenu;
        private CheckBox Customization_WR8Setup_CheckBox_Zip_SmallContextMenu;
        private GroupBox Customization_WR8Setup_GroupBox_Xbmc;
        private FlowLayoutPanel Customization_WR8Setup_GroupBox_Xbmc_Flow;
        private CheckBox Customization_WR8Setup_CheckBox_Xbmc_ExitMenu;
        private GroupBox Customization_WR8Setup_GroupBox_OtherApps;
        private FlowLayoutPanel Customization_WR8Setup_GroupBox_OtherApps_Flow;
        private TextBox Customization_WR8Setup_TextBox_OtherApps_DisplayName;
        private TextBox Customization_WR8Setup_TextBox_OtherApps_Name;
        private TextBox Customization_WR8Setup_TextBox_OtherApps_SilentSwitch;
        private TabPage Customization_TabPage_WR8Setup;
        private TabPage Unattended_InternetExplorer_TabPage;
        private FlowLayoutPanel Unattended_InternetExplorer_TabPage_Flow;
        private CheckBox Custom_CheckBox_IE_AutoComplete;
        private CheckBox Custom_CheckBox_IE_Options_Favorites;
        private TextBox Custom_TexBox_IE_Options_Favorites;
        private CheckBox Custom_CheckBox_IE_Options_StartPage;
        private TextBox Custom_TexBox_IE_Options_StartPage;
        private CheckBox Custom_CheckBox_IE_Options_Temp;
        private TextBox Custom_TexBox_IE_Options_Temp;
        private CheckBox Custom_CheckBox_IE_Options_Zoom;
        private ComboBox Custom_ComboBox_IE_Options_Zoom;
        private CheckBox Custom_CheckBox_IE_Privacy;
        private Panel Custom_TreeView_IE_AutoComplete_Panel;
        private TreeView Custom_TreeView_IE_AutoComplete;
        private PictureBox Custom_PictureBox_IE_AutoComplete;
        private Panel Custom_TreeView_IE_Privacy_Panel;
        private TreeView Custom_TreeView_IE_Privacy;
        private PictureBox Custom_PictureBox_IE_Privacy;
        private Panel Custom_TreeView_IE_Tweaks_Panel;
        private TreeView Custom_TreeView_IE_Tweaks;
        private PictureBox Custom_PictureBox_IE_Tweaks;
        private TabPage Modules_TabPage_Customization;
        private FlowLayoutPanel Modules_TabPage_Custom_Flow;
        private CheckBox Custom_CheckBox_Apparence_ControlPanel;
        private CheckBox Custom_CheckBox_Apparence_ControlPanelView;
        private ComboBox Custom_ComboBox_Apparence_ControlPanelView;
        private CheckBox Custom_CheckBox_System_Options_Dpi;
        private ComboBox Custom_ComboBox_System_Options_Dpi;
        private CheckBox Custom_CheckBox_System_Options_LocTemp;
        private TextBox Custom_TextBox_System_Options_LocTemp;
        private CheckBox Custom_CheckBox_System_Options_WinTemp;
        private TextBox Custom_TextBox_System_Options_WinTemp;
        private Panel CR_TreeView_Optimization_Panel;
        private TreeView CR_TreeView_Optimization;
        private PictureBox Custom_PictureBox_Optimization;
        private Panel CR_TreeView_Tweaks_Panel;
        private TreeView CR_TreeView_Tweaks;
        private PictureBox Custom_PictureBox_Tweaks;
        private Panel Custom_Treeview_Apparence_ControlPanel_Panel;
        private TreeView Custom_Treeview_Apparence_ControlPanel;
        private PictureBox Custom_PictureBox_Apparence_ControlPanel;
        private TabPage Modules_TabPage_Custom;
        private TabControl Unattended_Windows_TabControl;
        private FlowLayoutPanel Unattended_TabPage_Boot_Flow;
        private CheckBox Unattended_Boot_CheckBox_Background;
        private TextBox Unattended_Boot_TextBox_Background;
        private CheckBox Unattended_Boot_CheckBox_EULA;
        private CheckBox Unattended_Boot_CheckBox_Language;
        private ComboBox Unattended_Boot_ComboBox_Language_1;
        private CheckBox Unattended_Boot_CheckBox_OS;
        private CheckBox Unattended_Boot_CheckBox_SerialNumber;
        private TextBox Unattended_Boot_TextBox_SerialNumber;
        private TabPage Unattended_TabPage_Boot;
        private FlowLayoutPanel Unattended_TabPage_Windows_Flow;
        private CheckBox Unattended_Windows_CheckBox_AdminAccount;
        private TextBox Unattended_Windows_TextBox_AdminAccount;
        private CheckBox Unattended_Windows_CheckBox_AdminAccountPassword;
        private TextBox Unattended_Windows_TextBox_AdminAccountPassword;
        private CheckBox Unattended_Windows_CheckBox_AutoLogon;
        /// <summary>
        /// Both auto-logon radio buttons sit directly in Unattended_TabPage_Windows_Flow, so
        /// WinForms lets only one of them be checked at a time.
        /// </summary>
        private RadioButton Unattended_Windows_RadioButton_AutoLogon_Admin;
        private RadioButton Unattended_Windows_RadioButton_AutoLogon_User;
        private TextBox Unattended_Windows_TextBox_Bits;
        private CheckBox Unattended_Windows_CheckBox_CleanWindowsComponents;
        private CheckBox Unattended_Windows_CheckBox_ComputerName;
        private TextBox Unattended_Windows_TextBox_ComputerName;
        /// <summary>
        /// Its only items are "Administrators" and "Users", added in InitializeComponent.
        /// </summary>
        private ComboBox Unattended_Windows_ComboBox_GroupType;
        private CheckBox Unattended_Windows_CheckBox_HideEULA;
        private CheckBox Unattended_Windows_CheckBox_HideLocalAccount;
        private CheckBox Unattended_Windows_CheckBox_HideNetworkLocation;
        private ComboBox Unattended_Windows_ComboBox_HideNetworkLocation;
        private CheckBox Unattended_Windows_CheckBox_HideOnlineAccount;
        private CheckBox Unattended_Windows_CheckBox_HideWirelessSetup;
        private TextBox Unattended_Windows_TextBox_Horizontal;
        private TextBox Unattended_Windows_TextBox_Hz;
        private CheckBox Unattended_Windows_CheckBox_PowerScheme;
        private ComboBox Unattended_Windows_ComboBox_PowerScheme;
        private CheckBox Unattended_Windows_CheckBox_ProtectyourPC;
        /// <summary>
        /// Its three items are fixed in InitializeComponent: all important and recommended updates,
        /// important updates only, or Windows Update disabled.
        /// </summary>
        private ComboBox Unattended_Windows_ComboBox_ProtectyourPC;
        private CheckBox Unattended_Windows_CheckBox_Resolution;
        private CheckBox Unattended_Windows_CheckBox_TurnOffComputerSleep;
        private ComboBox Unattended_Windows_ComboBox_TurnOffComputerSleep;
        private CheckBox Unattended_Windows_CheckBox_TurnOffDisplay;
        private ComboBox Unattended_Windows_ComboBox_TurnOffDisplay;
        private CheckBox Unattended_Windows_CheckBox_UserAccount;
        private TextBox Unattended_Windows_TextBox_UserAccount;
        private CheckBox Unattended_Windows_CheckBox_UserAccountPassword;
        private TextBox Unattended_Windows_TextBox_UserAccountPassword;
        private TextBox Unattended_Windows_TextBox_Vertical;
        private CheckBox Unattended_Windows_CheckBox_Workgroup;
        private TextBox Unattended_Windows_TextBox_Workgroup;
        private TabPage Unattended_TabPage_Windows;
        private TabPage Unattend_TabPage_IE;
        private FlowLayoutPanel Unattend_TabPage_IE_Flow;
        private CheckBox Unattended_IE_CheckBox_BlockPopups;
        private CheckBox Unattended_IE_CheckBox_DisableAccelerators;
        private CheckBox Unattended_IE_CheckBox_DisableBuiltinAccelerators;
        private CheckBox Unattended_IE_CheckBox_DisableDevelopmentTools;
        private CheckBox Unattended_IE_CheckBox_DisableFirstRunWizard;
        private CheckBox Unattended_IE_CheckBox_DisableSound;
        private CheckBox Unattended_CheckBox_Enable;
        private TabPage Modules_TabPage_Unattended;
        /// <summary>
        /// DoWork receives the chosen edition's image index as a string. The four splash radio
        /// buttons share one group box, so at most one is checked, and Splash_Button_Mount_Click
        /// calls RunWorkerAsync at most once per click.
        /// </summary>
        private BackgroundWorker bGW_Mount;
        /// <summary>
        /// WorkerReportsProgress is set to true in InitializeComponent. Without it, the
        /// ReportProgress calls made by the removal walk would throw InvalidOperationException.
        /// </summary>
        private BackgroundWorker bGW_Removal;

        /// <summary>
        /// Builds the controls only. Paths, the architecture and Temp.xml are loaded later by
        /// Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AutoScaleMode.None keeps every size in raw pixels. For example, the 560×245 group at
        /// (12, 12) leaves a 12-pixel margin on each side of the 584×269 client area (12 + 560 + 12
        /// = 584, 12 + 245 + 12 = 269). Inside each flow panel, SetFlowBreak on the last control of
        /// a setting starts a new row, so each check box appears with its text box or combo box on
        /// one line.
        /// </summary>
        private void InitializeComponent()
        {
            this.Splash_GroupBox = new GroupBox();
            this.Splash_Label_W8Ent_Edition = new Label();
            this.Splash_Label_W8Pro_Edition = new Label();
            this.Splash_Label_W8_Edition = new Label();
            this.Splash_Label_W8other_Edition = new Label();
            this.Splash_RadioButton_Windows8 = new RadioButton();
            this.Splash_RadioButton_Windows8Enterprise = new RadioButton();
            this.Splash_RadioButton_Windows8Pro = new RadioButton();
            this.Splash_RadioButton_Windows8other = new RadioButton();
            this.Splash_Button_ExtractFolder = new Button();
            this.Splash_Label_ExtractFolder = new Label();
            this.Splash_Button_Mount = new Button();
            this.Splash_Button_Options = new Button();
            this.tabControl_Modules = new TabControl();
            this.Modules_TabPage_Presets_Flow = new FlowLayoutPanel();
            this.Presets_Button_CCFLoader = new Button();
            this.Presets_TextBox_CCFLoader = new TextBox();
            this.Presets_CheckBox_ClearSettings = new CheckBox();
            this.Presets_Label_ISOEdition = new Label();
            this.Presets_Label_Path = new Label();
            this.Presets_CheckBox_Presets_Help = new CheckBox();
            this.Presets_CheckBox_Presets_ProtectControlPanelAppearance = new CheckBox();
            this.Presets_CheckBox_Presets_ProtectMetroUIApps = new CheckBox();
            this.Presets_CheckBox_Presets_ProtectSysprep = new CheckBox();
            this.Presets_CheckBox_Presets_ProtectWinActivate = new CheckBox();
            this.Presets_CheckBox_Presets_ProtectWinSearch = new CheckBox();
            this.Presets_CheckBox_Presets_VMware = new CheckBox();
            this.Presets_CheckBox_Presets_VirtualBox = new CheckBox();
            this.Presets_CheckBox_ThemePack = new CheckBox();
            this.Presets_TextBox_ThemePack = new TextBox();
            this.Modules_TabPage_Presets = new TabPage();
            this.CR_TabControl = new TabControl();
            this.CR_TreeView_Accessories_Panel = new Panel();
            this.CR_TreeView_Accessories = new TreeView();
            this.CR_PictureBox_Accessories = new PictureBox();
            this.CR_TabPage_Accessories = new TabPage();
            this.CR_TreeView_Drivers_Panel = new Panel();
            this.CR_TreeView_Drivers = new TreeView();
            this.CR_PictureBox_Drivers = new PictureBox();
            this.CR_TabPage_Drivers = new TabPage();
            this.CR_TreeView_Fonts_Panel = new Panel();
            this.CR_TreeView_Fonts = new TreeView();
            this.CR_PictureBox_Fonts = new PictureBox();
            this.CR_TabPage_Fonts = new TabPage();
            this.CR_TreeView_Languages_Panel = new Panel();
            this.CR_TreeView_Languages = new TreeView();
            this.CR_PictureBox_Languages = new PictureBox();
            this.CR_TabPage_Languages = new TabPage();
            this.CR_TreeView_Multimedia_Panel = new Panel();
            this.CR_TreeView_Multimedia = new TreeView();
            this.CR_PictureBox_Multimedia = new PictureBox();
            this.CR_TabPage_Multimedia = new TabPage();
            this.CR_TreeView_Network_Panel = new Panel();
            this.CR_TreeView_Network = new TreeView();
            this.CR_PictureBox_Network = new PictureBox();
            this.CR_TabPage_Network = new TabPage();
            this.CR_TreeView_Services_Panel = new Panel();
            this.CR_TreeView_Services = new TreeView();
            this.CR_PictureBox_Services = new PictureBox();
            this.CR_TabPage_Services = new TabPage();
            this.CR_TreeView_Themes_Panel = new Panel();
            this.CR_TreeView_Themes = new TreeView();
            this.CR_PictureBox_Themes = new PictureBox();
            this.CR_TabPage_Themes = new TabPage();
            this.CR_Flow_Apply = new FlowLayoutPanel();
            this.CR_Button_Apply = new Button();
            this.CR_Label_Progress = new Label();
            this.Modules_TabPage_ComponentsRemoval = new TabPage();
            this.tabControl_Customization_Panel = new TabControl();
            this.Customization_TabPage_Integration_Flow = new FlowLayoutPanel();
            this.Customization_Integration_CheckBox_Drivers = new CheckBox();
            this.Customization_Integration_TextBox_Drivers = new TextBox();
            this.Customization_Integration_CheckBox_Framework35 = new CheckBox();
            this.Customization_Integration_TextBox_Framework35_Folder = new TextBox();
            this.Customization_Integration_CheckBox_Lockscreen = new CheckBox();
            this.Customization_Integration_TextBox_Lockscreen = new TextBox();
            this.Customization_Integration_CheckBox_MouseConfigureCursors = new CheckBox();
            this.Customization_Integration_CheckBox_MouseSensitivity = new CheckBox();
            this.Customization_Integration_ComboBox_MouseSensitivity = new ComboBox();
            this.Customization_Integration_CheckBox_OpenFilesClick = new CheckBox();
            this.Customization_Integration_ComboBox_OpenFilesClick = new ComboBox();
            this.Customization_Integration_CheckBox_Signin = new CheckBox();
            this.Customization_Integration_ComboBox_Signin = new ComboBox();
            this.Customization_Integration_CheckBox_SysInfoLogo = new CheckBox();
            this.Customization_Integration_TextBox_SysInfoLogo = new TextBox();
            this.Customization_Integration_CheckBox_TaskBarPosition = new CheckBox();
            this.Customization_Integration_ComboBox_TaskbarPosition = new ComboBox();
            this.Customization_Integration_ComboBox_TaskbarSize = new ComboBox();
            this.Customization_Integration_CheckBox_Theme = new CheckBox();
            this.Customization_Integration_TextBox_Theme = new TextBox();
            this.Customization_Integration_CheckBox_Updates = new CheckBox();
            this.Customization_Integration_Button_Updates = new Button();
            this.Customization_Integration_TextBox_Updates = new TextBox();
            this.Customization_Integration_CheckBox_Wallpaper = new CheckBox();
            this.Customization_Integration_TextBox_Wallpaper = new TextBox();
            this.Customization_Integration_CheckBox_WindowsScreen = new CheckBox();
            this.Customization_Integration_ComboBox_WindowsScreen_BorderSize = new ComboBox();
            this.Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize = new ComboBox();
            this.Customization_Integration_ComboBox_WindowsScreen_TitleBarSize = new ComboBox();
            this.Customization_TabPage_Integration = new TabPage();
            this.Customization_TabPage_Users_Flow = new FlowLayoutPanel();
            this.Customization_Users_CheckBox_Contacts = new CheckBox();
            this.Customization_Users_TextBox_Contacts = new TextBox();
            this.Customization_Users_CheckBox_Desktop = new CheckBox();
            this.Customization_Users_TextBox_Desktop = new TextBox();
            this.Customization_Users_CheckBox_Documents = new CheckBox();
            this.Customization_Users_TextBox_Documents = new TextBox();
            this.Customization_Users_CheckBox_Downloads = new CheckBox();
            this.Customization_Users_TextBox_Downloads = new TextBox();
            this.Customization_Users_CheckBox_Links = new CheckBox();
            this.Customization_Users_TextBox_Links = new TextBox();
            this.Customization_Users_CheckBox_Music = new CheckBox();
            this.Customization_Users_TextBox_Music = new TextBox();
            this.Customization_Users_CheckBox_Pictures = new CheckBox();
            this.Customization_Users_TextBox_Pictures = new TextBox();
            this.Customization_Users_CheckBox_SavedGames = new CheckBox();
            this.Customization_Users_TextBox_SavedGames = new TextBox();
            this.Customization_Users_CheckBox_Searches = new CheckBox();
            this.Customization_Users_TextBox_Searches = new TextBox();
            this.Customization_Users_CheckBox_Videos = new CheckBox();
            this.Customization_Users_TextBox_Videos = new TextBox();
            this.Customization_TabPage_Users = new TabPage();
            this.Customization_TabPage_SystemDesktop_Flow = new FlowLayoutPanel();
            this.Customization_System_Desktop_CheckBox_Hibernate = new CheckBox();
            this.Customization_System_Desktop_TextBox_Hibernate = new TextBox();
            this.Customization_System_Desktop_CheckBox_HybridShutdown = new CheckBox();
            this.Customization_System_Desktop_TextBox_HybridShutdown = new TextBox();
            this.Customization_System_Desktop_CheckBox_Logout = new CheckBox();
            this.Customization_System_Desktop_TextBox_Logout = new TextBox();
            this.Customization_System_Desktop_CheckBox_Restart = new CheckBox();
            this.Customization_System_Desktop_TextBox_Restart = new TextBox();
            this.Customization_System_Desktop_CheckBox_SafeMode = new CheckBox();
            this.Customization_System_Desktop_TextBox_SafeMode = new TextBox();
            this.Customization_System_Desktop_CheckBox_Shutdown = new CheckBox();
            this.Customization_System_Desktop_TextBox_Shutdown = new TextBox();
            this.Customization_TabPage_SystemDesktop = new TabPage();
            this.Customization_TabPage_Mouse_Flow = new FlowLayoutPanel();
            this.Customization_Mouse_Alternate_1 = new CheckBox();
            this.Customization_Mouse_Alternate_2 = new TextBox();
            this.Customization_Mouse_Arrow_1 = new CheckBox();
            this.Customization_Mouse_Arrow_2 = new TextBox();
            this.Customization_Mouse_Busy_1 = new CheckBox();
            this.Customization_Mouse_Busy_2 = new TextBox();
            this.Customization_Mouse_Cross_1 = new CheckBox();
            this.Customization_Mouse_Cross_2 = new TextBox();
            this.Customization_Mouse_Help_1 = new CheckBox();
            this.Customization_Mouse_Help_2 = new TextBox();
            this.Customization_Mouse_Horizontal_1 = new CheckBox();
            this.Customization_Mouse_Horizontal_2 = new TextBox();
            this.Customization_Mouse_Link_1 = new CheckBox();
            this.Customization_Mouse_Link_2 = new TextBox();
            this.Customization_Mouse_Move_1 = new CheckBox();
            this.Customization_Mouse_Move_2 = new TextBox();
            this.Customization_Mouse_Pen_1 = new CheckBox();
            this.Customization_Mouse_Pen_2 = new TextBox();
            this.Customization_Mouse_RD1_1 = new CheckBox();
            this.Customization_Mouse_RD1_2 = new TextBox();
            this.Customization_Mouse_RD2_1 = new CheckBox();
            this.Customization_Mouse_RD2_2 = new TextBox();
            this.Customization_Mouse_Text_1 = new CheckBox();
            this.Customization_Mouse_Text_2 = new TextBox();
            this.Customization_Mouse_Unavailable_1 = new CheckBox();
            this.Customization_Mouse_Unavailable_2 = new TextBox();
            this.Customization_Mouse_Vertical_1 = new CheckBox();
            this.Customization_Mouse_Vertical_2 = new TextBox();
            this.Customization_Mouse_Working_1 = new CheckBox();
            this.Customization_Mouse_Working_2 = new TextBox();
            this.Customization_TabPage_Mouse = new TabPage();
            this.Customization_TabPage_Services_Flow = new FlowLayoutPanel();
            this.Customization_Services_CheckBox_Enable = new CheckBox();
            this.Customization_TabPage_Services = new TabPage();
            this.Customization_TabPage_WR8Setup_Flow = new FlowLayoutPanel();
            this.Customization_WR8Setup_CheckBox_Activated = new CheckBox();
            this.Customization_WR8Setup_Button_Add = new Button();
            this.Customization_WR8Setup_TextBox_App = new TextBox();
            this.Customization_WR8Setup_TextBox_AppOnlyName = new TextBox();
            this.Customization_WR8Setup_CheckBox_Edit = new CheckBox();
            this.Customization_WR8Setup_RichTextBox = new RichTextBox();
            this.Customization_WR8Setup_GroupBox_Zip = new GroupBox();
            this.Customization_WR8Setup_GroupBox_Zip_Flow = new FlowLayoutPanel();
            this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles = new CheckBox();
            this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu = new CheckBox();
            this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu = new CheckBox();
            this.Customization_WR8Setup_GroupBox_Xbmc = new GroupBox();
            this.Customization_WR8Setup_GroupBox_Xbmc_Flow = new FlowLayoutPanel();
            this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu = new CheckBox();
            this.Customization_WR8Setup_GroupBox_OtherApps = new GroupBox();
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow = new FlowLayoutPanel();
            this.Customization_WR8Setup_TextBox_OtherApps_DisplayName = new TextBox();
            this.Customization_WR8Setup_TextBox_OtherApps_Name = new TextBox();
            this.Customization_WR8Setup_TextBox_OtherApps_SilentSwitch = new TextBox();
            this.Customization_TabPage_WR8Setup = new TabPage();
            this.Unattended_InternetExplorer_TabPage = new TabPage();
            this.Unattended_InternetExplorer_TabPage_Flow = new FlowLayoutPanel();
            this.Custom_CheckBox_IE_AutoComplete = new CheckBox();
            this.Custom_CheckBox_IE_Options_Favorites = new CheckBox();
            this.Custom_TexBox_IE_Options_Favorites = new TextBox();
            this.Custom_CheckBox_IE_Options_StartPage = new CheckBox();
            this.Custom_TexBox_IE_Options_StartPage = new TextBox();
            this.Custom_CheckBox_IE_Options_Temp = new CheckBox();
            this.Custom_TexBox_IE_Options_Temp = new TextBox();
            this.Custom_CheckBox_IE_Options_Zoom = new CheckBox();
            this.Custom_ComboBox_IE_Options_Zoom = new ComboBox();
            this.Custom_CheckBox_IE_Privacy = new CheckBox();
            this.Custom_TreeView_IE_AutoComplete_Panel = new Panel();
            this.Custom_TreeView_IE_AutoComplete = new TreeView();
            this.Custom_PictureBox_IE_AutoComplete = new PictureBox();
            this.Custom_TreeView_IE_Privacy_Panel = new Panel();
            this.Custom_TreeView_IE_Privacy = new TreeView();
            this.Custom_PictureBox_IE_Privacy = new PictureBox();
            this.Custom_TreeView_IE_Tweaks_Panel = new Panel();
            this.Custom_TreeView_IE_Tweaks = new TreeView();
            this.Custom_PictureBox_IE_Tweaks = new PictureBox();
            this.Modules_TabPage_Customization = new TabPage();
            this.Modules_TabPage_Custom_Flow = new FlowLayoutPanel();
            this.Custom_CheckBox_Apparence_ControlPanel = new CheckBox();
            this.Custom_CheckBox_Apparence_ControlPanelView = new CheckBox();
            this.Custom_ComboBox_Apparence_ControlPanelView = new ComboBox();
            this.Custom_CheckBox_System_Options_Dpi = new CheckBox();
            this.Custom_ComboBox_System_Options_Dpi = new ComboBox();
            this.Custom_CheckBox_System_Options_LocTemp = new CheckBox();
            this.Custom_TextBox_System_Options_LocTemp = new TextBox();
            this.Custom_CheckBox_System_Options_WinTemp = new CheckBox();
            this.Custom_TextBox_System_Options_WinTemp = new TextBox();
            this.CR_TreeView_Optimization_Panel = new Panel();
            this.CR_TreeView_Optimization = new TreeView();
            this.Custom_PictureBox_Optimization = new PictureBox();
            this.CR_TreeView_Tweaks_Panel = new Panel();
            this.CR_TreeView_Tweaks = new TreeView();
            this.Custom_PictureBox_Tweaks = new PictureBox();
            this.Custom_Treeview_Apparence_ControlPanel_Panel = new Panel();
            this.Custom_Treeview_Apparence_ControlPanel = new TreeView();
            this.Custom_PictureBox_Apparence_ControlPanel = new PictureBox();
            this.Modules_TabPage_Custom = new TabPage();
            this.Unattended_Windows_TabControl = new TabControl();
            this.Unattended_TabPage_Boot_Flow = new FlowLayoutPanel();
            this.Unattended_Boot_CheckBox_Background = new CheckBox();
            this.Unattended_Boot_TextBox_Background = new TextBox();
            this.Unattended_Boot_CheckBox_EULA = new CheckBox();
            this.Unattended_Boot_CheckBox_Language = new CheckBox();
            this.Unattended_Boot_ComboBox_Language_1 = new ComboBox();
            this.Unattended_Boot_ComboBox_Language_2 = new ComboBox();
            this.Unattended_Boot_CheckBox_OS = new CheckBox();
            this.Unattended_Boot_CheckBox_SerialNumber = new CheckBox();
            this.Unattended_Boot_TextBox_SerialNumber = new TextBox();
            this.Unattended_TabPage_Boot = new TabPage();
            this.Unattended_TabPage_Windows_Flow = new FlowLayoutPanel();
            this.Unattended_Windows_CheckBox_AdminAccount = new CheckBox();
            this.Unattended_Windows_TextBox_AdminAccount = new TextBox();
            this.Unattended_Windows_CheckBox_AdminAccountPassword = new CheckBox();
            this.Unattended_Windows_TextBox_AdminAccountPassword = new TextBox();
            this.Unattended_Windows_CheckBox_AutoLogon = new CheckBox();
            this.Unattended_Windows_RadioButton_AutoLogon_Admin = new RadioButton();
            this.Unattended_Windows_RadioButton_AutoLogon_User = new RadioButton();
            this.Unattended_Windows_TextBox_Bits = new TextBox();
            this.Unattended_Windows_CheckBox_CleanWindowsComponents = new CheckBox();
            this.Unattended_Windows_CheckBox_ComputerName = new CheckBox();
            this.Unattended_Windows_TextBox_ComputerName = new TextBox();
            this.Unattended_Windows_ComboBox_GroupType = new ComboBox();
            this.Unattended_Windows_CheckBox_HideEULA = new CheckBox();
            this.Unattended_Windows_CheckBox_HideLocalAccount = new CheckBox();
            this.Unattended_Windows_CheckBox_HideNetworkLocation = new CheckBox();
            this.Unattended_Windows_ComboBox_HideNetworkLocation = new ComboBox();
            this.Unattended_Windows_CheckBox_HideOnlineAccount = new CheckBox();
            this.Unattended_Windows_CheckBox_HideWirelessSetup = new CheckBox();
            this.Unattended_Windows_TextBox_Horizontal = new TextBox();
            this.Unattended_Windows_TextBox_Hz = new TextBox();
            this.Unattended_Windows_CheckBox_PowerScheme = new CheckBox();
            this.Unattended_Windows_ComboBox_PowerScheme = new ComboBox();
            this.Unattended_Windows_CheckBox_ProtectyourPC = new CheckBox();
            this.Unattended_Windows_ComboBox_ProtectyourPC = new ComboBox();
            this.Unattended_Windows_CheckBox_Resolution = new CheckBox();
            this.Unattended_Windows_CheckBox_TurnOffComputerSleep = new CheckBox();
            this.Unattended_Windows_ComboBox_TurnOffComputerSleep = new ComboBox();
            this.Unattended_Windows_CheckBox_TurnOffDisplay = new CheckBox();
            this.Unattended_Windows_ComboBox_TurnOffDisplay = new ComboBox();
            this.Unattended_Windows_CheckBox_UserAccount = new CheckBox();
            this.Unattended_Windows_TextBox_UserAccount = new TextBox();
            this.Unattended_Windows_CheckBox_UserAccountPassword = new CheckBox();
            this.Unattended_Windows_TextBox_UserAccountPassword = new TextBox();
            this.Unattended_Windows_TextBox_Vertical = new TextBox();
            this.Unattended_Windows_CheckBox_Workgroup = new CheckBox();
            this.Unattended_Windows_TextBox_Workgroup = new TextBox();
            this.Unattended_TabPage_Windows = new TabPage();
            this.Unattend_TabPage_IE = new TabPage();
            this.Unattend_TabPage_IE_Flow = new FlowLayoutPanel();
            this.Unattended_IE_CheckBox_BlockPopups = new CheckBox();
            this.Unattended_IE_CheckBox_DisableAccelerators = new CheckBox();
            this.Unattended_IE_CheckBox_DisableBuiltinAccelerators = new CheckBox();
            this.Unattended_IE_CheckBox_DisableDevelopmentTools = new CheckBox();
            this.Unattended_IE_CheckBox_DisableFirstRunWizard = new CheckBox();
            this.Unattended_IE_CheckBox_DisableSound = new CheckBox();
            this.Unattended_CheckBox_Enable = new CheckBox();
            this.Modules_TabPage_Unattended = new TabPage();
            this.bGW_Mount = new BackgroundWorker();
            this.bGW_Removal = new BackgroundWorker();
            //
            // Splash_Label_W8Ent_Edition
            //
            this.Splash_Label_W8Ent_Edition.Location = new Point(320, 132);
            this.Splash_Label_W8Ent_Edition.AutoSize = true;
            this.Splash_Label_W8Ent_Edition.Text = "";
            this.Splash_Label_W8Ent_Edition.Name = "Splash_Label_W8Ent_Edition";
            //
            // Splash_Label_W8Pro_Edition
            //
            this.Splash_Label_W8Pro_Edition.Location = new Point(320, 100);
            this.Splash_Label_W8Pro_Edition.AutoSize = true;
            this.Splash_Label_W8Pro_Edition.Text = "";
            this.Splash_Label_W8Pro_Edition.Name = "Splash_Label_W8Pro_Edition";
            //
            // Splash_Label_W8_Edition
            //
            this.Splash_Label_W8_Edition.Location = new Point(320, 68);
            this.Splash_Label_W8_Edition.AutoSize = true;
            this.Splash_Label_W8_Edition.Text = "";
            this.Splash_Label_W8_Edition.Name = "Splash_Label_W8_Edition";
            //
            // Splash_Label_W8other_Edition
            //
            this.Splash_Label_W8other_Edition.Location = new Point(320, 164);
            this.Splash_Label_W8other_Edition.AutoSize = true;
            this.Splash_Label_W8other_Edition.Text = "";
            this.Splash_Label_W8other_Edition.Name = "Splash_Label_W8other_Edition";
            //
            // Splash_RadioButton_Windows8
            //
            this.Splash_RadioButton_Windows8.Location = new Point(12, 64);
            this.Splash_RadioButton_Windows8.Size = new Size(300, 24);
            this.Splash_RadioButton_Windows8.Text = "";
            this.Splash_RadioButton_Windows8.UseVisualStyleBackColor = true;
            this.Splash_RadioButton_Windows8.Name = "Splash_RadioButton_Windows8";
            //
            // Splash_RadioButton_Windows8Enterprise
            //
            this.Splash_RadioButton_Windows8Enterprise.Location = new Point(12, 128);
            this.Splash_RadioButton_Windows8Enterprise.Size = new Size(300, 24);
            this.Splash_RadioButton_Windows8Enterprise.Text = "";
            this.Splash_RadioButton_Windows8Enterprise.UseVisualStyleBackColor = true;
            this.Splash_RadioButton_Windows8Enterprise.Name = "Splash_RadioButton_Windows8Enterprise";
            //
            // Splash_RadioButton_Windows8Pro
            //
            this.Splash_RadioButton_Windows8Pro.Location = new Point(12, 96);
            this.Splash_RadioButton_Windows8Pro.Size = new Size(300, 24);
            this.Splash_RadioButton_Windows8Pro.Text = "";
            this.Splash_RadioButton_Windows8Pro.UseVisualStyleBackColor = true;
            this.Splash_RadioButton_Windows8Pro.Name = "Splash_RadioButton_Windows8Pro";
            //
            // Splash_RadioButton_Windows8other
            //
            this.Splash_RadioButton_Windows8other.Location = new Point(12, 160);
            this.Splash_RadioButton_Windows8other.Size = new Size(300, 24);
            this.Splash_RadioButton_Windows8other.Text = "";
            this.Splash_RadioButton_Windows8other.UseVisualStyleBackColor = true;
            this.Splash_RadioButton_Windows8other.Name = "Splash_RadioButton_Windows8other";
            //
            // Splash_Button_ExtractFolder
            //
            this.Splash_Button_ExtractFolder.Location = new Point(12, 24);
            this.Splash_Button_ExtractFolder.Size = new Size(220, 30);
            this.Splash_Button_ExtractFolder.Text = "Extracted image folder ...";
            this.Splash_Button_ExtractFolder.UseVisualStyleBackColor = true;
            this.Splash_Button_ExtractFolder.Name = "Splash_Button_ExtractFolder";
            this.Splash_Button_ExtractFolder.Click += new EventHandler(this.Splash_Button_ExtractFolder_Click);
            //
            // Splash_Label_ExtractFolder
            //
            this.Splash_Label_ExtractFolder.Location = new Point(240, 30);
            this.Splash_Label_ExtractFolder.AutoSize = true;
            this.Splash_Label_ExtractFolder.Text = "";
            this.Splash_Label_ExtractFolder.Name = "Splash_Label_ExtractFolder";
            //
            // Splash_Button_Mount
            //
            this.Splash_Button_Mount.Location = new Point(12, 200);
            this.Splash_Button_Mount.Size = new Size(220, 30);
            this.Splash_Button_Mount.Text = "Mount";
            this.Splash_Button_Mount.UseVisualStyleBackColor = true;
            this.Splash_Button_Mount.Name = "Splash_Button_Mount";
            this.Splash_Button_Mount.Click += new EventHandler(this.Splash_Button_Mount_Click);
            //
            // Splash_Button_Options
            //
            this.Splash_Button_Options.Location = new Point(240, 200);
            this.Splash_Button_Options.Size = new Size(220, 30);
            this.Splash_Button_Options.Text = "Options ...";
            this.Splash_Button_Options.UseVisualStyleBackColor = true;
            this.Splash_Button_Options.Name = "Splash_Button_Options";
            this.Splash_Button_Options.Click += new EventHandler(this.Splash_Button_Options_Click);
            //
            // Splash_GroupBox
            //
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_W8Ent_Edition);
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_W8Pro_Edition);
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_W8_Edition);
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_W8other_Edition);
            this.Splash_GroupBox.Controls.Add(this.Splash_RadioButton_Windows8);
            this.Splash_GroupBox.Controls.Add(this.Splash_RadioButton_Windows8Enterprise);
            this.Splash_GroupBox.Controls.Add(this.Splash_RadioButton_Windows8Pro);
            this.Splash_GroupBox.Controls.Add(this.Splash_RadioButton_Windows8other);
            this.Splash_GroupBox.Controls.Add(this.Splash_Button_ExtractFolder);
            this.Splash_GroupBox.Controls.Add(this.Splash_Label_ExtractFolder);
            this.Splash_GroupBox.Controls.Add(this.Splash_Button_Mount);
            this.Splash_GroupBox.Controls.Add(this.Splash_Button_Options);
            this.Splash_GroupBox.Location = new Point(12, 12);
            this.Splash_GroupBox.Size = new Size(560, 245);
            this.Splash_GroupBox.TabStop = false;
            this.Splash_GroupBox.Text = "Image";
            this.Splash_GroupBox.Name = "Splash_GroupBox";
            //
            // Presets_Button_CCFLoader
            //
            this.Presets_Button_CCFLoader.Size = new Size(220, 27);
            this.Presets_Button_CCFLoader.Text = "Restore ...";
            this.Presets_Button_CCFLoader.UseVisualStyleBackColor = true;
            this.Presets_Button_CCFLoader.Name = "Presets_Button_CCFLoader";
            this.Presets_Button_CCFLoader.Click += new EventHandler(this.Presets_Button_CCFLoader_Click);
            //
            // Presets_TextBox_CCFLoader
            //
            this.Presets_TextBox_CCFLoader.Size = new Size(420, 23);
            this.Presets_TextBox_CCFLoader.Name = "Presets_TextBox_CCFLoader";
            //
            // Presets_CheckBox_ClearSettings
            //
            this.Presets_CheckBox_ClearSettings.Size = new Size(260, 24);
            this.Presets_CheckBox_ClearSettings.Text = "Clear Settings";
            this.Presets_CheckBox_ClearSettings.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_ClearSettings.Name = "Presets_CheckBox_ClearSettings";
            //
            // Presets_Label_ISOEdition
            //
            this.Presets_Label_ISOEdition.AutoSize = true;
            this.Presets_Label_ISOEdition.Margin = new Padding(3, 8, 3, 0);
            this.Presets_Label_ISOEdition.Text = "";
            this.Presets_Label_ISOEdition.Name = "Presets_Label_ISOEdition";
            //
            // Presets_Label_Path
            //
            this.Presets_Label_Path.AutoSize = true;
            this.Presets_Label_Path.Margin = new Padding(3, 8, 3, 0);
            this.Presets_Label_Path.Text = "";
            this.Presets_Label_Path.Name = "Presets_Label_Path";
            //
            // Presets_CheckBox_Presets_Help
            //
            this.Presets_CheckBox_Presets_Help.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_Help.Text = "Help";
            this.Presets_CheckBox_Presets_Help.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_Help.Name = "Presets_CheckBox_Presets_Help";
            //
            // Presets_CheckBox_Presets_ProtectControlPanelAppearance
            //
            this.Presets_CheckBox_Presets_ProtectControlPanelAppearance.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_ProtectControlPanelAppearance.Text = "Protect Control Panel Appearance";
            this.Presets_CheckBox_Presets_ProtectControlPanelAppearance.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_ProtectControlPanelAppearance.Name = "Presets_CheckBox_Presets_ProtectControlPanelAppearance";
            //
            // Presets_CheckBox_Presets_ProtectMetroUIApps
            //
            this.Presets_CheckBox_Presets_ProtectMetroUIApps.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_ProtectMetroUIApps.Text = "Protect Metro UIApps";
            this.Presets_CheckBox_Presets_ProtectMetroUIApps.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_ProtectMetroUIApps.Name = "Presets_CheckBox_Presets_ProtectMetroUIApps";
            //
            // Presets_CheckBox_Presets_ProtectSysprep
            //
            this.Presets_CheckBox_Presets_ProtectSysprep.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_ProtectSysprep.Text = "Protect Sysprep";
            this.Presets_CheckBox_Presets_ProtectSysprep.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_ProtectSysprep.Name = "Presets_CheckBox_Presets_ProtectSysprep";
            //
            // Presets_CheckBox_Presets_ProtectWinActivate
            //
            this.Presets_CheckBox_Presets_ProtectWinActivate.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_ProtectWinActivate.Text = "Protect Win Activate";
            this.Presets_CheckBox_Presets_ProtectWinActivate.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_ProtectWinActivate.Name = "Presets_CheckBox_Presets_ProtectWinActivate";
            //
            // Presets_CheckBox_Presets_ProtectWinSearch
            //
            this.Presets_CheckBox_Presets_ProtectWinSearch.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_ProtectWinSearch.Text = "Protect Win Search";
            this.Presets_CheckBox_Presets_ProtectWinSearch.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_ProtectWinSearch.Name = "Presets_CheckBox_Presets_ProtectWinSearch";
            //
            // Presets_CheckBox_Presets_VMware
            //
            this.Presets_CheckBox_Presets_VMware.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_VMware.Text = "VMware";
            this.Presets_CheckBox_Presets_VMware.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_VMware.Name = "Presets_CheckBox_Presets_VMware";
            //
            // Presets_CheckBox_Presets_VirtualBox
            //
            this.Presets_CheckBox_Presets_VirtualBox.Size = new Size(260, 24);
            this.Presets_CheckBox_Presets_VirtualBox.Text = "Virtual Box";
            this.Presets_CheckBox_Presets_VirtualBox.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_Presets_VirtualBox.Name = "Presets_CheckBox_Presets_VirtualBox";
            //
            // Presets_CheckBox_ThemePack
            //
            this.Presets_CheckBox_ThemePack.Size = new Size(260, 24);
            this.Presets_CheckBox_ThemePack.Text = "Theme Pack";
            this.Presets_CheckBox_ThemePack.UseVisualStyleBackColor = true;
            this.Presets_CheckBox_ThemePack.Name = "Presets_CheckBox_ThemePack";
            //
            // Presets_TextBox_ThemePack
            //
            this.Presets_TextBox_ThemePack.Size = new Size(420, 23);
            this.Presets_TextBox_ThemePack.Name = "Presets_TextBox_ThemePack";
            //
            // Modules_TabPage_Presets_Flow
            //
            this.Modules_TabPage_Presets_Flow.AutoScroll = true;
            this.Modules_TabPage_Presets_Flow.Dock = DockStyle.Fill;
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_Button_CCFLoader);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_TextBox_CCFLoader);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_ClearSettings);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_Label_ISOEdition);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_Label_Path);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_Help);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_ProtectControlPanelAppearance);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_ProtectMetroUIApps);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_ProtectSysprep);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_ProtectWinActivate);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_ProtectWinSearch);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_VMware);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_Presets_VirtualBox);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_CheckBox_ThemePack);
            this.Modules_TabPage_Presets_Flow.Controls.Add(this.Presets_TextBox_ThemePack);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_TextBox_CCFLoader, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_ClearSettings, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_Label_ISOEdition, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_Label_Path, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_Help, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_ProtectControlPanelAppearance, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_ProtectMetroUIApps, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_ProtectSysprep, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_ProtectWinActivate, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_ProtectWinSearch, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_VMware, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_CheckBox_Presets_VirtualBox, true);
            this.Modules_TabPage_Presets_Flow.SetFlowBreak(this.Presets_TextBox_ThemePack, true);
            this.Modules_TabPage_Presets_Flow.Name = "Modules_TabPage_Presets_Flow";
            //
            // Modules_TabPage_Presets
            //
            this.Modules_TabPage_Presets.Controls.Add(this.Modules_TabPage_Presets_Flow);
            this.Modules_TabPage_Presets.Text = "Presets";
            this.Modules_TabPage_Presets.UseVisualStyleBackColor = true;
            this.Modules_TabPage_Presets.Name = "Modules_TabPage_Presets";
            //
            // CR_TreeView_Accessories
            //
            this.CR_TreeView_Accessories.CheckBoxes = true;
            this.CR_TreeView_Accessories.Dock = DockStyle.Fill;
            this.CR_TreeView_Accessories.ShowNodeToolTips = true;
            this.CR_TreeView_Accessories.Name = "CR_TreeView_Accessories";
            //
            // CR_PictureBox_Accessories
            //
            this.CR_PictureBox_Accessories.BackColor = Color.White;
            this.CR_PictureBox_Accessories.Dock = DockStyle.Fill;
            this.CR_PictureBox_Accessories.Visible = false;
            this.CR_PictureBox_Accessories.Name = "CR_PictureBox_Accessories";
            //
            // CR_TreeView_Accessories_Panel
            //
            this.CR_TreeView_Accessories_Panel.Controls.Add(this.CR_PictureBox_Accessories);
            this.CR_TreeView_Accessories_Panel.Controls.Add(this.CR_TreeView_Accessories);
            this.CR_TreeView_Accessories_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Accessories_Panel.Name = "CR_TreeView_Accessories_Panel";
            //
            // CR_TabPage_Accessories
            //
            this.CR_TabPage_Accessories.Controls.Add(this.CR_TreeView_Accessories_Panel);
            this.CR_TabPage_Accessories.Text = "Accessories";
            this.CR_TabPage_Accessories.UseVisualStyleBackColor = true;
            this.CR_TabPage_Accessories.Name = "CR_TabPage_Accessories";
            //
            // CR_TreeView_Drivers
            //
            this.CR_TreeView_Drivers.CheckBoxes = true;
            this.CR_TreeView_Drivers.Dock = DockStyle.Fill;
            this.CR_TreeView_Drivers.ShowNodeToolTips = true;
            this.CR_TreeView_Drivers.Name = "CR_TreeView_Drivers";
            //
            // CR_PictureBox_Drivers
            //
            this.CR_PictureBox_Drivers.BackColor = Color.White;
            this.CR_PictureBox_Drivers.Dock = DockStyle.Fill;
            this.CR_PictureBox_Drivers.Visible = false;
            this.CR_PictureBox_Drivers.Name = "CR_PictureBox_Drivers";
            //
            // CR_TreeView_Drivers_Panel
            //
            this.CR_TreeView_Drivers_Panel.Controls.Add(this.CR_PictureBox_Drivers);
            this.CR_TreeView_Drivers_Panel.Controls.Add(this.CR_TreeView_Drivers);
            this.CR_TreeView_Drivers_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Drivers_Panel.Name = "CR_TreeView_Drivers_Panel";
            //
            // CR_TabPage_Drivers
            //
            this.CR_TabPage_Drivers.Controls.Add(this.CR_TreeView_Drivers_Panel);
            this.CR_TabPage_Drivers.Text = "Drivers";
            this.CR_TabPage_Drivers.UseVisualStyleBackColor = true;
            this.CR_TabPage_Drivers.Name = "CR_TabPage_Drivers";
            //
            // CR_TreeView_Fonts
            //
            this.CR_TreeView_Fonts.CheckBoxes = true;
            this.CR_TreeView_Fonts.Dock = DockStyle.Fill;
            this.CR_TreeView_Fonts.ShowNodeToolTips = true;
            this.CR_TreeView_Fonts.Name = "CR_TreeView_Fonts";
            //
            // CR_PictureBox_Fonts
            //
            this.CR_PictureBox_Fonts.BackColor = Color.White;
            this.CR_PictureBox_Fonts.Dock = DockStyle.Fill;
            this.CR_PictureBox_Fonts.Visible = false;
            this.CR_PictureBox_Fonts.Name = "CR_PictureBox_Fonts";
            //
            // CR_TreeView_Fonts_Panel
            //
            this.CR_TreeView_Fonts_Panel.Controls.Add(this.CR_PictureBox_Fonts);
            this.CR_TreeView_Fonts_Panel.Controls.Add(this.CR_TreeView_Fonts);
            this.CR_TreeView_Fonts_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Fonts_Panel.Name = "CR_TreeView_Fonts_Panel";
            //
            // CR_TabPage_Fonts
            //
            this.CR_TabPage_Fonts.Controls.Add(this.CR_TreeView_Fonts_Panel);
            this.CR_TabPage_Fonts.Text = "Fonts";
            this.CR_TabPage_Fonts.UseVisualStyleBackColor = true;
            this.CR_TabPage_Fonts.Name = "CR_TabPage_Fonts";
            //
            // CR_TreeView_Languages
            //
            this.CR_TreeView_Languages.CheckBoxes = true;
            this.CR_TreeView_Languages.Dock = DockStyle.Fill;
            this.CR_TreeView_Languages.ShowNodeToolTips = true;
            this.CR_TreeView_Languages.Name = "CR_TreeView_Languages";
            //
            // CR_PictureBox_Languages
            //
            this.CR_PictureBox_Languages.BackColor = Color.White;
            this.CR_PictureBox_Languages.Dock = DockStyle.Fill;
            this.CR_PictureBox_Languages.Visible = false;
            this.CR_PictureBox_Languages.Name = "CR_PictureBox_Languages";
            //
            // CR_TreeView_Languages_Panel
            //
            this.CR_TreeView_Languages_Panel.Controls.Add(this.CR_PictureBox_Languages);
            this.CR_TreeView_Languages_Panel.Controls.Add(this.CR_TreeView_Languages);
            this.CR_TreeView_Languages_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Languages_Panel.Name = "CR_TreeView_Languages_Panel";
            //
            // CR_TabPage_Languages
            //
            this.CR_TabPage_Languages.Controls.Add(this.CR_TreeView_Languages_Panel);
            this.CR_TabPage_Languages.Text = "Languages";
            this.CR_TabPage_Languages.UseVisualStyleBackColor = true;
            this.CR_TabPage_Languages.Name = "CR_TabPage_Languages";
            //
            // CR_TreeView_Multimedia
            //
            this.CR_TreeView_Multimedia.CheckBoxes = true;
            this.CR_TreeView_Multimedia.Dock = DockStyle.Fill;
            this.CR_TreeView_Multimedia.ShowNodeToolTips = true;
            this.CR_TreeView_Multimedia.Name = "CR_TreeView_Multimedia";
            //
            // CR_PictureBox_Multimedia
            //
            this.CR_PictureBox_Multimedia.BackColor = Color.White;
            this.CR_PictureBox_Multimedia.Dock = DockStyle.Fill;
            this.CR_PictureBox_Multimedia.Visible = false;
            this.CR_PictureBox_Multimedia.Name = "CR_PictureBox_Multimedia";
            //
            // CR_TreeView_Multimedia_Panel
            //
            this.CR_TreeView_Multimedia_Panel.Controls.Add(this.CR_PictureBox_Multimedia);
            this.CR_TreeView_Multimedia_Panel.Controls.Add(this.CR_TreeView_Multimedia);
            this.CR_TreeView_Multimedia_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Multimedia_Panel.Name = "CR_TreeView_Multimedia_Panel";
            //
            // CR_TabPage_Multimedia
            //
            this.CR_TabPage_Multimedia.Controls.Add(this.CR_TreeView_Multimedia_Panel);
            this.CR_TabPage_Multimedia.Text = "Multimedia";
            this.CR_TabPage_Multimedia.UseVisualStyleBackColor = true;
            this.CR_TabPage_Multimedia.Name = "CR_TabPage_Multimedia";
            //
            // CR_TreeView_Network
            //
            this.CR_TreeView_Network.CheckBoxes = true;
            this.CR_TreeView_Network.Dock = DockStyle.Fill;
            this.CR_TreeView_Network.ShowNodeToolTips = true;
            this.CR_TreeView_Network.Name = "CR_TreeView_Network";
            //
            // CR_PictureBox_Network
            //
            this.CR_PictureBox_Network.BackColor = Color.White;
            this.CR_PictureBox_Network.Dock = DockStyle.Fill;
            this.CR_PictureBox_Network.Visible = false;
            this.CR_PictureBox_Network.Name = "CR_PictureBox_Network";
            //
            // CR_TreeView_Network_Panel
            //
            this.CR_TreeView_Network_Panel.Controls.Add(this.CR_PictureBox_Network);
            this.CR_TreeView_Network_Panel.Controls.Add(this.CR_TreeView_Network);
            this.CR_TreeView_Network_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Network_Panel.Name = "CR_TreeView_Network_Panel";
            //
            // CR_TabPage_Network
            //
            this.CR_TabPage_Network.Controls.Add(this.CR_TreeView_Network_Panel);
            this.CR_TabPage_Network.Text = "Network";
            this.CR_TabPage_Network.UseVisualStyleBackColor = true;
            this.CR_TabPage_Network.Name = "CR_TabPage_Network";
            //
            // CR_TreeView_Services
            //
            this.CR_TreeView_Services.CheckBoxes = true;
            this.CR_TreeView_Services.Dock = DockStyle.Fill;
            this.CR_TreeView_Services.ShowNodeToolTips = true;
            this.CR_TreeView_Services.Name = "CR_TreeView_Services";
            //
            // CR_PictureBox_Services
            //
            this.CR_PictureBox_Services.BackColor = Color.White;
            this.CR_PictureBox_Services.Dock = DockStyle.Fill;
            this.CR_PictureBox_Services.Visible = false;
            this.CR_PictureBox_Services.Name = "CR_PictureBox_Services";
            //
            // CR_TreeView_Services_Panel
            //
            this.CR_TreeView_Services_Panel.Controls.Add(this.CR_PictureBox_Services);
            this.CR_TreeView_Services_Panel.Controls.Add(this.CR_TreeView_Services);
            this.CR_TreeView_Services_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Services_Panel.Name = "CR_TreeView_Services_Panel";
            //
            // CR_TabPage_Services
            //
            this.CR_TabPage_Services.Controls.Add(this.CR_TreeView_Services_Panel);
            this.CR_TabPage_Services.Text = "Services";
            this.CR_TabPage_Services.UseVisualStyleBackColor = true;
            this.CR_TabPage_Services.Name = "CR_TabPage_Services";
            //
            // CR_TreeView_Themes
            //
            this.CR_TreeView_Themes.CheckBoxes = true;
            this.CR_TreeView_Themes.Dock = DockStyle.Fill;
            this.CR_TreeView_Themes.ShowNodeToolTips = true;
            this.CR_TreeView_Themes.Name = "CR_TreeView_Themes";
            //
            // CR_PictureBox_Themes
            //
            this.CR_PictureBox_Themes.BackColor = Color.White;
            this.CR_PictureBox_Themes.Dock = DockStyle.Fill;
            this.CR_PictureBox_Themes.Visible = false;
            this.CR_PictureBox_Themes.Name = "CR_PictureBox_Themes";
            //
            // CR_TreeView_Themes_Panel
            //
            this.CR_TreeView_Themes_Panel.Controls.Add(this.CR_PictureBox_Themes);
            this.CR_TreeView_Themes_Panel.Controls.Add(this.CR_TreeView_Themes);
            this.CR_TreeView_Themes_Panel.Dock = DockStyle.Fill;
            this.CR_TreeView_Themes_Panel.Name = "CR_TreeView_Themes_Panel";
            //
            // CR_TabPage_Themes
            //
            this.CR_TabPage_Themes.Controls.Add(this.CR_TreeView_Themes_Panel);
            this.CR_TabPage_Themes.Text = "Themes";
            this.CR_TabPage_Themes.UseVisualStyleBackColor = true;
            this.CR_TabPage_Themes.Name = "CR_TabPage_Themes";
            //
            // CR_TabControl
            //
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Accessories);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Drivers);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Fonts);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Languages);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Multimedia);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Network);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Services);
            this.CR_TabControl.Controls.Add(this.CR_TabPage_Themes);
            this.CR_TabControl.Dock = DockStyle.Fill;
            this.CR_TabControl.Name = "CR_TabControl";
            //
            // CR_Button_Apply
            //
            this.CR_Button_Apply.Size = new Size(220, 27);
            this.CR_Button_Apply.Text = "Apply";
            this.CR_Button_Apply.UseVisualStyleBackColor = true;
            this.CR_Button_Apply.Name = "CR_Button_Apply";
            this.CR_Button_Apply.Click += new EventHandler(this.CR_Button_Apply_Click);
            //
            // CR_Label_Progress
            //
            this.CR_Label_Progress.AutoSize = true;
            this.CR_Label_Progress.Margin = new Padding(3, 8, 3, 0);
            this.CR_Label_Progress.Text = "";
            this.CR_Label_Progress.Name = "CR_Label_Progress";
            //
            // CR_Flow_Apply
            //
            this.CR_Flow_Apply.Controls.Add(this.CR_Button_Apply);
            this.CR_Flow_Apply.Controls.Add(this.CR_Label_Progress);
            this.CR_Flow_Apply.Dock = DockStyle.Bottom;
            this.CR_Flow_Apply.Size = new Size(984, 36);
            this.CR_Flow_Apply.Name = "CR_Flow_Apply";
            //
            // Modules_TabPage_ComponentsRemoval
            //
            this.Modules_TabPage_ComponentsRemoval.Controls.Add(this.CR_TabControl);
            this.Modules_TabPage_ComponentsRemoval.Controls.Add(this.CR_Flow_Apply);
            this.Modules_TabPage_ComponentsRemoval.Text = "Components Removal";
            this.Modules_TabPage_ComponentsRemoval.UseVisualStyleBackColor = true;
            this.Modules_TabPage_ComponentsRemoval.Name = "Modules_TabPage_ComponentsRemoval";
            //
            // Customization_Integration_CheckBox_Drivers
            //
            this.Customization_Integration_CheckBox_Drivers.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Drivers.Text = "Drivers";
            this.Customization_Integration_CheckBox_Drivers.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Drivers.Name = "Customization_Integration_CheckBox_Drivers";
            //
            // Customization_Integration_TextBox_Drivers
            //
            this.Customization_Integration_TextBox_Drivers.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_Drivers.Name = "Customization_Integration_TextBox_Drivers";
            //
            // Customization_Integration_CheckBox_Framework35
            //
            this.Customization_Integration_CheckBox_Framework35.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Framework35.Text = "Framework35";
            this.Customization_Integration_CheckBox_Framework35.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Framework35.Name = "Customization_Integration_CheckBox_Framework35";
            //
            // Customization_Integration_TextBox_Framework35_Folder
            //
            this.Customization_Integration_TextBox_Framework35_Folder.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_Framework35_Folder.Name = "Customization_Integration_TextBox_Framework35_Folder";
            //
            // Customization_Integration_CheckBox_Lockscreen
            //
            this.Customization_Integration_CheckBox_Lockscreen.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Lockscreen.Text = "Lockscreen";
            this.Customization_Integration_CheckBox_Lockscreen.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Lockscreen.Name = "Customization_Integration_CheckBox_Lockscreen";
            //
            // Customization_Integration_TextBox_Lockscreen
            //
            this.Customization_Integration_TextBox_Lockscreen.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_Lockscreen.Name = "Customization_Integration_TextBox_Lockscreen";
            //
            // Customization_Integration_CheckBox_MouseConfigureCursors
            //
            this.Customization_Integration_CheckBox_MouseConfigureCursors.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_MouseConfigureCursors.Text = "Mouse Configure Cursors";
            this.Customization_Integration_CheckBox_MouseConfigureCursors.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_MouseConfigureCursors.Name = "Customization_Integration_CheckBox_MouseConfigureCursors";
            //
            // Customization_Integration_CheckBox_MouseSensitivity
            //
            this.Customization_Integration_CheckBox_MouseSensitivity.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_MouseSensitivity.Text = "Mouse Sensitivity";
            this.Customization_Integration_CheckBox_MouseSensitivity.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_MouseSensitivity.Name = "Customization_Integration_CheckBox_MouseSensitivity";
            //
            // Customization_Integration_ComboBox_MouseSensitivity
            //
            this.Customization_Integration_ComboBox_MouseSensitivity.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_MouseSensitivity.Name = "Customization_Integration_ComboBox_MouseSensitivity";
            //
            // Customization_Integration_CheckBox_OpenFilesClick
            //
            this.Customization_Integration_CheckBox_OpenFilesClick.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_OpenFilesClick.Text = "Open Files Click";
            this.Customization_Integration_CheckBox_OpenFilesClick.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_OpenFilesClick.Name = "Customization_Integration_CheckBox_OpenFilesClick";
            //
            // Customization_Integration_ComboBox_OpenFilesClick
            //
            this.Customization_Integration_ComboBox_OpenFilesClick.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_OpenFilesClick.Name = "Customization_Integration_ComboBox_OpenFilesClick";
            //
            // Customization_Integration_CheckBox_Signin
            //
            this.Customization_Integration_CheckBox_Signin.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Signin.Text = "Signin";
            this.Customization_Integration_CheckBox_Signin.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Signin.Name = "Customization_Integration_CheckBox_Signin";
            //
            // Customization_Integration_ComboBox_Signin
            //
            this.Customization_Integration_ComboBox_Signin.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_Signin.Name = "Customization_Integration_ComboBox_Signin";
            //
            // Customization_Integration_CheckBox_SysInfoLogo
            //
            this.Customization_Integration_CheckBox_SysInfoLogo.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_SysInfoLogo.Text = "Sys Info Logo";
            this.Customization_Integration_CheckBox_SysInfoLogo.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_SysInfoLogo.Name = "Customization_Integration_CheckBox_SysInfoLogo";
            //
            // Customization_Integration_TextBox_SysInfoLogo
            //
            this.Customization_Integration_TextBox_SysInfoLogo.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_SysInfoLogo.Name = "Customization_Integration_TextBox_SysInfoLogo";
            //
            // Customization_Integration_CheckBox_TaskBarPosition
            //
            this.Customization_Integration_CheckBox_TaskBarPosition.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_TaskBarPosition.Text = "Task Bar Position";
            this.Customization_Integration_CheckBox_TaskBarPosition.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_TaskBarPosition.Name = "Customization_Integration_CheckBox_TaskBarPosition";
            //
            // Customization_Integration_ComboBox_TaskbarPosition
            //
            this.Customization_Integration_ComboBox_TaskbarPosition.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_TaskbarPosition.Name = "Customization_Integration_ComboBox_TaskbarPosition";
            //
            // Customization_Integration_ComboBox_TaskbarSize
            //
            this.Customization_Integration_ComboBox_TaskbarSize.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_TaskbarSize.Name = "Customization_Integration_ComboBox_TaskbarSize";
            //
            // Customization_Integration_CheckBox_Theme
            //
            this.Customization_Integration_CheckBox_Theme.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Theme.Text = "Theme";
            this.Customization_Integration_CheckBox_Theme.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Theme.Name = "Customization_Integration_CheckBox_Theme";
            //
            // Customization_Integration_TextBox_Theme
            //
            this.Customization_Integration_TextBox_Theme.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_Theme.Name = "Customization_Integration_TextBox_Theme";
            //
            // Customization_Integration_CheckBox_Updates
            //
            this.Customization_Integration_CheckBox_Updates.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Updates.Text = "Updates";
            this.Customization_Integration_CheckBox_Updates.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Updates.Name = "Customization_Integration_CheckBox_Updates";
            //
            // Customization_Integration_Button_Updates
            //
            this.Customization_Integration_Button_Updates.Size = new Size(220, 27);
            this.Customization_Integration_Button_Updates.Text = "Updates ...";
            this.Customization_Integration_Button_Updates.UseVisualStyleBackColor = true;
            this.Customization_Integration_Button_Updates.Name = "Customization_Integration_Button_Updates";
            this.Customization_Integration_Button_Updates.Click += new EventHandler(this.Customization_Integration_Button_Updates_Click);
            //
            // Customization_Integration_TextBox_Updates
            //
            this.Customization_Integration_TextBox_Updates.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_Updates.Name = "Customization_Integration_TextBox_Updates";
            //
            // Customization_Integration_CheckBox_Wallpaper
            //
            this.Customization_Integration_CheckBox_Wallpaper.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_Wallpaper.Text = "Wallpaper";
            this.Customization_Integration_CheckBox_Wallpaper.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_Wallpaper.Name = "Customization_Integration_CheckBox_Wallpaper";
            //
            // Customization_Integration_TextBox_Wallpaper
            //
            this.Customization_Integration_TextBox_Wallpaper.Size = new Size(420, 23);
            this.Customization_Integration_TextBox_Wallpaper.Name = "Customization_Integration_TextBox_Wallpaper";
            //
            // Customization_Integration_CheckBox_WindowsScreen
            //
            this.Customization_Integration_CheckBox_WindowsScreen.Size = new Size(260, 24);
            this.Customization_Integration_CheckBox_WindowsScreen.Text = "Windows Screen";
            this.Customization_Integration_CheckBox_WindowsScreen.UseVisualStyleBackColor = true;
            this.Customization_Integration_CheckBox_WindowsScreen.Name = "Customization_Integration_CheckBox_WindowsScreen";
            //
            // Customization_Integration_ComboBox_WindowsScreen_BorderSize
            //
            this.Customization_Integration_ComboBox_WindowsScreen_BorderSize.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_WindowsScreen_BorderSize.Name = "Customization_Integration_ComboBox_WindowsScreen_BorderSize";
            //
            // Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize
            //
            this.Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize.Name = "Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize";
            //
            // Customization_Integration_ComboBox_WindowsScreen_TitleBarSize
            //
            this.Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Size = new Size(420, 23);
            this.Customization_Integration_ComboBox_WindowsScreen_TitleBarSize.Name = "Customization_Integration_ComboBox_WindowsScreen_TitleBarSize";
            //
            // Customization_TabPage_Integration_Flow
            //
            this.Customization_TabPage_Integration_Flow.AutoScroll = true;
            this.Customization_TabPage_Integration_Flow.Dock = DockStyle.Fill;
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Drivers);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_Drivers);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Framework35);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_Framework35_Folder);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Lockscreen);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_Lockscreen);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_MouseConfigureCursors);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_MouseSensitivity);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_MouseSensitivity);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_OpenFilesClick);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_OpenFilesClick);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Signin);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_Signin);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_SysInfoLogo);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_SysInfoLogo);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_TaskBarPosition);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_TaskbarPosition);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_TaskbarSize);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Theme);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_Theme);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Updates);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_Button_Updates);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_Updates);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_Wallpaper);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_TextBox_Wallpaper);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_CheckBox_WindowsScreen);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_WindowsScreen_BorderSize);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize);
            this.Customization_TabPage_Integration_Flow.Controls.Add(this.Customization_Integration_ComboBox_WindowsScreen_TitleBarSize);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_Drivers, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_CheckBox_Framework35, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_Framework35_Folder, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_Lockscreen, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_CheckBox_MouseConfigureCursors, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_MouseSensitivity, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_OpenFilesClick, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_Signin, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_SysInfoLogo, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_CheckBox_TaskBarPosition, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_TaskbarPosition, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_TaskbarSize, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_Theme, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_Updates, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_TextBox_Wallpaper, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_CheckBox_WindowsScreen, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_WindowsScreen_BorderSize, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_WindowsScreen_ScrollbarSize, true);
            this.Customization_TabPage_Integration_Flow.SetFlowBreak(this.Customization_Integration_ComboBox_WindowsScreen_TitleBarSize, true);
            this.Customization_TabPage_Integration_Flow.Name = "Customization_TabPage_Integration_Flow";
            //
            // Customization_TabPage_Integration
            //
            this.Customization_TabPage_Integration.Controls.Add(this.Customization_TabPage_Integration_Flow);
            this.Customization_TabPage_Integration.Text = "Integration";
            this.Customization_TabPage_Integration.UseVisualStyleBackColor = true;
            this.Customization_TabPage_Integration.Name = "Customization_TabPage_Integration";
            //
            // Customization_Users_CheckBox_Contacts
            //
            this.Customization_Users_CheckBox_Contacts.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Contacts.Text = "Contacts";
            this.Customization_Users_CheckBox_Contacts.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Contacts.Name = "Customization_Users_CheckBox_Contacts";
            //
            // Customization_Users_TextBox_Contacts
            //
            this.Customization_Users_TextBox_Contacts.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Contacts.Name = "Customization_Users_TextBox_Contacts";
            //
            // Customization_Users_CheckBox_Desktop
            //
            this.Customization_Users_CheckBox_Desktop.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Desktop.Text = "Desktop";
            this.Customization_Users_CheckBox_Desktop.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Desktop.Name = "Customization_Users_CheckBox_Desktop";
            //
            // Customization_Users_TextBox_Desktop
            //
            this.Customization_Users_TextBox_Desktop.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Desktop.Name = "Customization_Users_TextBox_Desktop";
            //
            // Customization_Users_CheckBox_Documents
            //
            this.Customization_Users_CheckBox_Documents.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Documents.Text = "Documents";
            this.Customization_Users_CheckBox_Documents.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Documents.Name = "Customization_Users_CheckBox_Documents";
            //
            // Customization_Users_TextBox_Documents
            //
            this.Customization_Users_TextBox_Documents.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Documents.Name = "Customization_Users_TextBox_Documents";
            //
            // Customization_Users_CheckBox_Downloads
            //
            this.Customization_Users_CheckBox_Downloads.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Downloads.Text = "Downloads";
            this.Customization_Users_CheckBox_Downloads.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Downloads.Name = "Customization_Users_CheckBox_Downloads";
            //
            // Customization_Users_TextBox_Downloads
            //
            this.Customization_Users_TextBox_Downloads.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Downloads.Name = "Customization_Users_TextBox_Downloads";
            //
            // Customization_Users_CheckBox_Links
            //
            this.Customization_Users_CheckBox_Links.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Links.Text = "Links";
            this.Customization_Users_CheckBox_Links.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Links.Name = "Customization_Users_CheckBox_Links";
            //
            // Customization_Users_TextBox_Links
            //
            this.Customization_Users_TextBox_Links.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Links.Name = "Customization_Users_TextBox_Links";
            //
            // Customization_Users_CheckBox_Music
            //
            this.Customization_Users_CheckBox_Music.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Music.Text = "Music";
            this.Customization_Users_CheckBox_Music.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Music.Name = "Customization_Users_CheckBox_Music";
            //
            // Customization_Users_TextBox_Music
            //
            this.Customization_Users_TextBox_Music.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Music.Name = "Customization_Users_TextBox_Music";
            //
            // Customization_Users_CheckBox_Pictures
            //
            this.Customization_Users_CheckBox_Pictures.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Pictures.Text = "Pictures";
            this.Customization_Users_CheckBox_Pictures.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Pictures.Name = "Customization_Users_CheckBox_Pictures";
            //
            // Customization_Users_TextBox_Pictures
            //
            this.Customization_Users_TextBox_Pictures.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Pictures.Name = "Customization_Users_TextBox_Pictures";
            //
            // Customization_Users_CheckBox_SavedGames
            //
            this.Customization_Users_CheckBox_SavedGames.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_SavedGames.Text = "Saved Games";
            this.Customization_Users_CheckBox_SavedGames.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_SavedGames.Name = "Customization_Users_CheckBox_SavedGames";
            //
            // Customization_Users_TextBox_SavedGames
            //
            this.Customization_Users_TextBox_SavedGames.Size = new Size(420, 23);
            this.Customization_Users_TextBox_SavedGames.Name = "Customization_Users_TextBox_SavedGames";
            //
            // Customization_Users_CheckBox_Searches
            //
            this.Customization_Users_CheckBox_Searches.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Searches.Text = "Searches";
            this.Customization_Users_CheckBox_Searches.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Searches.Name = "Customization_Users_CheckBox_Searches";
            //
            // Customization_Users_TextBox_Searches
            //
            this.Customization_Users_TextBox_Searches.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Searches.Name = "Customization_Users_TextBox_Searches";
            //
            // Customization_Users_CheckBox_Videos
            //
            this.Customization_Users_CheckBox_Videos.Size = new Size(260, 24);
            this.Customization_Users_CheckBox_Videos.Text = "Videos";
            this.Customization_Users_CheckBox_Videos.UseVisualStyleBackColor = true;
            this.Customization_Users_CheckBox_Videos.Name = "Customization_Users_CheckBox_Videos";
            //
            // Customization_Users_TextBox_Videos
            //
            this.Customization_Users_TextBox_Videos.Size = new Size(420, 23);
            this.Customization_Users_TextBox_Videos.Name = "Customization_Users_TextBox_Videos";
            //
            // Customization_TabPage_Users_Flow
            //
            this.Customization_TabPage_Users_Flow.AutoScroll = true;
            this.Customization_TabPage_Users_Flow.Dock = DockStyle.Fill;
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Contacts);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Contacts);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Desktop);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Desktop);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Documents);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Documents);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Downloads);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Downloads);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Links);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Links);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Music);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Music);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Pictures);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Pictures);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_SavedGames);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_SavedGames);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Searches);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Searches);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_CheckBox_Videos);
            this.Customization_TabPage_Users_Flow.Controls.Add(this.Customization_Users_TextBox_Videos);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Contacts, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Desktop, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Documents, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Downloads, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Links, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Music, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Pictures, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_SavedGames, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Searches, true);
            this.Customization_TabPage_Users_Flow.SetFlowBreak(this.Customization_Users_TextBox_Videos, true);
            this.Customization_TabPage_Users_Flow.Name = "Customization_TabPage_Users_Flow";
            //
            // Customization_TabPage_Users
            //
            this.Customization_TabPage_Users.Controls.Add(this.Customization_TabPage_Users_Flow);
            this.Customization_TabPage_Users.Text = "Users";
            this.Customization_TabPage_Users.UseVisualStyleBackColor = true;
            this.Customization_TabPage_Users.Name = "Customization_TabPage_Users";
            //
            // Customization_System_Desktop_CheckBox_Hibernate
            //
            this.Customization_System_Desktop_CheckBox_Hibernate.Size = new Size(260, 24);
            this.Customization_System_Desktop_CheckBox_Hibernate.Text = "Hibernate";
            this.Customization_System_Desktop_CheckBox_Hibernate.UseVisualStyleBackColor = true;
            this.Customization_System_Desktop_CheckBox_Hibernate.Name = "Customization_System_Desktop_CheckBox_Hibernate";
            //
            // Customization_System_Desktop_TextBox_Hibernate
            //
            this.Customization_System_Desktop_TextBox_Hibernate.Size = new Size(420, 23);
            this.Customization_System_Desktop_TextBox_Hibernate.Name = "Customization_System_Desktop_TextBox_Hibernate";
            //
            // Customization_System_Desktop_CheckBox_HybridShutdown
            //
            this.Customization_System_Desktop_CheckBox_HybridShutdown.Size = new Size(260, 24);
            this.Customization_System_Desktop_CheckBox_HybridShutdown.Text = "Hybrid Shutdown";
            this.Customization_System_Desktop_CheckBox_HybridShutdown.UseVisualStyleBackColor = true;
            this.Customization_System_Desktop_CheckBox_HybridShutdown.Name = "Customization_System_Desktop_CheckBox_HybridShutdown";
            //
            // Customization_System_Desktop_TextBox_HybridShutdown
            //
            this.Customization_System_Desktop_TextBox_HybridShutdown.Size = new Size(420, 23);
            this.Customization_System_Desktop_TextBox_HybridShutdown.Name = "Customization_System_Desktop_TextBox_HybridShutdown";
            //
            // Customization_System_Desktop_CheckBox_Logout
            //
            this.Customization_System_Desktop_CheckBox_Logout.Size = new Size(260, 24);
            this.Customization_System_Desktop_CheckBox_Logout.Text = "Logout";
            this.Customization_System_Desktop_CheckBox_Logout.UseVisualStyleBackColor = true;
            this.Customization_System_Desktop_CheckBox_Logout.Name = "Customization_System_Desktop_CheckBox_Logout";
            //
            // Customization_System_Desktop_TextBox_Logout
            //
            this.Customization_System_Desktop_TextBox_Logout.Size = new Size(420, 23);
            this.Customization_System_Desktop_TextBox_Logout.Name = "Customization_System_Desktop_TextBox_Logout";
            //
            // Customization_System_Desktop_CheckBox_Restart
            //
            this.Customization_System_Desktop_CheckBox_Restart.Size = new Size(260, 24);
            this.Customization_System_Desktop_CheckBox_Restart.Text = "Restart";
            this.Customization_System_Desktop_CheckBox_Restart.UseVisualStyleBackColor = true;
            this.Customization_System_Desktop_CheckBox_Restart.Name = "Customization_System_Desktop_CheckBox_Restart";
            //
            // Customization_System_Desktop_TextBox_Restart
            //
            this.Customization_System_Desktop_TextBox_Restart.Size = new Size(420, 23);
            this.Customization_System_Desktop_TextBox_Restart.Name = "Customization_System_Desktop_TextBox_Restart";
            //
            // Customization_System_Desktop_CheckBox_SafeMode
            //
            this.Customization_System_Desktop_CheckBox_SafeMode.Size = new Size(260, 24);
            this.Customization_System_Desktop_CheckBox_SafeMode.Text = "Safe Mode";
            this.Customization_System_Desktop_CheckBox_SafeMode.UseVisualStyleBackColor = true;
            this.Customization_System_Desktop_CheckBox_SafeMode.Name = "Customization_System_Desktop_CheckBox_SafeMode";
            //
            // Customization_System_Desktop_TextBox_SafeMode
            //
            this.Customization_System_Desktop_TextBox_SafeMode.Size = new Size(420, 23);
            this.Customization_System_Desktop_TextBox_SafeMode.Name = "Customization_System_Desktop_TextBox_SafeMode";
            //
            // Customization_System_Desktop_CheckBox_Shutdown
            //
            this.Customization_System_Desktop_CheckBox_Shutdown.Size = new Size(260, 24);
            this.Customization_System_Desktop_CheckBox_Shutdown.Text = "Shutdown";
            this.Customization_System_Desktop_CheckBox_Shutdown.UseVisualStyleBackColor = true;
            this.Customization_System_Desktop_CheckBox_Shutdown.Name = "Customization_System_Desktop_CheckBox_Shutdown";
            //
            // Customization_System_Desktop_TextBox_Shutdown
            //
            this.Customization_System_Desktop_TextBox_Shutdown.Size = new Size(420, 23);
            this.Customization_System_Desktop_TextBox_Shutdown.Name = "Customization_System_Desktop_TextBox_Shutdown";
            //
            // Customization_TabPage_SystemDesktop_Flow
            //
            this.Customization_TabPage_SystemDesktop_Flow.AutoScroll = true;
            this.Customization_TabPage_SystemDesktop_Flow.Dock = DockStyle.Fill;
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_CheckBox_Hibernate);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_TextBox_Hibernate);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_CheckBox_HybridShutdown);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_TextBox_HybridShutdown);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_CheckBox_Logout);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_TextBox_Logout);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_CheckBox_Restart);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_TextBox_Restart);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_CheckBox_SafeMode);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_TextBox_SafeMode);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_CheckBox_Shutdown);
            this.Customization_TabPage_SystemDesktop_Flow.Controls.Add(this.Customization_System_Desktop_TextBox_Shutdown);
            this.Customization_TabPage_SystemDesktop_Flow.SetFlowBreak(this.Customization_System_Desktop_TextBox_Hibernate, true);
            this.Customization_TabPage_SystemDesktop_Flow.SetFlowBreak(this.Customization_System_Desktop_TextBox_HybridShutdown, true);
            this.Customization_TabPage_SystemDesktop_Flow.SetFlowBreak(this.Customization_System_Desktop_TextBox_Logout, true);
            this.Customization_TabPage_SystemDesktop_Flow.SetFlowBreak(this.Customization_System_Desktop_TextBox_Restart, true);
            this.Customization_TabPage_SystemDesktop_Flow.SetFlowBreak(this.Customization_System_Desktop_TextBox_SafeMode, true);
            this.Customization_TabPage_SystemDesktop_Flow.SetFlowBreak(this.Customization_System_Desktop_TextBox_Shutdown, true);
            this.Customization_TabPage_SystemDesktop_Flow.Name = "Customization_TabPage_SystemDesktop_Flow";
            //
            // Customization_TabPage_SystemDesktop
            //
            this.Customization_TabPage_SystemDesktop.Controls.Add(this.Customization_TabPage_SystemDesktop_Flow);
            this.Customization_TabPage_SystemDesktop.Text = "System Desktop";
            this.Customization_TabPage_SystemDesktop.UseVisualStyleBackColor = true;
            this.Customization_TabPage_SystemDesktop.Name = "Customization_TabPage_SystemDesktop";
            //
            // Customization_Mouse_Alternate_1
            //
            this.Customization_Mouse_Alternate_1.Size = new Size(260, 24);
            this.Customization_Mouse_Alternate_1.Text = "Alternate";
            this.Customization_Mouse_Alternate_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Alternate_1.Name = "Customization_Mouse_Alternate_1";
            //
            // Customization_Mouse_Alternate_2
            //
            this.Customization_Mouse_Alternate_2.Size = new Size(420, 23);
            this.Customization_Mouse_Alternate_2.Name = "Customization_Mouse_Alternate_2";
            //
            // Customization_Mouse_Arrow_1
            //
            this.Customization_Mouse_Arrow_1.Size = new Size(260, 24);
            this.Customization_Mouse_Arrow_1.Text = "Arrow";
            this.Customization_Mouse_Arrow_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Arrow_1.Name = "Customization_Mouse_Arrow_1";
            //
            // Customization_Mouse_Arrow_2
            //
            this.Customization_Mouse_Arrow_2.Size = new Size(420, 23);
            this.Customization_Mouse_Arrow_2.Name = "Customization_Mouse_Arrow_2";
            //
            // Customization_Mouse_Busy_1
            //
            this.Customization_Mouse_Busy_1.Size = new Size(260, 24);
            this.Customization_Mouse_Busy_1.Text = "Busy";
            this.Customization_Mouse_Busy_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Busy_1.Name = "Customization_Mouse_Busy_1";
            //
            // Customization_Mouse_Busy_2
            //
            this.Customization_Mouse_Busy_2.Size = new Size(420, 23);
            this.Customization_Mouse_Busy_2.Name = "Customization_Mouse_Busy_2";
            //
            // Customization_Mouse_Cross_1
            //
            this.Customization_Mouse_Cross_1.Size = new Size(260, 24);
            this.Customization_Mouse_Cross_1.Text = "Cross";
            this.Customization_Mouse_Cross_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Cross_1.Name = "Customization_Mouse_Cross_1";
            //
            // Customization_Mouse_Cross_2
            //
            this.Customization_Mouse_Cross_2.Size = new Size(420, 23);
            this.Customization_Mouse_Cross_2.Name = "Customization_Mouse_Cross_2";
            //
            // Customization_Mouse_Help_1
            //
            this.Customization_Mouse_Help_1.Size = new Size(260, 24);
            this.Customization_Mouse_Help_1.Text = "Help";
            this.Customization_Mouse_Help_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Help_1.Name = "Customization_Mouse_Help_1";
            //
            // Customization_Mouse_Help_2
            //
            this.Customization_Mouse_Help_2.Size = new Size(420, 23);
            this.Customization_Mouse_Help_2.Name = "Customization_Mouse_Help_2";
            //
            // Customization_Mouse_Horizontal_1
            //
            this.Customization_Mouse_Horizontal_1.Size = new Size(260, 24);
            this.Customization_Mouse_Horizontal_1.Text = "Horizontal";
            this.Customization_Mouse_Horizontal_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Horizontal_1.Name = "Customization_Mouse_Horizontal_1";
            //
            // Customization_Mouse_Horizontal_2
            //
            this.Customization_Mouse_Horizontal_2.Size = new Size(420, 23);
            this.Customization_Mouse_Horizontal_2.Name = "Customization_Mouse_Horizontal_2";
            //
            // Customization_Mouse_Link_1
            //
            this.Customization_Mouse_Link_1.Size = new Size(260, 24);
            this.Customization_Mouse_Link_1.Text = "Link";
            this.Customization_Mouse_Link_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Link_1.Name = "Customization_Mouse_Link_1";
            //
            // Customization_Mouse_Link_2
            //
            this.Customization_Mouse_Link_2.Size = new Size(420, 23);
            this.Customization_Mouse_Link_2.Name = "Customization_Mouse_Link_2";
            //
            // Customization_Mouse_Move_1
            //
            this.Customization_Mouse_Move_1.Size = new Size(260, 24);
            this.Customization_Mouse_Move_1.Text = "Move";
            this.Customization_Mouse_Move_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Move_1.Name = "Customization_Mouse_Move_1";
            //
            // Customization_Mouse_Move_2
            //
            this.Customization_Mouse_Move_2.Size = new Size(420, 23);
            this.Customization_Mouse_Move_2.Name = "Customization_Mouse_Move_2";
            //
            // Customization_Mouse_Pen_1
            //
            this.Customization_Mouse_Pen_1.Size = new Size(260, 24);
            this.Customization_Mouse_Pen_1.Text = "Pen";
            this.Customization_Mouse_Pen_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Pen_1.Name = "Customization_Mouse_Pen_1";
            //
            // Customization_Mouse_Pen_2
            //
            this.Customization_Mouse_Pen_2.Size = new Size(420, 23);
            this.Customization_Mouse_Pen_2.Name = "Customization_Mouse_Pen_2";
            //
            // Customization_Mouse_RD1_1
            //
            this.Customization_Mouse_RD1_1.Size = new Size(260, 24);
            this.Customization_Mouse_RD1_1.Text = "RD1";
            this.Customization_Mouse_RD1_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_RD1_1.Name = "Customization_Mouse_RD1_1";
            //
            // Customization_Mouse_RD1_2
            //
            this.Customization_Mouse_RD1_2.Size = new Size(420, 23);
            this.Customization_Mouse_RD1_2.Name = "Customization_Mouse_RD1_2";
            //
            // Customization_Mouse_RD2_1
            //
            this.Customization_Mouse_RD2_1.Size = new Size(260, 24);
            this.Customization_Mouse_RD2_1.Text = "RD2";
            this.Customization_Mouse_RD2_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_RD2_1.Name = "Customization_Mouse_RD2_1";
            //
            // Customization_Mouse_RD2_2
            //
            this.Customization_Mouse_RD2_2.Size = new Size(420, 23);
            this.Customization_Mouse_RD2_2.Name = "Customization_Mouse_RD2_2";
            //
            // Customization_Mouse_Text_1
            //
            this.Customization_Mouse_Text_1.Size = new Size(260, 24);
            this.Customization_Mouse_Text_1.Text = "Text";
            this.Customization_Mouse_Text_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Text_1.Name = "Customization_Mouse_Text_1";
            //
            // Customization_Mouse_Text_2
            //
            this.Customization_Mouse_Text_2.Size = new Size(420, 23);
            this.Customization_Mouse_Text_2.Name = "Customization_Mouse_Text_2";
            //
            // Customization_Mouse_Unavailable_1
            //
            this.Customization_Mouse_Unavailable_1.Size = new Size(260, 24);
            this.Customization_Mouse_Unavailable_1.Text = "Unavailable";
            this.Customization_Mouse_Unavailable_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Unavailable_1.Name = "Customization_Mouse_Unavailable_1";
            //
            // Customization_Mouse_Unavailable_2
            //
            this.Customization_Mouse_Unavailable_2.Size = new Size(420, 23);
            this.Customization_Mouse_Unavailable_2.Name = "Customization_Mouse_Unavailable_2";
            //
            // Customization_Mouse_Vertical_1
            //
            this.Customization_Mouse_Vertical_1.Size = new Size(260, 24);
            this.Customization_Mouse_Vertical_1.Text = "Vertical";
            this.Customization_Mouse_Vertical_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Vertical_1.Name = "Customization_Mouse_Vertical_1";
            //
            // Customization_Mouse_Vertical_2
            //
            this.Customization_Mouse_Vertical_2.Size = new Size(420, 23);
            this.Customization_Mouse_Vertical_2.Name = "Customization_Mouse_Vertical_2";
            //
            // Customization_Mouse_Working_1
            //
            this.Customization_Mouse_Working_1.Size = new Size(260, 24);
            this.Customization_Mouse_Working_1.Text = "Working";
            this.Customization_Mouse_Working_1.UseVisualStyleBackColor = true;
            this.Customization_Mouse_Working_1.Name = "Customization_Mouse_Working_1";
            //
            // Customization_Mouse_Working_2
            //
            this.Customization_Mouse_Working_2.Size = new Size(420, 23);
            this.Customization_Mouse_Working_2.Name = "Customization_Mouse_Working_2";
            //
            // Customization_TabPage_Mouse_Flow
            //
            this.Customization_TabPage_Mouse_Flow.AutoScroll = true;
            this.Customization_TabPage_Mouse_Flow.Dock = DockStyle.Fill;
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Alternate_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Alternate_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Arrow_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Arrow_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Busy_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Busy_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Cross_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Cross_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Help_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Help_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Horizontal_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Horizontal_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Link_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Link_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Move_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Move_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Pen_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Pen_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_RD1_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_RD1_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_RD2_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_RD2_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Text_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Text_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Unavailable_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Unavailable_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Vertical_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Vertical_2);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Working_1);
            this.Customization_TabPage_Mouse_Flow.Controls.Add(this.Customization_Mouse_Working_2);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Alternate_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Arrow_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Busy_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Cross_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Help_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Horizontal_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Link_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Move_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Pen_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_RD1_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_RD2_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Text_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Unavailable_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Vertical_2, true);
            this.Customization_TabPage_Mouse_Flow.SetFlowBreak(this.Customization_Mouse_Working_2, true);
            this.Customization_TabPage_Mouse_Flow.Name = "Customization_TabPage_Mouse_Flow";
            //
            // Customization_TabPage_Mouse
            //
            this.Customization_TabPage_Mouse.Controls.Add(this.Customization_TabPage_Mouse_Flow);
            this.Customization_TabPage_Mouse.Text = "Mouse";
            this.Customization_TabPage_Mouse.UseVisualStyleBackColor = true;
            this.Customization_TabPage_Mouse.Name = "Customization_TabPage_Mouse";
            //
            // Customization_Services_CheckBox_Enable
            //
            this.Customization_Services_CheckBox_Enable.Size = new Size(260, 24);
            this.Customization_Services_CheckBox_Enable.Text = "Enable";
            this.Customization_Services_CheckBox_Enable.UseVisualStyleBackColor = true;
            this.Customization_Services_CheckBox_Enable.Name = "Customization_Services_CheckBox_Enable";
            //
            // Customization_TabPage_Services_Flow
            //
            this.Customization_TabPage_Services_Flow.AutoScroll = true;
            this.Customization_TabPage_Services_Flow.Dock = DockStyle.Fill;
            this.Customization_TabPage_Services_Flow.Controls.Add(this.Customization_Services_CheckBox_Enable);
            this.Customization_TabPage_Services_Flow.SetFlowBreak(this.Customization_Services_CheckBox_Enable, true);
            this.Customization_TabPage_Services_Flow.Name = "Customization_TabPage_Services_Flow";
            //
            // Customization_TabPage_Services
            //
            this.Customization_TabPage_Services.Controls.Add(this.Customization_TabPage_Services_Flow);
            this.Customization_TabPage_Services.Text = "Services";
            this.Customization_TabPage_Services.UseVisualStyleBackColor = true;
            this.Customization_TabPage_Services.Name = "Customization_TabPage_Services";
            //
            // Customization_WR8Setup_CheckBox_Activated
            //
            this.Customization_WR8Setup_CheckBox_Activated.Size = new Size(260, 24);
            this.Customization_WR8Setup_CheckBox_Activated.Text = "Activated";
            this.Customization_WR8Setup_CheckBox_Activated.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_CheckBox_Activated.Name = "Customization_WR8Setup_CheckBox_Activated";
            //
            // Customization_WR8Setup_Button_Add
            //
            this.Customization_WR8Setup_Button_Add.Size = new Size(220, 27);
            this.Customization_WR8Setup_Button_Add.Text = "Add";
            this.Customization_WR8Setup_Button_Add.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_Button_Add.Name = "Customization_WR8Setup_Button_Add";
            this.Customization_WR8Setup_Button_Add.Click += new EventHandler(this.Customization_WR8Setup_Button_Add_Click);
            this.Customization_WR8Setup_Button_Add.Enabled = false;
            //
            // Customization_WR8Setup_TextBox_App
            //
            this.Customization_WR8Setup_TextBox_App.Size = new Size(420, 23);
            this.Customization_WR8Setup_TextBox_App.Name = "Customization_WR8Setup_TextBox_App";
            this.Customization_WR8Setup_TextBox_App.TextChanged += new EventHandler(this.Customization_WR8Setup_TextBox_App_TextChanged);
            //
            // Customization_WR8Setup_TextBox_AppOnlyName
            //
            this.Customization_WR8Setup_TextBox_AppOnlyName.Size = new Size(420, 23);
            this.Customization_WR8Setup_TextBox_AppOnlyName.Name = "Customization_WR8Setup_TextBox_AppOnlyName";
            //
            // Customization_WR8Setup_CheckBox_Edit
            //
            this.Customization_WR8Setup_CheckBox_Edit.Size = new Size(260, 24);
            this.Customization_WR8Setup_CheckBox_Edit.Text = "Edit";
            this.Customization_WR8Setup_CheckBox_Edit.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_CheckBox_Edit.Name = "Customization_WR8Setup_CheckBox_Edit";
            //
            // Customization_WR8Setup_RichTextBox
            //
            this.Customization_WR8Setup_RichTextBox.Size = new Size(700, 300);
            this.Customization_WR8Setup_RichTextBox.Name = "Customization_WR8Setup_RichTextBox";
            //
            // Customization_TabPage_WR8Setup_Flow
            //
            this.Customization_TabPage_WR8Setup_Flow.AutoScroll = true;
            this.Customization_TabPage_WR8Setup_Flow.Dock = DockStyle.Fill;
            this.Customization_TabPage_WR8Setup_Flow.Controls.Add(this.Customization_WR8Setup_CheckBox_Activated);
            this.Customization_TabPage_WR8Setup_Flow.Controls.Add(this.Customization_WR8Setup_Button_Add);
            this.Customization_TabPage_WR8Setup_Flow.Controls.Add(this.Customization_WR8Setup_TextBox_App);
            this.Customization_TabPage_WR8Setup_Flow.Controls.Add(this.Customization_WR8Setup_TextBox_AppOnlyName);
            this.Customization_TabPage_WR8Setup_Flow.Controls.Add(this.Customization_WR8Setup_CheckBox_Edit);
            this.Customization_TabPage_WR8Setup_Flow.Controls.Add(this.Customization_WR8Setup_RichTextBox);
            this.Customization_TabPage_WR8Setup_Flow.SetFlowBreak(this.Customization_WR8Setup_CheckBox_Activated, true);
            this.Customization_TabPage_WR8Setup_Flow.SetFlowBreak(this.Customization_WR8Setup_Button_Add, true);
            this.Customization_TabPage_WR8Setup_Flow.SetFlowBreak(this.Customization_WR8Setup_TextBox_App, true);
            this.Customization_TabPage_WR8Setup_Flow.SetFlowBreak(this.Customization_WR8Setup_TextBox_AppOnlyName, true);
            this.Customization_TabPage_WR8Setup_Flow.SetFlowBreak(this.Customization_WR8Setup_CheckBox_Edit, true);
            this.Customization_TabPage_WR8Setup_Flow.SetFlowBreak(this.Customization_WR8Setup_RichTextBox, true);
            this.Customization_TabPage_WR8Setup_Flow.Name = "Customization_TabPage_WR8Setup_Flow";
            //
            // Customization_WR8Setup_CheckBox_Zip_AssociateFiles
            //
            this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles.Size = new Size(260, 24);
            this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles.Text = "Zip Associate Files";
            this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles.Name = "Customization_WR8Setup_CheckBox_Zip_AssociateFiles";
            //
            // Customization_WR8Setup_CheckBox_Zip_CascadedMenu
            //
            this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu.Size = new Size(260, 24);
            this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu.Text = "Zip Cascaded Menu";
            this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu.Name = "Customization_WR8Setup_CheckBox_Zip_CascadedMenu";
            //
            // Customization_WR8Setup_CheckBox_Zip_SmallContextMenu
            //
            this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu.Size = new Size(260, 24);
            this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu.Text = "Zip Small Context Menu";
            this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu.Name = "Customization_WR8Setup_CheckBox_Zip_SmallContextMenu";
            //
            // Customization_WR8Setup_GroupBox_Zip_Flow
            //
            this.Customization_WR8Setup_GroupBox_Zip_Flow.AutoScroll = true;
            this.Customization_WR8Setup_GroupBox_Zip_Flow.Dock = DockStyle.Fill;
            this.Customization_WR8Setup_GroupBox_Zip_Flow.Controls.Add(this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles);
            this.Customization_WR8Setup_GroupBox_Zip_Flow.Controls.Add(this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu);
            this.Customization_WR8Setup_GroupBox_Zip_Flow.Controls.Add(this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu);
            this.Customization_WR8Setup_GroupBox_Zip_Flow.SetFlowBreak(this.Customization_WR8Setup_CheckBox_Zip_AssociateFiles, true);
            this.Customization_WR8Setup_GroupBox_Zip_Flow.SetFlowBreak(this.Customization_WR8Setup_CheckBox_Zip_CascadedMenu, true);
            this.Customization_WR8Setup_GroupBox_Zip_Flow.SetFlowBreak(this.Customization_WR8Setup_CheckBox_Zip_SmallContextMenu, true);
            this.Customization_WR8Setup_GroupBox_Zip_Flow.Name = "Customization_WR8Setup_GroupBox_Zip_Flow";
            //
            // Customization_WR8Setup_GroupBox_Zip
            //
            this.Customization_WR8Setup_GroupBox_Zip.Controls.Add(this.Customization_WR8Setup_GroupBox_Zip_Flow);
            this.Customization_WR8Setup_GroupBox_Zip.Size = new Size(700, 130);
            this.Customization_WR8Setup_GroupBox_Zip.Text = "Zip";
            this.Customization_WR8Setup_GroupBox_Zip.TabStop = false;
            this.Customization_WR8Setup_GroupBox_Zip.Name = "Customization_WR8Setup_GroupBox_Zip";
            //
            // Customization_WR8Setup_CheckBox_Xbmc_ExitMenu
            //
            this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu.Size = new Size(260, 24);
            this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu.Text = "Xbmc Exit Menu";
            this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu.UseVisualStyleBackColor = true;
            this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu.Name = "Customization_WR8Setup_CheckBox_Xbmc_ExitMenu";
            //
            // Customization_WR8Setup_GroupBox_Xbmc_Flow
            //
            this.Customization_WR8Setup_GroupBox_Xbmc_Flow.AutoScroll = true;
            this.Customization_WR8Setup_GroupBox_Xbmc_Flow.Dock = DockStyle.Fill;
            this.Customization_WR8Setup_GroupBox_Xbmc_Flow.Controls.Add(this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu);
            this.Customization_WR8Setup_GroupBox_Xbmc_Flow.SetFlowBreak(this.Customization_WR8Setup_CheckBox_Xbmc_ExitMenu, true);
            this.Customization_WR8Setup_GroupBox_Xbmc_Flow.Name = "Customization_WR8Setup_GroupBox_Xbmc_Flow";
            //
            // Customization_WR8Setup_GroupBox_Xbmc
            //
            this.Customization_WR8Setup_GroupBox_Xbmc.Controls.Add(this.Customization_WR8Setup_GroupBox_Xbmc_Flow);
            this.Customization_WR8Setup_GroupBox_Xbmc.Size = new Size(700, 130);
            this.Customization_WR8Setup_GroupBox_Xbmc.Text = "Xbmc";
            this.Customization_WR8Setup_GroupBox_Xbmc.TabStop = false;
            this.Customization_WR8Setup_GroupBox_Xbmc.Name = "Customization_WR8Setup_GroupBox_Xbmc";
            //
            // Customization_WR8Setup_TextBox_OtherApps_DisplayName
            //
            this.Customization_WR8Setup_TextBox_OtherApps_DisplayName.Size = new Size(420, 23);
            this.Customization_WR8Setup_TextBox_OtherApps_DisplayName.Name = "Customization_WR8Setup_TextBox_OtherApps_DisplayName";
            //
            // Customization_WR8Setup_TextBox_OtherApps_Name
            //
            this.Customization_WR8Setup_TextBox_OtherApps_Name.Size = new Size(420, 23);
            this.Customization_WR8Setup_TextBox_OtherApps_Name.Name = "Customization_WR8Setup_TextBox_OtherApps_Name";
            //
            // Customization_WR8Setup_TextBox_OtherApps_SilentSwitch
            //
            this.Customization_WR8Setup_TextBox_OtherApps_SilentSwitch.Size = new Size(420, 23);
            this.Customization_WR8Setup_TextBox_OtherApps_SilentSwitch.Name = "Customization_WR8Setup_TextBox_OtherApps_SilentSwitch";
            //
            // Customization_WR8Setup_GroupBox_OtherApps_Flow
            //
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.AutoScroll = true;
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.Dock = DockStyle.Fill;
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.Controls.Add(this.Customization_WR8Setup_TextBox_OtherApps_DisplayName);
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.Controls.Add(this.Customization_WR8Setup_TextBox_OtherApps_Name);
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.Controls.Add(this.Customization_WR8Setup_TextBox_OtherApps_SilentSwitch);
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.SetFlowBreak(this.Customization_WR8Setup_TextBox_OtherApps_DisplayName, true);
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.SetFlowBreak(this.Customization_WR8Setup_TextBox_OtherApps_Name, true);
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.SetFlowBreak(this.Customization_WR8Setup_TextBox_OtherApps_SilentSwitch, true);
            this.Customization_WR8Setup_GroupBox_OtherApps_Flow.Name = "Customization_WR8Setup_GroupBox_OtherApps_Flow";
            //
            // Customization_WR8Setup_GroupBox_OtherApps
            //
            this.Customization_WR8Setup_GroupBox_OtherApps.Controls.Add(this.Customization_WR8Setup_GroupBox_OtherApps_Flow);
            this.Customization_WR8Setup_GroupBox_OtherApps.Size = new Size(700, 130);
            this.Customization_WR8Setup_GroupBox_OtherApps.Text = "Other Apps";
            this.Customization_WR8Setup_GroupBox_OtherApps.TabStop = false;
            this.Customization_WR8Setup_GroupBox_OtherApps.Name = "Customization_WR8Setup_GroupBox_OtherApps";
            this.Customization_TabPage_WR8Setup_Flow.Controls.AddRange(new Control[] { this.Customization_WR8Setup_GroupBox_Zip, this.Customization_WR8Setup_GroupBox_Xbmc, this.Customization_WR8Setup_GroupBox_OtherApps });
            //
            // Customization_TabPage_WR8Setup
            //
            this.Customization_TabPage_WR8Setup.Controls.Add(this.Customization_TabPage_WR8Setup_Flow);
            this.Customization_TabPage_WR8Setup.Text = "WR8Setup";
            this.Customization_TabPage_WR8Setup.UseVisualStyleBackColor = true;
            this.Customization_TabPage_WR8Setup.Name = "Customization_TabPage_WR8Setup";
            //
            // Custom_CheckBox_IE_AutoComplete
            //
            this.Custom_CheckBox_IE_AutoComplete.Size = new Size(260, 24);
            this.Custom_CheckBox_IE_AutoComplete.Text = "IE Auto Complete";
            this.Custom_CheckBox_IE_AutoComplete.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_IE_AutoComplete.Name = "Custom_CheckBox_IE_AutoComplete";
            //
            // Custom_CheckBox_IE_Options_Favorites
            //
            this.Custom_CheckBox_IE_Options_Favorites.Size = new Size(260, 24);
            this.Custom_CheckBox_IE_Options_Favorites.Text = "IE Options Favorites";
            this.Custom_CheckBox_IE_Options_Favorites.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_IE_Options_Favorites.Name = "Custom_CheckBox_IE_Options_Favorites";
            //
            // Custom_TexBox_IE_Options_Favorites
            //
            this.Custom_TexBox_IE_Options_Favorites.Size = new Size(420, 23);
            this.Custom_TexBox_IE_Options_Favorites.Name = "Custom_TexBox_IE_Options_Favorites";
            //
            // Custom_CheckBox_IE_Options_StartPage
            //
            this.Custom_CheckBox_IE_Options_StartPage.Size = new Size(260, 24);
            this.Custom_CheckBox_IE_Options_StartPage.Text = "IE Options Start Page";
            this.Custom_CheckBox_IE_Options_StartPage.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_IE_Options_StartPage.Name = "Custom_CheckBox_IE_Options_StartPage";
            //
            // Custom_TexBox_IE_Options_StartPage
            //
            this.Custom_TexBox_IE_Options_StartPage.Size = new Size(420, 23);
            this.Custom_TexBox_IE_Options_StartPage.Name = "Custom_TexBox_IE_Options_StartPage";
            //
            // Custom_CheckBox_IE_Options_Temp
            //
            this.Custom_CheckBox_IE_Options_Temp.Size = new Size(260, 24);
            this.Custom_CheckBox_IE_Options_Temp.Text = "IE Options Temp";
            this.Custom_CheckBox_IE_Options_Temp.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_IE_Options_Temp.Name = "Custom_CheckBox_IE_Options_Temp";
            //
            // Custom_TexBox_IE_Options_Temp
            //
            this.Custom_TexBox_IE_Options_Temp.Size = new Size(420, 23);
            this.Custom_TexBox_IE_Options_Temp.Name = "Custom_TexBox_IE_Options_Temp";
            //
            // Custom_CheckBox_IE_Options_Zoom
            //
            this.Custom_CheckBox_IE_Options_Zoom.Size = new Size(260, 24);
            this.Custom_CheckBox_IE_Options_Zoom.Text = "IE Options Zoom";
            this.Custom_CheckBox_IE_Options_Zoom.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_IE_Options_Zoom.Name = "Custom_CheckBox_IE_Options_Zoom";
            //
            // Custom_ComboBox_IE_Options_Zoom
            //
            this.Custom_ComboBox_IE_Options_Zoom.Size = new Size(420, 23);
            this.Custom_ComboBox_IE_Options_Zoom.Name = "Custom_ComboBox_IE_Options_Zoom";
            //
            // Custom_CheckBox_IE_Privacy
            //
            this.Custom_CheckBox_IE_Privacy.Size = new Size(260, 24);
            this.Custom_CheckBox_IE_Privacy.Text = "IE Privacy";
            this.Custom_CheckBox_IE_Privacy.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_IE_Privacy.Name = "Custom_CheckBox_IE_Privacy";
            //
            // Custom_TreeView_IE_AutoComplete
            //
            this.Custom_TreeView_IE_AutoComplete.CheckBoxes = true;
            this.Custom_TreeView_IE_AutoComplete.Dock = DockStyle.Fill;
            this.Custom_TreeView_IE_AutoComplete.ShowNodeToolTips = true;
            this.Custom_TreeView_IE_AutoComplete.Name = "Custom_TreeView_IE_AutoComplete";
            //
            // Custom_PictureBox_IE_AutoComplete
            //
            this.Custom_PictureBox_IE_AutoComplete.BackColor = Color.White;
            this.Custom_PictureBox_IE_AutoComplete.Dock = DockStyle.Fill;
            this.Custom_PictureBox_IE_AutoComplete.Visible = false;
            this.Custom_PictureBox_IE_AutoComplete.Name = "Custom_PictureBox_IE_AutoComplete";
            //
            // Custom_TreeView_IE_AutoComplete_Panel
            //
            this.Custom_TreeView_IE_AutoComplete_Panel.Controls.Add(this.Custom_PictureBox_IE_AutoComplete);
            this.Custom_TreeView_IE_AutoComplete_Panel.Controls.Add(this.Custom_TreeView_IE_AutoComplete);
            this.Custom_TreeView_IE_AutoComplete_Panel.Size = new Size(300, 260);
            this.Custom_TreeView_IE_AutoComplete_Panel.Name = "Custom_TreeView_IE_AutoComplete_Panel";
            //
            // Custom_TreeView_IE_Privacy
            //
            this.Custom_TreeView_IE_Privacy.CheckBoxes = true;
            this.Custom_TreeView_IE_Privacy.Dock = DockStyle.Fill;
            this.Custom_TreeView_IE_Privacy.ShowNodeToolTips = true;
            this.Custom_TreeView_IE_Privacy.Name = "Custom_TreeView_IE_Privacy";
            //
            // Custom_PictureBox_IE_Privacy
            //
            this.Custom_PictureBox_IE_Privacy.BackColor = Color.White;
            this.Custom_PictureBox_IE_Privacy.Dock = DockStyle.Fill;
            this.Custom_PictureBox_IE_Privacy.Visible = false;
            this.Custom_PictureBox_IE_Privacy.Name = "Custom_PictureBox_IE_Privacy";
            //
            // Custom_TreeView_IE_Privacy_Panel
            //
            this.Custom_TreeView_IE_Privacy_Panel.Controls.Add(this.Custom_PictureBox_IE_Privacy);
            this.Custom_TreeView_IE_Privacy_Panel.Controls.Add(this.Custom_TreeView_IE_Privacy);
            this.Custom_TreeView_IE_Privacy_Panel.Size = new Size(300, 260);
            this.Custom_TreeView_IE_Privacy_Panel.Name = "Custom_TreeView_IE_Privacy_Panel";
            //
            // Custom_TreeView_IE_Tweaks
            //
            this.Custom_TreeView_IE_Tweaks.CheckBoxes = true;
            this.Custom_TreeView_IE_Tweaks.Dock = DockStyle.Fill;
            this.Custom_TreeView_IE_Tweaks.ShowNodeToolTips = true;
            this.Custom_TreeView_IE_Tweaks.Name = "Custom_TreeView_IE_Tweaks";
            //
            // Custom_PictureBox_IE_Tweaks
            //
            this.Custom_PictureBox_IE_Tweaks.BackColor = Color.White;
            this.Custom_PictureBox_IE_Tweaks.Dock = DockStyle.Fill;
            this.Custom_PictureBox_IE_Tweaks.Visible = false;
            this.Custom_PictureBox_IE_Tweaks.Name = "Custom_PictureBox_IE_Tweaks";
            //
            // Custom_TreeView_IE_Tweaks_Panel
            //
            this.Custom_TreeView_IE_Tweaks_Panel.Controls.Add(this.Custom_PictureBox_IE_Tweaks);
            this.Custom_TreeView_IE_Tweaks_Panel.Controls.Add(this.Custom_TreeView_IE_Tweaks);
            this.Custom_TreeView_IE_Tweaks_Panel.Size = new Size(300, 260);
            this.Custom_TreeView_IE_Tweaks_Panel.Name = "Custom_TreeView_IE_Tweaks_Panel";
            //
            // Unattended_InternetExplorer_TabPage_Flow
            //
            this.Unattended_InternetExplorer_TabPage_Flow.AutoScroll = true;
            this.Unattended_InternetExplorer_TabPage_Flow.Dock = DockStyle.Fill;
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_CheckBox_IE_AutoComplete);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_CheckBox_IE_Options_Favorites);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_TexBox_IE_Options_Favorites);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_CheckBox_IE_Options_StartPage);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_TexBox_IE_Options_StartPage);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_CheckBox_IE_Options_Temp);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_TexBox_IE_Options_Temp);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_CheckBox_IE_Options_Zoom);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_ComboBox_IE_Options_Zoom);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_CheckBox_IE_Privacy);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_TreeView_IE_AutoComplete_Panel);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_TreeView_IE_Privacy_Panel);
            this.Unattended_InternetExplorer_TabPage_Flow.Controls.Add(this.Custom_TreeView_IE_Tweaks_Panel);
            this.Unattended_InternetExplorer_TabPage_Flow.SetFlowBreak(this.Custom_CheckBox_IE_AutoComplete, true);
            this.Unattended_InternetExplorer_TabPage_Flow.SetFlowBreak(this.Custom_TexBox_IE_Options_Favorites, true);
            this.Unattended_InternetExplorer_TabPage_Flow.SetFlowBreak(this.Custom_TexBox_IE_Options_StartPage, true);
            this.Unattended_InternetExplorer_TabPage_Flow.SetFlowBreak(this.Custom_TexBox_IE_Options_Temp, true);
            this.Unattended_InternetExplorer_TabPage_Flow.SetFlowBreak(this.Custom_ComboBox_IE_Options_Zoom, true);
            this.Unattended_InternetExplorer_TabPage_Flow.SetFlowBreak(this.Custom_CheckBox_IE_Privacy, true);
            this.Unattended_InternetExplorer_TabPage_Flow.Name = "Unattended_InternetExplorer_TabPage_Flow";
            //
            // Unattended_InternetExplorer_TabPage
            //
            this.Unattended_InternetExplorer_TabPage.Controls.Add(this.Unattended_InternetExplorer_TabPage_Flow);
            this.Unattended_InternetExplorer_TabPage.Text = "Internet Explorer";
            this.Unattended_InternetExplorer_TabPage.UseVisualStyleBackColor = true;
            this.Unattended_InternetExplorer_TabPage.Name = "Unattended_InternetExplorer_TabPage";
            //
            // tabControl_Customization_Panel
            //
            this.tabControl_Customization_Panel.Controls.Add(this.Customization_TabPage_Integration);
            this.tabControl_Customization_Panel.Controls.Add(this.Customization_TabPage_Users);
            this.tabControl_Customization_Panel.Controls.Add(this.Customization_TabPage_SystemDesktop);
            this.tabControl_Customization_Panel.Controls.Add(this.Customization_TabPage_Mouse);
            this.tabControl_Customization_Panel.Controls.Add(this.Customization_TabPage_Services);
            this.tabControl_Customization_Panel.Controls.Add(this.Customization_TabPage_WR8Setup);
            this.tabControl_Customization_Panel.Controls.Add(this.Unattended_InternetExplorer_TabPage);
            this.tabControl_Customization_Panel.Dock = DockStyle.Fill;
            this.tabControl_Customization_Panel.Name = "tabControl_Customization_Panel";
            //
            // Modules_TabPage_Customization
            //
            this.Modules_TabPage_Customization.Controls.Add(this.tabControl_Customization_Panel);
            this.Modules_TabPage_Customization.Text = "Customization";
            this.Modules_TabPage_Customization.UseVisualStyleBackColor = true;
            this.Modules_TabPage_Customization.Name = "Modules_TabPage_Customization";
            //
            // Custom_CheckBox_Apparence_ControlPanel
            //
            this.Custom_CheckBox_Apparence_ControlPanel.Size = new Size(260, 24);
            this.Custom_CheckBox_Apparence_ControlPanel.Text = "Apparence Control Panel";
            this.Custom_CheckBox_Apparence_ControlPanel.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_Apparence_ControlPanel.Name = "Custom_CheckBox_Apparence_ControlPanel";
            //
            // Custom_CheckBox_Apparence_ControlPanelView
            //
            this.Custom_CheckBox_Apparence_ControlPanelView.Size = new Size(260, 24);
            this.Custom_CheckBox_Apparence_ControlPanelView.Text = "Apparence Control Panel View";
            this.Custom_CheckBox_Apparence_ControlPanelView.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_Apparence_ControlPanelView.Name = "Custom_CheckBox_Apparence_ControlPanelView";
            //
            // Custom_ComboBox_Apparence_ControlPanelView
            //
            this.Custom_ComboBox_Apparence_ControlPanelView.Size = new Size(420, 23);
            this.Custom_ComboBox_Apparence_ControlPanelView.Name = "Custom_ComboBox_Apparence_ControlPanelView";
            //
            // Custom_CheckBox_System_Options_Dpi
            //
            this.Custom_CheckBox_System_Options_Dpi.Size = new Size(260, 24);
            this.Custom_CheckBox_System_Options_Dpi.Text = "System Options Dpi";
            this.Custom_CheckBox_System_Options_Dpi.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_System_Options_Dpi.Name = "Custom_CheckBox_System_Options_Dpi";
            //
            // Custom_ComboBox_System_Options_Dpi
            //
            this.Custom_ComboBox_System_Options_Dpi.Size = new Size(420, 23);
            this.Custom_ComboBox_System_Options_Dpi.Name = "Custom_ComboBox_System_Options_Dpi";
            //
            // Custom_CheckBox_System_Options_LocTemp
            //
            this.Custom_CheckBox_System_Options_LocTemp.Size = new Size(260, 24);
            this.Custom_CheckBox_System_Options_LocTemp.Text = "System Options Loc Temp";
            this.Custom_CheckBox_System_Options_LocTemp.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_System_Options_LocTemp.Name = "Custom_CheckBox_System_Options_LocTemp";
            //
            // Custom_TextBox_System_Options_LocTemp
            //
            this.Custom_TextBox_System_Options_LocTemp.Size = new Size(420, 23);
            this.Custom_TextBox_System_Options_LocTemp.Name = "Custom_TextBox_System_Options_LocTemp";
            //
            // Custom_CheckBox_System_Options_WinTemp
            //
            this.Custom_CheckBox_System_Options_WinTemp.Size = new Size(260, 24);
            this.Custom_CheckBox_System_Options_WinTemp.Text = "System Options Win Temp";
            this.Custom_CheckBox_System_Options_WinTemp.UseVisualStyleBackColor = true;
            this.Custom_CheckBox_System_Options_WinTemp.Name = "Custom_CheckBox_System_Options_WinTemp";
            //
            // Custom_TextBox_System_Options_WinTemp
            //
            this.Custom_TextBox_System_Options_WinTemp.Size = new Size(420, 23);
            this.Custom_TextBox_System_Options_WinTemp.Name = "Custom_TextBox_System_Options_WinTemp";
            //
            // CR_TreeView_Optimization
            //
            this.CR_TreeView_Optimization.CheckBoxes = true;
            this.CR_TreeView_Optimization.Dock = DockStyle.Fill;
            this.CR_TreeView_Optimization.ShowNodeToolTips = true;
            this.CR_TreeView_Optimization.Name = "CR_TreeView_Optimization";
            //
            // Custom_PictureBox_Optimization
            //
            this.Custom_PictureBox_Optimization.BackColor = Color.White;
            this.Custom_PictureBox_Optimization.Dock = DockStyle.Fill;
            this.Custom_PictureBox_Optimization.Visible = false;
            this.Custom_PictureBox_Optimization.Name = "Custom_PictureBox_Optimization";
            //
            // CR_TreeView_Optimization_Panel
            //
            this.CR_TreeView_Optimization_Panel.Controls.Add(this.Custom_PictureBox_Optimization);
            this.CR_TreeView_Optimization_Panel.Controls.Add(this.CR_TreeView_Optimization);
            this.CR_TreeView_Optimization_Panel.Size = new Size(300, 260);
            this.CR_TreeView_Optimization_Panel.Name = "CR_TreeView_Optimization_Panel";
            //
            // CR_TreeView_Tweaks
            //
            this.CR_TreeView_Tweaks.CheckBoxes = true;
            this.CR_TreeView_Tweaks.Dock = DockStyle.Fill;
            this.CR_TreeView_Tweaks.ShowNodeToolTips = true;
            this.CR_TreeView_Tweaks.Name = "CR_TreeView_Tweaks";
            //
            // Custom_PictureBox_Tweaks
            //
            this.Custom_PictureBox_Tweaks.BackColor = Color.White;
            this.Custom_PictureBox_Tweaks.Dock = DockStyle.Fill;
            this.Custom_PictureBox_Tweaks.Visible = false;
            this.Custom_PictureBox_Tweaks.Name = "Custom_PictureBox_Tweaks";
            //
            // CR_TreeView_Tweaks_Panel
            //
            this.CR_TreeView_Tweaks_Panel.Controls.Add(this.Custom_PictureBox_Tweaks);
            this.CR_TreeView_Tweaks_Panel.Controls.Add(this.CR_TreeView_Tweaks);
            this.CR_TreeView_Tweaks_Panel.Size = new Size(300, 260);
            this.CR_TreeView_Tweaks_Panel.Name = "CR_TreeView_Tweaks_Panel";
            //
            // Custom_Treeview_Apparence_ControlPanel
            //
            this.Custom_Treeview_Apparence_ControlPanel.CheckBoxes = true;
            this.Custom_Treeview_Apparence_ControlPanel.Dock = DockStyle.Fill;
            this.Custom_Treeview_Apparence_ControlPanel.ShowNodeToolTips = true;
            this.Custom_Treeview_Apparence_ControlPanel.Name = "Custom_Treeview_Apparence_ControlPanel";
            //
            // Custom_PictureBox_Apparence_ControlPanel
            //
            this.Custom_PictureBox_Apparence_ControlPanel.BackColor = Color.White;
            this.Custom_PictureBox_Apparence_ControlPanel.Dock = DockStyle.Fill;
            this.Custom_PictureBox_Apparence_ControlPanel.Visible = false;
            this.Custom_PictureBox_Apparence_ControlPanel.Name = "Custom_PictureBox_Apparence_ControlPanel";
            //
            // Custom_Treeview_Apparence_ControlPanel_Panel
            //
            this.Custom_Treeview_Apparence_ControlPanel_Panel.Controls.Add(this.Custom_PictureBox_Apparence_ControlPanel);
            this.Custom_Treeview_Apparence_ControlPanel_Panel.Controls.Add(this.Custom_Treeview_Apparence_ControlPanel);
            this.Custom_Treeview_Apparence_ControlPanel_Panel.Size = new Size(300, 260);
            this.Custom_Treeview_Apparence_ControlPanel_Panel.Name = "Custom_Treeview_Apparence_ControlPanel_Panel";
            //
            // Modules_TabPage_Custom_Flow
            //
            this.Modules_TabPage_Custom_Flow.AutoScroll = true;
            this.Modules_TabPage_Custom_Flow.Dock = DockStyle.Fill;
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_CheckBox_Apparence_ControlPanel);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_CheckBox_Apparence_ControlPanelView);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_ComboBox_Apparence_ControlPanelView);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_CheckBox_System_Options_Dpi);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_ComboBox_System_Options_Dpi);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_CheckBox_System_Options_LocTemp);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_TextBox_System_Options_LocTemp);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_CheckBox_System_Options_WinTemp);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_TextBox_System_Options_WinTemp);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.CR_TreeView_Optimization_Panel);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.CR_TreeView_Tweaks_Panel);
            this.Modules_TabPage_Custom_Flow.Controls.Add(this.Custom_Treeview_Apparence_ControlPanel_Panel);
            this.Modules_TabPage_Custom_Flow.SetFlowBreak(this.Custom_CheckBox_Apparence_ControlPanel, true);
            this.Modules_TabPage_Custom_Flow.SetFlowBreak(this.Custom_ComboBox_Apparence_ControlPanelView, true);
            this.Modules_TabPage_Custom_Flow.SetFlowBreak(this.Custom_ComboBox_System_Options_Dpi, true);
            this.Modules_TabPage_Custom_Flow.SetFlowBreak(this.Custom_TextBox_System_Options_LocTemp, true);
            this.Modules_TabPage_Custom_Flow.SetFlowBreak(this.Custom_TextBox_System_Options_WinTemp, true);
            this.Modules_TabPage_Custom_Flow.Name = "Modules_TabPage_Custom_Flow";
            //
            // Modules_TabPage_Custom
            //
            this.Modules_TabPage_Custom.Controls.Add(this.Modules_TabPage_Custom_Flow);
            this.Modules_TabPage_Custom.Text = "Custom";
            this.Modules_TabPage_Custom.UseVisualStyleBackColor = true;
            this.Modules_TabPage_Custom.Name = "Modules_TabPage_Custom";
            //
            // Unattended_Boot_CheckBox_Background
            //
            this.Unattended_Boot_CheckBox_Background.Size = new Size(260, 24);
            this.Unattended_Boot_CheckBox_Background.Text = "Background";
            this.Unattended_Boot_CheckBox_Background.UseVisualStyleBackColor = true;
            this.Unattended_Boot_CheckBox_Background.Name = "Unattended_Boot_CheckBox_Background";
            //
            // Unattended_Boot_TextBox_Background
            //
            this.Unattended_Boot_TextBox_Background.Size = new Size(420, 23);
            this.Unattended_Boot_TextBox_Background.Name = "Unattended_Boot_TextBox_Background";
            //
            // Unattended_Boot_CheckBox_EULA
            //
            this.Unattended_Boot_CheckBox_EULA.Size = new Size(260, 24);
            this.Unattended_Boot_CheckBox_EULA.Text = "EULA";
            this.Unattended_Boot_CheckBox_EULA.UseVisualStyleBackColor = true;
            this.Unattended_Boot_CheckBox_EULA.Name = "Unattended_Boot_CheckBox_EULA";
            //
            // Unattended_Boot_CheckBox_Language
            //
            this.Unattended_Boot_CheckBox_Language.Size = new Size(260, 24);
            this.Unattended_Boot_CheckBox_Language.Text = "Language";
            this.Unattended_Boot_CheckBox_Language.UseVisualStyleBackColor = true;
            this.Unattended_Boot_CheckBox_Language.Name = "Unattended_Boot_CheckBox_Language";
            //
            // Unattended_Boot_ComboBox_Language_1
            //
            this.Unattended_Boot_ComboBox_Language_1.Size = new Size(420, 23);
            this.Unattended_Boot_ComboBox_Language_1.Name = "Unattended_Boot_ComboBox_Language_1";
            //
            // Unattended_Boot_ComboBox_Language_2
            //
            this.Unattended_Boot_ComboBox_Language_2.Size = new Size(420, 23);
            this.Unattended_Boot_ComboBox_Language_2.Name = "Unattended_Boot_ComboBox_Language_2";
            //
            // Unattended_Boot_CheckBox_OS
            //
            this.Unattended_Boot_CheckBox_OS.Size = new Size(260, 24);
            this.Unattended_Boot_CheckBox_OS.Text = "OS";
            this.Unattended_Boot_CheckBox_OS.UseVisualStyleBackColor = true;
            this.Unattended_Boot_CheckBox_OS.Name = "Unattended_Boot_CheckBox_OS";
            //
            // Unattended_Boot_CheckBox_SerialNumber
            //
            this.Unattended_Boot_CheckBox_SerialNumber.Size = new Size(260, 24);
            this.Unattended_Boot_CheckBox_SerialNumber.Text = "Serial Number";
            this.Unattended_Boot_CheckBox_SerialNumber.UseVisualStyleBackColor = true;
            this.Unattended_Boot_CheckBox_SerialNumber.Name = "Unattended_Boot_CheckBox_SerialNumber";
            //
            // Unattended_Boot_TextBox_SerialNumber
            //
            this.Unattended_Boot_TextBox_SerialNumber.Size = new Size(420, 23);
            this.Unattended_Boot_TextBox_SerialNumber.Name = "Unattended_Boot_TextBox_SerialNumber";
            //
            // Unattended_TabPage_Boot_Flow
            //
            this.Unattended_TabPage_Boot_Flow.AutoScroll = true;
            this.Unattended_TabPage_Boot_Flow.Dock = DockStyle.Fill;
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_CheckBox_Background);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_TextBox_Background);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_CheckBox_EULA);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_CheckBox_Language);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_ComboBox_Language_1);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_ComboBox_Language_2);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_CheckBox_OS);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_CheckBox_SerialNumber);
            this.Unattended_TabPage_Boot_Flow.Controls.Add(this.Unattended_Boot_TextBox_SerialNumber);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_TextBox_Background, true);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_CheckBox_EULA, true);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_CheckBox_Language, true);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_ComboBox_Language_1, true);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_ComboBox_Language_2, true);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_CheckBox_OS, true);
            this.Unattended_TabPage_Boot_Flow.SetFlowBreak(this.Unattended_Boot_TextBox_SerialNumber, true);
            this.Unattended_TabPage_Boot_Flow.Name = "Unattended_TabPage_Boot_Flow";
            //
            // Unattended_TabPage_Boot
            //
            this.Unattended_TabPage_Boot.Controls.Add(this.Unattended_TabPage_Boot_Flow);
            this.Unattended_TabPage_Boot.Text = "Boot";
            this.Unattended_TabPage_Boot.UseVisualStyleBackColor = true;
            this.Unattended_TabPage_Boot.Name = "Unattended_TabPage_Boot";
            //
            // Unattended_Windows_CheckBox_AdminAccount
            //
            this.Unattended_Windows_CheckBox_AdminAccount.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_AdminAccount.Text = "Admin Account";
            this.Unattended_Windows_CheckBox_AdminAccount.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_AdminAccount.Name = "Unattended_Windows_CheckBox_AdminAccount";
            //
            // Unattended_Windows_TextBox_AdminAccount
            //
            this.Unattended_Windows_TextBox_AdminAccount.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_AdminAccount.Name = "Unattended_Windows_TextBox_AdminAccount";
            //
            // Unattended_Windows_CheckBox_AdminAccountPassword
            //
            this.Unattended_Windows_CheckBox_AdminAccountPassword.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_AdminAccountPassword.Text = "Admin Account Password";
            this.Unattended_Windows_CheckBox_AdminAccountPassword.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_AdminAccountPassword.Name = "Unattended_Windows_CheckBox_AdminAccountPassword";
            //
            // Unattended_Windows_TextBox_AdminAccountPassword
            //
            this.Unattended_Windows_TextBox_AdminAccountPassword.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_AdminAccountPassword.Name = "Unattended_Windows_TextBox_AdminAccountPassword";
            //
            // Unattended_Windows_CheckBox_AutoLogon
            //
            this.Unattended_Windows_CheckBox_AutoLogon.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_AutoLogon.Text = "Auto Logon";
            this.Unattended_Windows_CheckBox_AutoLogon.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_AutoLogon.Name = "Unattended_Windows_CheckBox_AutoLogon";
            //
            // Unattended_Windows_RadioButton_AutoLogon_Admin
            //
            this.Unattended_Windows_RadioButton_AutoLogon_Admin.Size = new Size(260, 24);
            this.Unattended_Windows_RadioButton_AutoLogon_Admin.Text = "Auto Logon Admin";
            this.Unattended_Windows_RadioButton_AutoLogon_Admin.UseVisualStyleBackColor = true;
            this.Unattended_Windows_RadioButton_AutoLogon_Admin.Name = "Unattended_Windows_RadioButton_AutoLogon_Admin";
            //
            // Unattended_Windows_RadioButton_AutoLogon_User
            //
            this.Unattended_Windows_RadioButton_AutoLogon_User.Size = new Size(260, 24);
            this.Unattended_Windows_RadioButton_AutoLogon_User.Text = "Auto Logon User";
            this.Unattended_Windows_RadioButton_AutoLogon_User.UseVisualStyleBackColor = true;
            this.Unattended_Windows_RadioButton_AutoLogon_User.Name = "Unattended_Windows_RadioButton_AutoLogon_User";
            //
            // Unattended_Windows_TextBox_Bits
            //
            this.Unattended_Windows_TextBox_Bits.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_Bits.Name = "Unattended_Windows_TextBox_Bits";
            //
            // Unattended_Windows_CheckBox_CleanWindowsComponents
            //
            this.Unattended_Windows_CheckBox_CleanWindowsComponents.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_CleanWindowsComponents.Text = "Clean Windows Components";
            this.Unattended_Windows_CheckBox_CleanWindowsComponents.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_CleanWindowsComponents.Name = "Unattended_Windows_CheckBox_CleanWindowsComponents";
            //
            // Unattended_Windows_CheckBox_ComputerName
            //
            this.Unattended_Windows_CheckBox_ComputerName.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_ComputerName.Text = "Computer Name";
            this.Unattended_Windows_CheckBox_ComputerName.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_ComputerName.Name = "Unattended_Windows_CheckBox_ComputerName";
            //
            // Unattended_Windows_TextBox_ComputerName
            //
            this.Unattended_Windows_TextBox_ComputerName.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_ComputerName.Name = "Unattended_Windows_TextBox_ComputerName";
            //
            // Unattended_Windows_ComboBox_GroupType
            //
            this.Unattended_Windows_ComboBox_GroupType.Size = new Size(420, 23);
            this.Unattended_Windows_ComboBox_GroupType.Items.AddRange(new object[] { "Administrators", "Users" });
            this.Unattended_Windows_ComboBox_GroupType.Name = "Unattended_Windows_ComboBox_GroupType";
            //
            // Unattended_Windows_CheckBox_HideEULA
            //
            this.Unattended_Windows_CheckBox_HideEULA.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_HideEULA.Text = "Hide EULA";
            this.Unattended_Windows_CheckBox_HideEULA.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_HideEULA.Name = "Unattended_Windows_CheckBox_HideEULA";
            //
            // Unattended_Windows_CheckBox_HideLocalAccount
            //
            this.Unattended_Windows_CheckBox_HideLocalAccount.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_HideLocalAccount.Text = "Hide Local Account";
            this.Unattended_Windows_CheckBox_HideLocalAccount.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_HideLocalAccount.Name = "Unattended_Windows_CheckBox_HideLocalAccount";
            //
            // Unattended_Windows_CheckBox_HideNetworkLocation
            //
            this.Unattended_Windows_CheckBox_HideNetworkLocation.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_HideNetworkLocation.Text = "Hide Network Location";
            this.Unattended_Windows_CheckBox_HideNetworkLocation.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_HideNetworkLocation.Name = "Unattended_Windows_CheckBox_HideNetworkLocation";
            //
            // Unattended_Windows_ComboBox_HideNetworkLocation
            //
            this.Unattended_Windows_ComboBox_HideNetworkLocation.Size = new Size(420, 23);
            this.Unattended_Windows_ComboBox_HideNetworkLocation.Name = "Unattended_Windows_ComboBox_HideNetworkLocation";
            //
            // Unattended_Windows_CheckBox_HideOnlineAccount
            //
            this.Unattended_Windows_CheckBox_HideOnlineAccount.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_HideOnlineAccount.Text = "Hide Online Account";
            this.Unattended_Windows_CheckBox_HideOnlineAccount.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_HideOnlineAccount.Name = "Unattended_Windows_CheckBox_HideOnlineAccount";
            //
            // Unattended_Windows_CheckBox_HideWirelessSetup
            //
            this.Unattended_Windows_CheckBox_HideWirelessSetup.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_HideWirelessSetup.Text = "Hide Wireless Setup";
            this.Unattended_Windows_CheckBox_HideWirelessSetup.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_HideWirelessSetup.Name = "Unattended_Windows_CheckBox_HideWirelessSetup";
            //
            // Unattended_Windows_TextBox_Horizontal
            //
            this.Unattended_Windows_TextBox_Horizontal.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_Horizontal.Name = "Unattended_Windows_TextBox_Horizontal";
            //
            // Unattended_Windows_TextBox_Hz
            //
            this.Unattended_Windows_TextBox_Hz.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_Hz.Name = "Unattended_Windows_TextBox_Hz";
            //
            // Unattended_Windows_CheckBox_PowerScheme
            //
            this.Unattended_Windows_CheckBox_PowerScheme.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_PowerScheme.Text = "Power Scheme";
            this.Unattended_Windows_CheckBox_PowerScheme.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_PowerScheme.Name = "Unattended_Windows_CheckBox_PowerScheme";
            //
            // Unattended_Windows_ComboBox_PowerScheme
            //
            this.Unattended_Windows_ComboBox_PowerScheme.Size = new Size(420, 23);
            this.Unattended_Windows_ComboBox_PowerScheme.Name = "Unattended_Windows_ComboBox_PowerScheme";
            //
            // Unattended_Windows_CheckBox_ProtectyourPC
            //
            this.Unattended_Windows_CheckBox_ProtectyourPC.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_ProtectyourPC.Text = "Protectyour PC";
            this.Unattended_Windows_CheckBox_ProtectyourPC.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_ProtectyourPC.Name = "Unattended_Windows_CheckBox_ProtectyourPC";
            //
            // Unattended_Windows_ComboBox_ProtectyourPC
            //
            this.Unattended_Windows_ComboBox_ProtectyourPC.Size = new Size(420, 23);
            this.Unattended_Windows_ComboBox_ProtectyourPC.Items.AddRange(new object[] { "Install all Important and Recommended Updates", "Install only Important Updates", "Disable Windows Update" });
            this.Unattended_Windows_ComboBox_ProtectyourPC.Name = "Unattended_Windows_ComboBox_ProtectyourPC";
            //
            // Unattended_Windows_CheckBox_Resolution
            //
            this.Unattended_Windows_CheckBox_Resolution.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_Resolution.Text = "Resolution";
            this.Unattended_Windows_CheckBox_Resolution.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_Resolution.Name = "Unattended_Windows_CheckBox_Resolution";
            //
            // Unattended_Windows_CheckBox_TurnOffComputerSleep
            //
            this.Unattended_Windows_CheckBox_TurnOffComputerSleep.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_TurnOffComputerSleep.Text = "Turn Off Computer Sleep";
            this.Unattended_Windows_CheckBox_TurnOffComputerSleep.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_TurnOffComputerSleep.Name = "Unattended_Windows_CheckBox_TurnOffComputerSleep";
            //
            // Unattended_Windows_ComboBox_TurnOffComputerSleep
            //
            this.Unattended_Windows_ComboBox_TurnOffComputerSleep.Size = new Size(420, 23);
            this.Unattended_Windows_ComboBox_TurnOffComputerSleep.Name = "Unattended_Windows_ComboBox_TurnOffComputerSleep";
            //
            // Unattended_Windows_CheckBox_TurnOffDisplay
            //
            this.Unattended_Windows_CheckBox_TurnOffDisplay.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_TurnOffDisplay.Text = "Turn Off Display";
            this.Unattended_Windows_CheckBox_TurnOffDisplay.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_TurnOffDisplay.Name = "Unattended_Windows_CheckBox_TurnOffDisplay";
            //
            // Unattended_Windows_ComboBox_TurnOffDisplay
            //
            this.Unattended_Windows_ComboBox_TurnOffDisplay.Size = new Size(420, 23);
            this.Unattended_Windows_ComboBox_TurnOffDisplay.Name = "Unattended_Windows_ComboBox_TurnOffDisplay";
            //
            // Unattended_Windows_CheckBox_UserAccount
            //
            this.Unattended_Windows_CheckBox_UserAccount.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_UserAccount.Text = "User Account";
            this.Unattended_Windows_CheckBox_UserAccount.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_UserAccount.Name = "Unattended_Windows_CheckBox_UserAccount";
            //
            // Unattended_Windows_TextBox_UserAccount
            //
            this.Unattended_Windows_TextBox_UserAccount.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_UserAccount.Name = "Unattended_Windows_TextBox_UserAccount";
            //
            // Unattended_Windows_CheckBox_UserAccountPassword
            //
            this.Unattended_Windows_CheckBox_UserAccountPassword.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_UserAccountPassword.Text = "User Account Password";
            this.Unattended_Windows_CheckBox_UserAccountPassword.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_UserAccountPassword.Name = "Unattended_Windows_CheckBox_UserAccountPassword";
            //
            // Unattended_Windows_TextBox_UserAccountPassword
            //
            this.Unattended_Windows_TextBox_UserAccountPassword.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_UserAccountPassword.Name = "Unattended_Windows_TextBox_UserAccountPassword";
            //
            // Unattended_Windows_TextBox_Vertical
            //
            this.Unattended_Windows_TextBox_Vertical.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_Vertical.Name = "Unattended_Windows_TextBox_Vertical";
            //
            // Unattended_Windows_CheckBox_Workgroup
            //
            this.Unattended_Windows_CheckBox_Workgroup.Size = new Size(260, 24);
            this.Unattended_Windows_CheckBox_Workgroup.Text = "Workgroup";
            this.Unattended_Windows_CheckBox_Workgroup.UseVisualStyleBackColor = true;
            this.Unattended_Windows_CheckBox_Workgroup.Name = "Unattended_Windows_CheckBox_Workgroup";
            //
            // Unattended_Windows_TextBox_Workgroup
            //
            this.Unattended_Windows_TextBox_Workgroup.Size = new Size(420, 23);
            this.Unattended_Windows_TextBox_Workgroup.Name = "Unattended_Windows_TextBox_Workgroup";
            //
            // Unattended_TabPage_Windows_Flow
            //
            this.Unattended_TabPage_Windows_Flow.AutoScroll = true;
            this.Unattended_TabPage_Windows_Flow.Dock = DockStyle.Fill;
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_AdminAccount);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_AdminAccount);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_AdminAccountPassword);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_AdminAccountPassword);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_AutoLogon);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_RadioButton_AutoLogon_Admin);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_RadioButton_AutoLogon_User);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_Bits);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_CleanWindowsComponents);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_ComputerName);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_ComputerName);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_ComboBox_GroupType);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_HideEULA);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_HideLocalAccount);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_HideNetworkLocation);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_ComboBox_HideNetworkLocation);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_HideOnlineAccount);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_HideWirelessSetup);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_Horizontal);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_Hz);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_PowerScheme);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_ComboBox_PowerScheme);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_ProtectyourPC);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_ComboBox_ProtectyourPC);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_Resolution);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_TurnOffComputerSleep);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_ComboBox_TurnOffComputerSleep);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_TurnOffDisplay);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_ComboBox_TurnOffDisplay);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_UserAccount);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_UserAccount);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_UserAccountPassword);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_UserAccountPassword);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_Vertical);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_CheckBox_Workgroup);
            this.Unattended_TabPage_Windows_Flow.Controls.Add(this.Unattended_Windows_TextBox_Workgroup);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_AdminAccount, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_AdminAccountPassword, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_AutoLogon, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_RadioButton_AutoLogon_Admin, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_RadioButton_AutoLogon_User, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_Bits, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_CleanWindowsComponents, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_ComputerName, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_ComboBox_GroupType, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_HideEULA, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_HideLocalAccount, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_ComboBox_HideNetworkLocation, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_HideOnlineAccount, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_HideWirelessSetup, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_Horizontal, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_Hz, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_ComboBox_PowerScheme, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_ComboBox_ProtectyourPC, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_CheckBox_Resolution, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_ComboBox_TurnOffComputerSleep, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_ComboBox_TurnOffDisplay, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_UserAccount, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_UserAccountPassword, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_Vertical, true);
            this.Unattended_TabPage_Windows_Flow.SetFlowBreak(this.Unattended_Windows_TextBox_Workgroup, true);
            this.Unattended_TabPage_Windows_Flow.Name = "Unattended_TabPage_Windows_Flow";
            //
            // Unattended_TabPage_Windows
            //
            this.Unattended_TabPage_Windows.Controls.Add(this.Unattended_TabPage_Windows_Flow);
            this.Unattended_TabPage_Windows.Text = "Windows";
            this.Unattended_TabPage_Windows.UseVisualStyleBackColor = true;
            this.Unattended_TabPage_Windows.Name = "Unattended_TabPage_Windows";
            //
            // Unattended_IE_CheckBox_BlockPopups
            //
            this.Unattended_IE_CheckBox_BlockPopups.Size = new Size(260, 24);
            this.Unattended_IE_CheckBox_BlockPopups.Text = "Block Popups";
            this.Unattended_IE_CheckBox_BlockPopups.UseVisualStyleBackColor = true;
            this.Unattended_IE_CheckBox_BlockPopups.Name = "Unattended_IE_CheckBox_BlockPopups";
            //
            // Unattended_IE_CheckBox_DisableAccelerators
            //
            this.Unattended_IE_CheckBox_DisableAccelerators.Size = new Size(260, 24);
            this.Unattended_IE_CheckBox_DisableAccelerators.Text = "Disable Accelerators";
            this.Unattended_IE_CheckBox_DisableAccelerators.UseVisualStyleBackColor = true;
            this.Unattended_IE_CheckBox_DisableAccelerators.Name = "Unattended_IE_CheckBox_DisableAccelerators";
            //
            // Unattended_IE_CheckBox_DisableBuiltinAccelerators
            //
            this.Unattended_IE_CheckBox_DisableBuiltinAccelerators.Size = new Size(260, 24);
            this.Unattended_IE_CheckBox_DisableBuiltinAccelerators.Text = "Disable Builtin Accelerators";
            this.Unattended_IE_CheckBox_DisableBuiltinAccelerators.UseVisualStyleBackColor = true;
            this.Unattended_IE_CheckBox_DisableBuiltinAccelerators.Name = "Unattended_IE_CheckBox_DisableBuiltinAccelerators";
            //
            // Unattended_IE_CheckBox_DisableDevelopmentTools
            //
            this.Unattended_IE_CheckBox_DisableDevelopmentTools.Size = new Size(260, 24);
            this.Unattended_IE_CheckBox_DisableDevelopmentTools.Text = "Disable Development Tools";
            this.Unattended_IE_CheckBox_DisableDevelopmentTools.UseVisualStyleBackColor = true;
            this.Unattended_IE_CheckBox_DisableDevelopmentTools.Name = "Unattended_IE_CheckBox_DisableDevelopmentTools";
            //
            // Unattended_IE_CheckBox_DisableFirstRunWizard
            //
            this.Unattended_IE_CheckBox_DisableFirstRunWizard.Size = new Size(260, 24);
            this.Unattended_IE_CheckBox_DisableFirstRunWizard.Text = "Disable First Run Wizard";
            this.Unattended_IE_CheckBox_DisableFirstRunWizard.UseVisualStyleBackColor = true;
            this.Unattended_IE_CheckBox_DisableFirstRunWizard.Name = "Unattended_IE_CheckBox_DisableFirstRunWizard";
            //
            // Unattended_IE_CheckBox_DisableSound
            //
            this.Unattended_IE_CheckBox_DisableSound.Size = new Size(260, 24);
            this.Unattended_IE_CheckBox_DisableSound.Text = "Disable Sound";
            this.Unattended_IE_CheckBox_DisableSound.UseVisualStyleBackColor = true;
            this.Unattended_IE_CheckBox_DisableSound.Name = "Unattended_IE_CheckBox_DisableSound";
            //
            // Unattend_TabPage_IE_Flow
            //
            this.Unattend_TabPage_IE_Flow.AutoScroll = true;
            this.Unattend_TabPage_IE_Flow.Dock = DockStyle.Fill;
            this.Unattend_TabPage_IE_Flow.Controls.Add(this.Unattended_IE_CheckBox_BlockPopups);
            this.Unattend_TabPage_IE_Flow.Controls.Add(this.Unattended_IE_CheckBox_DisableAccelerators);
            this.Unattend_TabPage_IE_Flow.Controls.Add(this.Unattended_IE_CheckBox_DisableBuiltinAccelerators);
            this.Unattend_TabPage_IE_Flow.Controls.Add(this.Unattended_IE_CheckBox_DisableDevelopmentTools);
            this.Unattend_TabPage_IE_Flow.Controls.Add(this.Unattended_IE_CheckBox_DisableFirstRunWizard);
            this.Unattend_TabPage_IE_Flow.Controls.Add(this.Unattended_IE_CheckBox_DisableSound);
            this.Unattend_TabPage_IE_Flow.SetFlowBreak(this.Unattended_IE_CheckBox_BlockPopups, true);
            this.Unattend_TabPage_IE_Flow.SetFlowBreak(this.Unattended_IE_CheckBox_DisableAccelerators, true);
            this.Unattend_TabPage_IE_Flow.SetFlowBreak(this.Unattended_IE_CheckBox_DisableBuiltinAccelerators, true);
            this.Unattend_TabPage_IE_Flow.SetFlowBreak(this.Unattended_IE_CheckBox_DisableDevelopmentTools, true);
            this.Unattend_TabPage_IE_Flow.SetFlowBreak(this.Unattended_IE_CheckBox_DisableFirstRunWizard, true);
            this.Unattend_TabPage_IE_Flow.SetFlowBreak(this.Unattended_IE_CheckBox_DisableSound, true);
            this.Unattend_TabPage_IE_Flow.Name = "Unattend_TabPage_IE_Flow";
            //
            // Unattend_TabPage_IE
            //
            this.Unattend_TabPage_IE.Controls.Add(this.Unattend_TabPage_IE_Flow);
            this.Unattend_TabPage_IE.Text = "Internet Explorer";
            this.Unattend_TabPage_IE.UseVisualStyleBackColor = true;
            this.Unattend_TabPage_IE.Name = "Unattend_TabPage_IE";
            //
            // Unattended_Windows_TabControl
            //
            this.Unattended_Windows_TabControl.Controls.Add(this.Unattended_TabPage_Boot);
            this.Unattended_Windows_TabControl.Controls.Add(this.Unattended_TabPage_Windows);
            this.Unattended_Windows_TabControl.Controls.Add(this.Unattend_TabPage_IE);
            this.Unattended_Windows_TabControl.Dock = DockStyle.Fill;
            this.Unattended_Windows_TabControl.Name = "Unattended_Windows_TabControl";
            //
            // Unattended_CheckBox_Enable
            //
            this.Unattended_CheckBox_Enable.Dock = DockStyle.Top;
            this.Unattended_CheckBox_Enable.Text = "Enable";
            this.Unattended_CheckBox_Enable.UseVisualStyleBackColor = true;
            this.Unattended_CheckBox_Enable.Name = "Unattended_CheckBox_Enable";
            //
            // Modules_TabPage_Unattended
            //
            this.Modules_TabPage_Unattended.Controls.Add(this.Unattended_Windows_TabControl);
            this.Modules_TabPage_Unattended.Controls.Add(this.Unattended_CheckBox_Enable);
            this.Modules_TabPage_Unattended.Text = "Unattended";
            this.Modules_TabPage_Unattended.UseVisualStyleBackColor = true;
            this.Modules_TabPage_Unattended.Name = "Modules_TabPage_Unattended";
            //
            // tabControl_Modules
            //
            this.tabControl_Modules.Controls.Add(this.Modules_TabPage_Presets);
            this.tabControl_Modules.Controls.Add(this.Modules_TabPage_ComponentsRemoval);
            this.tabControl_Modules.Controls.Add(this.Modules_TabPage_Customization);
            this.tabControl_Modules.Controls.Add(this.Modules_TabPage_Custom);
            this.tabControl_Modules.Controls.Add(this.Modules_TabPage_Unattended);
            this.tabControl_Modules.Dock = DockStyle.Fill;
            this.tabControl_Modules.Visible = false;
            this.tabControl_Modules.Name = "tabControl_Modules";
            this.bGW_Removal.WorkerReportsProgress = true;
            this.bGW_Mount.DoWork += new DoWorkEventHandler(this.bGW_Mount_DoWork);
            this.bGW_Mount.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Mount_RunWorkerCompleted);
            this.bGW_Removal.DoWork += new DoWorkEventHandler(this.bGW_Removal_DoWork);
            this.bGW_Removal.ProgressChanged += new ProgressChangedEventHandler(this.bGW_Removal_ProgressChanged);
            this.bGW_Removal.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Removal_RunWorkerCompleted);
            //
            // Form1
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(584, 269);
            this.Controls.Add(this.tabControl_Modules);
            this.Controls.Add(this.Splash_GroupBox);
            this.Font = new Font("Consolas", 8F);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Image Reducer";
            this.Load += new EventHandler(this.Form1_Load);
        }
    }
}
