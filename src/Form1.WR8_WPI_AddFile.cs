/*
 * Turns one installer picked by the user into an entry of an unattended setup script. The chosen
 * path is lowercased and matched against substrings to pick a known package. One family is
 * recognised by the file's version resource instead. The file is then copied into the Install
 * folder under WR8_ExtractFolder with a fixed name, and an ECHO header, a silent-install command
 * and any ticked optional batch lines are appended to the setup rich text box. Unrecognised files
 * fall back to the three OtherApps text boxes. Any failure is shown in a message box, and the Add
 * button and path text boxes are reset either way.
 */
namespace Win8Reducer
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using System.Net;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Each call appends to the text already in Customization_WR8Setup_RichTextBox and never
        /// replaces it, so repeated calls build the script one entry at a time. The source path is
        /// read from Customization_WR8Setup_TextBox_App.Text, which must hold an existing file path
        /// before the call. The method clears that box at the end, so a second call needs a fresh
        /// selection.
        /// </summary>
        void WR8_WPI_AddFile()
        {
            // Each option check box is compared against this value; since it is always true, every
            // comparison just tests whether the box is ticked.
            bool enabled = true;
            // Holds the label shown in the error message. It stays null until the path is read, so
            // a failure while creating the Install folder shows an empty name, because string
            // concatenation treats null as empty.
            string name = null;
            // Only assigned in the xbmc branch, and only when its extra-file option is ticked.
            WebClient webClient = null;
            // Adding any installer ticks the activation box; a box that is already ticked is left
            // as it is.
            if (!Customization_WR8Setup_CheckBox_Activated.Checked)
            {
                Customization_WR8Setup_CheckBox_Activated.Checked = true;
            }
            // All disk, version-resource and network work sits inside this try. An exception
            // therefore stops the current branch midway, and every line appended before it stays
            // in the rich text box.
            try
            {

                // Every branch copies into this Install subfolder, and the generated commands
                // address the same files as %CDROM%\Install. The folder name used here and the one
                // written into the script must stay identical.
                if (!Directory.Exists(WR8_ExtractFolder + "\\Install"))
                {
                    Directory.CreateDirectory(WR8_ExtractFolder + "\\Install");
                }

                // Matching runs on the whole path lowercased, directory names included, so a
                // folder name can also steer the match. For example, C:\Dl\7z920-x64.msi becomes
                // c:\dl\7z920-x64.msi, which contains 7z9, .msi and x64 and so takes the first
                // sub-case below. The family branches are tested in order, and the first one that
                // matches wins.
                name = "" + Customization_WR8Setup_TextBox_App.Text.ToLower() + "";
                // Archive-tool family. Only three of its sub-cases copy a file. An .exe path that
                // contains x64 matches none of them, yet the blank lines and any ticked option
                // lines below are still appended, and name keeps the lowercased path.
                if (((name.Contains("7z9")) || (name.Contains("7zip"))))
                {
                    // Two line breaks separate this entry from whatever the script already holds.
                    Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                    if (((name.Contains(".msi")) && (name.Contains("x64"))))
                    {
                        // The name passed to File.Copy and the name written in the command must
                        // match exactly, because the script runs the copied file from the Install
                        // folder. Overwrite is true, so adding the same package again replaces the
                        // earlier copy.
                        name = "7zip - 9.xx - x64";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\7zip - 9 - x64.msi", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: 7zip - 9.xx - x64 ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\7zip - 9 - x64.msi\" /quiet /passive /norestart"));
                    }
                    else if (((name.Contains(".msi")) && (!(name.Contains("x64")))))
                    {
                        // Any MSI path without x64 is treated as the 32-bit package.
                        name = "7zip - 9.xx - x32";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\7zip - 9 - x32.msi", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: 7zip - 9.xx - x32 ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\7zip - 9 - x32.msi\" /quiet /passive /norestart"));
                    }
                    else if (((name.Contains(".exe")) && (!(name.Contains("x64")))))
                    {
                        // The .exe form gets a different silent switch from the two MSI forms.
                        name = "7zip - 9.xx - x32";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\7zip - 9 - x32.exe", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: 7zip - 9.xx - x32 ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\7zip - 9 - x32.exe\" /S"));
                    }
                    // Association lines are written only when this option is ticked. Each assoc
                    // line maps an extension to a file type, and each ftype line points that type
                    // at 7zFM.exe inside zipFolder.
                    if ((Customization_WR8Setup_CheckBox_Zip_AssociateFiles.Checked == enabled))
                    {
                        string zipFolder = "%SYSTEMDRIVE%\\Program Files\\7-Zip";
                        // zipFolder defaults to Program Files. It switches to Program Files (x86)
                        // only when name contains x32 and the mounted image has a Program Files
                        // (x86) folder. For example, the 32-bit MSI sub-case sets a name ending in
                        // x32, so on such an image the command path becomes %SYSTEMDRIVE%\Program
                        // Files (x86)\7-Zip. For an unmatched path, name is still the lowercased
                        // path, so x32 in a folder name would also switch the folder.
                        if ((name.Contains("x32")) && (Directory.Exists("" + WR8_MountFolder + "\\Program Files (x86)")))
                        {
                            zipFolder = "%SYSTEMDRIVE%\\Program Files (x86)\\7-Zip";
                        }
                        // Every script line is preceded by a line break rather than followed by
                        // one. The text therefore ends without a trailing newline, and the next
                        // entry's leading breaks start a fresh line.
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("echo :: 7zip - Files Association ::"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .001=7-Zip.001"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        // In a batch file, %% yields a single %, so the registered open command
                        // receives %1, the path of the file being opened.
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.001=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        // The remaining pairs repeat the same pattern for each extension. To add
                        // an extension, append both an assoc line and an ftype line with the same
                        // type name, each preceded by a line break.
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .7z=7-Zip.7z"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.7z=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .arj=7-Zip.arj"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.arj=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .bz2=7-Zip.bz2"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.bz2=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .bzip2=7-Zip.bzip2"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.bzip2=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .cab=7-Zip.cab"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.cab=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .cpio=7-Zip.cpio"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.cpio=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .deb=7-Zip.deb"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.deb=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .dmg=7-Zip.dmg"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.dmg=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .fat=7-Zip.fat"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.fat=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .gz=7-Zip.gz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.gz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .gzip=7-Zip.gzip"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.gzip=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .hfs=7-Zip.hfs"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.hfs=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .iso=7-Zip.iso"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.iso=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .lha=7-Zip.lha"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.lha=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .lzh=7-Zip.lzh"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.lzh=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .lzma=7-Zip.lzma"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.lzma=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .ntfs=7-Zip.ntfs"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.ntfs=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .rar=7-Zip.rar"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.rar=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .rpm=7-Zip.rpm"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.rpm=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .squashfs=7-Zip.squashfs"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.squashfs=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .swm=7-Zip.swm"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.swm=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .tar=7-Zip.tar"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.tar=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .taz=7-Zip.taz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.taz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .tbz=7-Zip.tbz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.tbz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .tbz2=7-Zip.tbz2"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.tbz2=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .tgz=7-Zip.tgz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.tgz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .tpz=7-Zip.tpz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.tpz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .txz=7-Zip.txz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.txz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .vhd=7-Zip.vhd"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.vhd=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .wim=7-Zip.wim"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.wim=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .xar=7-Zip.xar"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.xar=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .xz=7-Zip.xz"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.xz=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .z=7-Zip.z"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.z=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        // The zip pair closes the list; no line break follows it, in keeping with
                        // the prepend-newline pattern.
                        Customization_WR8Setup_RichTextBox.AppendText(("assoc .zip=7-Zip.zip"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("ftype 7-Zip.zip=\"" + zipFolder + "\\7zFM.exe\" \"%%1\""));
                    }
                    // Writes a value under the current user's options key. REG ADD with /F
                    // overwrites an existing value without prompting, and the number is written
                    // exactly as given.
                    if ((Customization_WR8Setup_CheckBox_Zip_SmallContextMenu.Checked == enabled))
                    {
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("echo :: 7zip - Add Optimized Context Menu ::"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("REG ADD \"HKEY_CURRENT_USER\\Software\\7-Zip\\Options\" /F /V \"ContextMenu\" /T REG_DWORD /D \"4134\""));
                    }
                    // This option is independent of the other two; any combination may be emitted,
                    // always in this fixed order.
                    if ((Customization_WR8Setup_CheckBox_Zip_CascadedMenu.Checked == enabled))
                    {
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("echo :: 7zip - Disable Cascaded Menu ::"));
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("REG ADD \"HKEY_CURRENT_USER\\Software\\7-Zip\\Options\" /F /V \"CascadedMenu\" /T REG_DWORD /D \"0\""));
                    }
                    // The option group is disabled and hidden after its lines are emitted. This
                    // happens even when no sub-case copied a file.
                    Customization_WR8Setup_GroupBox_Zip.Enabled = false;
                    Customization_WR8Setup_GroupBox_Zip.Visible = false;
                }
                else if ((name.Contains("flash_player_11")))
                {
                    // The blank lines are appended before the sub-case test. A flash_player_11
                    // path that is not a plugin MSI therefore adds only an empty gap and copies
                    // nothing.
                    Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                    if (((name.Contains(".msi")) && (name.Contains("plugin"))))
                    {
                        name = "Adobe Flash Player - 11.x - Plugin";
                        // As in the other branches, the copied file name and the name in the
                        // command below are the same literal text.
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Adobe Flash Player - 11 - Plugin.msi", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Adobe Flash Player - 11.x - Plugin-based browsers ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Adobe Flash Player - 11 - Plugin.msi\" /quiet /passive /norestart"));
                    }
                }
                else if ((name.Contains("vcredist")))
                {
                    // This family is recognised from the file's version resource, not its path:
                    // ProductName selects the year and OriginalFilename selects the architecture.
                    // GetVersionInfo is read again for every test. A missing file, or a field that
                    // comes back null, throws and lands in the catch. A product name without the
                    // expected text adds nothing and does not fall through to the custom branch.
                    if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").ProductName.Contains("Microsoft Visual C++")))
                    {
                        Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                        // The four year checks are separate ifs, not else-ifs. A product name
                        // containing two of the year strings would copy and emit two entries.
                        if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").ProductName.Contains("Microsoft Visual C++ 2012")))
                        {
                            // An OriginalFilename containing neither vcredist_x86 nor vcredist_x64
                            // matches neither sub-case, so only the blank lines are written for
                            // that year.
                            if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x86")))
                            {
                                name = "Microsoft Visual C++ 2012 - x32";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2012 - x32.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2012 - x32 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2012 - x32.exe\" /passive /norestart"));
                            }
                            else if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x64")))
                            {
                                name = "Microsoft Visual C++ 2012 - x64";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2012 - x64.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2012 - x64 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2012 - x64.exe\" /passive /norestart"));
                            }
                        }
                        // Same shape as the 2012 block. The 2012 and 2010 packages take /passive
                        // /norestart, while the 2008 and 2005 blocks below emit /q instead.
                        if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").ProductName.Contains("Microsoft Visual C++ 2010")))
                        {
                            if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x86")))
                            {
                                name = "Microsoft Visual C++ 2010 - x32";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2010 - x32.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2010 - x32 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2010 - x32.exe\" /passive /norestart"));
                            }
                            else if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x64")))
                            {
                                name = "Microsoft Visual C++ 2010 - x64";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2010 - x64.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2010 - x64 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2010 - x64.exe\" /passive /norestart"));
                            }
                        }
                        // The copy target and the command path are built from the same name text,
                        // so changing one means changing the other.
                        if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").ProductName.Contains("Microsoft Visual C++ 2008")))
                        {
                            if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x86")))
                            {
                                name = "Microsoft Visual C++ 2008 - x32";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2008 - x32.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2008 - x32 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2008 - x32.exe\" /q"));
                            }
                            else if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x64")))
                            {
                                name = "Microsoft Visual C++ 2008 - x64";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2008 - x64.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2008 - x64 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2008 - x64.exe\" /q"));
                            }
                        }
                        // This is the last year tested; a product name matching none of the four
                        // years writes only the blank lines.
                        if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").ProductName.Contains("Microsoft Visual C++ 2005")))
                        {
                            if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x86")))
                            {
                                name = "Microsoft Visual C++ 2005 - x32";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2005 - x32.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2005 - x32 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2005 - x32.exe\" /q"));
                            }
                            else if ((FileVersionInfo.GetVersionInfo("" + Customization_WR8Setup_TextBox_App.Text + "").OriginalFilename.Contains("vcredist_x64")))
                            {
                                name = "Microsoft Visual C++ 2005 - x64";
                                File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\Microsoft Visual C++ 2005 - x64.exe", true);
                                Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: Microsoft Visual C++ 2005 - x64 ::.");
                                Customization_WR8Setup_RichTextBox.AppendText("\n");
                                Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\Microsoft Visual C++ 2005 - x64.exe\" /q"));
                            }
                        }
                    }
                }
                else if ((name.Contains("vmware")))
                {
                    // Here the blank lines are appended only inside a matched sub-case, so an
                    // unmatched vmware path adds nothing to the script. The version test is a
                    // plain substring, so 5. anywhere in the lowercased path counts. For example,
                    // c:\tools5.1\vmware-player.exe matches.
                    if (((name.Contains(".exe")) && ((name.Contains("player")) && (name.Contains("5.")))))
                    {
                        name = "VMware Player - 5.x.x";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\VMware Player - 5.exe", true);
                        Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: VMware Player - 5.x.x ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\VMware Player - 5.exe\" /s /nsr"));
                    }
                    else if (((name.Contains(".exe")) && ((name.Contains("workstation")) && (name.Contains("9.")))))
                    {
                        name = "VMware Workstation - 9.x.x";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\VMware Workstation - 9.exe", true);
                        Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: VMware Workstation - 9.x.x ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\VMware Workstation - 9.exe\" /s /nsr"));
                    }
                }
                else if ((name.Contains("xbmc")))
                {
                    // Versions are tried from 13. down to 11. A path containing both 13. and 12.
                    // is treated as 13, and a path with none of them writes only the blank lines.
                    Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                    if (((name.Contains(".exe")) && (name.Contains("13."))))
                    {
                        name = "XBMC - 13 - Gotham";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\XBMC - 13 - Gotham.exe", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: XBMC - 13.0 - Gotham ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\XBMC - 13 - Gotham.exe\" /S"));
                    }
                    else if (((name.Contains(".exe")) && (name.Contains("12."))))
                    {
                        name = "XBMC - 12 - Frodo";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\XBMC - 12 - Frodo.exe", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: XBMC - 12.0 - Frodo ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\XBMC - 12 - Frodo.exe\" /S"));
                    }
                    else if (((name.Contains(".exe")) && (name.Contains("11."))))
                    {
                        name = "XBMC - 11 - Eden";
                        File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\XBMC - 11 - Eden.exe", true);
                        Customization_WR8Setup_RichTextBox.AppendText("ECHO .:: XBMC - 11.0 - Eden ::.");
                        Customization_WR8Setup_RichTextBox.AppendText("\n");
                        Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\XBMC - 11 - Eden.exe\" /S"));
                    }
                    // Runs whether or not a version sub-case matched. name is first set to a
                    // generic label, so a download failure is reported under that label rather
                    // than the version-specific one.
                    if ((Customization_WR8Setup_CheckBox_Xbmc_ExitMenu.Checked == enabled))
                    {
                        name = "XBMC";
                        // DownloadFile is synchronous: the form waits until the file is written
                        // into the Install folder. Any network or disk error goes to the catch
                        // before the COPY line is appended.
                        webClient = new WebClient();
                        webClient.DownloadFile("http://www.downloads.example/files/dialogbuttonmenu.xml", "" + WR8_ExtractFolder + "\\Install\\DialogButtonMenu.xml");
                        // The target program folder is chosen the same way as zipFolder above:
                        // Program Files (x86) when the mounted image has that folder, otherwise
                        // Program Files. /Y overwrites the existing file without asking, and > NUL
                        // hides the COPY output.
                        if (Directory.Exists("" + WR8_MountFolder + "\\Program Files (x86)"))
                        {
                            Customization_WR8Setup_RichTextBox.AppendText("\n");
                            Customization_WR8Setup_RichTextBox.AppendText(("COPY \"%CDROM%\\Install\\DialogButtonMenu.xml\" \"%SYSTEMDRIVE%\\Program Files (x86)\\XBMC\\addons\\skin.confluence\\720p\\DialogButtonMenu.xml\" /Y > NUL"));
                        }
                        else
                        {
                            Customization_WR8Setup_RichTextBox.AppendText("\n");
                            Customization_WR8Setup_RichTextBox.AppendText(("COPY \"%CDROM%\\Install\\DialogButtonMenu.xml\" \"%SYSTEMDRIVE%\\Program Files\\XBMC\\addons\\skin.confluence\\720p\\DialogButtonMenu.xml\" /Y > NUL"));
                        }
                    }
                    // The group is hidden and disabled after every xbmc path, whether or not
                    // anything matched.
                    Customization_WR8Setup_GroupBox_Xbmc.Enabled = false;
                    Customization_WR8Setup_GroupBox_Xbmc.Visible = false;
                }
                else
                {
                    // Fallback for any unrecognised path. DisplayName supplies the ECHO header and
                    // error label, Name the file name inside Install, and SilentSwitch the
                    // arguments. None of these boxes is checked for emptiness. An empty Name makes
                    // the copy target the Install folder itself, and the copy then fails and goes
                    // to the catch.
                    name = "" + Customization_WR8Setup_TextBox_OtherApps_DisplayName.Text + "";
                    Customization_WR8Setup_RichTextBox.AppendText("\n\n");
                    Customization_WR8Setup_RichTextBox.AppendText(("ECHO .:: " + Customization_WR8Setup_TextBox_OtherApps_DisplayName.Text + " ::."));
                    Customization_WR8Setup_RichTextBox.AppendText("\n");
                    // The switch text follows a space outside the closing quote, so an empty
                    // switch leaves a trailing space on the command line.
                    Customization_WR8Setup_RichTextBox.AppendText(("\"%CDROM%\\Install\\" + Customization_WR8Setup_TextBox_OtherApps_Name.Text + "\" " + Customization_WR8Setup_TextBox_OtherApps_SilentSwitch.Text));
                    // Unlike the known branches, the lines here are appended before the copy. If
                    // the copy fails, the entry is already in the script without its file.
                    File.Copy("" + Customization_WR8Setup_TextBox_App.Text + "", "" + WR8_ExtractFolder + "\\Install\\" + Customization_WR8Setup_TextBox_OtherApps_Name.Text + "", true);
                    Customization_WR8Setup_GroupBox_OtherApps.Enabled = false;
                    Customization_WR8Setup_GroupBox_OtherApps.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // name holds whatever the branch last set: a fixed label, the lowercased path if
                // no label was assigned yet, or empty if the failure came before the path was
                // read. Lines appended before the failure are not removed.
                MessageBox.Show(("There is a problem with \"" + name + "\" Integration !\n\n \"" + ex.Message + "\""), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // These resets run after both success and failure. The Add button is left disabled
            // here, and both path text boxes are emptied, so a new file must be chosen before the
            // next entry.
            Customization_WR8Setup_Button_Add.Enabled = false;
            Customization_WR8Setup_TextBox_App.Text = "";
            Customization_WR8Setup_TextBox_AppOnlyName.Text = "";
        }
    }
}
