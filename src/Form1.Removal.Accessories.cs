namespace Win8Reducer
{
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes one Metro UI app: the folders under Program Files\WindowsApps whose path holds
        /// its name, as the WindowsApps pass at the end of bGW_Removal_Accessories does.
        /// </summary>
        private void CR_Accessories_AppsMetroUI(string app)
        {
            component_Removed = app;
            folder_Removed = "Program Files\\WindowsApps";
            RemoveStep_Folders();
            Remove_Process.Close();
        }

        private void CR_Accessories_ApplicationExperience_CompatibilityTab()
        {
            RemoveStep_WinsxsComponent("windows-compatibilitytab");
            Remove_Process.Close();
        }

        private void CR_Accessories_AutoPlay()
        {
            RemoveStep_WinsxsComponent("windows-autoplay");

            RemoveStep_SystemFiles("autoplay", "Windows\\System32", "Windows\\SysWOW64");
            Remove_Process.Close();
        }

        private void CR_Accessories_CleartypeTuner()
        {
            RemoveStep_WinsxsComponent("windows-cleartypetuner");
            Remove_Process.Close();
        }

        private void CR_Accessories_DisplaySwitch()
        {
            RemoveStep_WinsxsComponent("windows-displayswitch");

            RemoveStep_SystemFiles("DisplaySwitch", "Windows\\System32", "Windows\\SysWOW64");
            Remove_Process.Close();
        }

        /// <summary>
        /// The Tablet PC engine: every side-by-side component named windows-tabletpc (the parts
        /// removed one by one by the other Tablet PC methods included) and the TabletPC key, which
        /// also holds the Snipping Tool's settings (see the Temp.xml tip).
        /// </summary>
        private void CR_Accessories_TabletPC()
        {
            RemoveStep_WinsxsComponent("windows-tabletpc");

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\TabletPC";
            RemoveStep_RegistryKey();
            Remove_Process.Close();
        }
    }
}
