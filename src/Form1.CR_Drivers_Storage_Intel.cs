/*
 * Removes folders, files and registry keys whose names contain iastorv from an offline Windows
 * tree under WR8_MountFolder and, when boot_Wim is "1", from a second tree under TEMP_Boot in the
 * current directory. Each step writes one cmd command line into the shared Remove_Process, starts
 * it and waits for it to exit, so the steps run strictly one after another. A command lists
 * matches with DIR piped to findstr, with WHERE, or with REG QUERY. For each match it takes
 * ownership and grants full access with the architecture-specific SetACL tool, then deletes the
 * folder, file or key. Within each tree, folder passes run before file passes and file passes
 * before registry passes, and the process object is closed at the end.
 */
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using System.IO;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
         
        #region Delete_Drivers_Storage_Intel
		#region Intel
        /// <summary>
        /// Reads WR8_MountFolder, WR8_Architecture and boot_Wim, and uses component_Removed and
        /// folder_Removed as scratch fields that are overwritten at every step. This method sets
        /// only Arguments, so Start needs FileName already set on Remove_Process; the arguments are
        /// written in cmd syntax (/C, FOR /F, ^|). No exit code is checked, so a failed step only
        /// leaves its matches in place and the next step still runs.
        /// </summary>
        private void CR_Drivers_Storage_Intel()
        {
            #region iastorv
            // The name is used in two ways. The folder passes give it to findstr /C: as a literal
            // substring, which is case-sensitive. The file and registry passes wrap it as
            // *iastorv*, and WHERE and REG QUERY match that regardless of case.
            component_Removed = "iastorv";
            #region System32_DriverStore
            // DIR /A:D /B /S lists every folder below FileRepository as a full path, one per line.
            // findstr keeps the lines whose path contains the name anywhere, so subfolders of a
            // matching folder are listed as well.
            folder_Removed = "Windows" + "\\" + "System32" + "\\" + "DriverStore" + "\\" + "FileRepository";
            // FOR /F with tokens=* and empty delims passes each output line whole to %X, so spaces
            // in paths are kept. The single quotes make FOR run the inner command, and ^ keeps the
            // pipe inside it. For each folder, SetACL sets the owner and then adds a full-control
            // entry for the same SID, both with -rec cont_obj, and RD /S /Q then removes the tree.
            // Because & joins the commands, RD still runs if SetACL fails. The tool path
            // APPS\A\SetACL_A.exe, for architecture A, is relative to cmd's working directory.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr /C:\"" + component_Removed + "\"'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";
            // Start reads StartInfo at this call, so the Arguments just assigned take effect here.
            Remove_Process.Start();
			// Waiting keeps the steps in order. The next step overwrites Arguments and starts this
			// same object again, and the file passes below see only what this removal has left.
			Remove_Process.WaitForExit();
            #endregion
            #region System_WinSXS
            // This folder pass runs the same way over winsxs.
            folder_Removed = "Windows" + "\\" + "winsxs";
            // The command is identical to the FileRepository one except for its root folder, so an
            // edit to either one should be made to both.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr " + "/C:\"" + component_Removed + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region Inf
            // From here on the passes delete files, not folders, and a file inside a folder that
            // was already removed can no longer match.
            folder_Removed = "Windows" + "\\" + "Inf";
            // Matching switches from folders to files here. WHERE /r searches recursively for
            // "*iastorv*" and prints full file paths. DEL /A takes the matching files whatever
            // their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region System32_Drivers
            // WHERE /r lists every file below Drivers whose name fits *iastorv*. If nothing fits,
            // WHERE writes only an error to stderr, FOR receives no lines and nothing is deleted.
            folder_Removed = "Windows" + "\\" + "System32" + "\\" + "Drivers";
            // A file has nothing below it, so -rec cont_obj leaves SetACL changing only that file
            // before DEL removes it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region System32_DriverStore
            // This pass searches all of DriverStore, FileRepository included. Its matching folders
            // are already gone, so the pass catches matching files that sit in folders whose own
            // path did not match.
            folder_Removed = "Windows" + "\\" + "System32" + "\\" + "DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region System_WinSXS_Manifests
            // The winsxs pass above removed folders only, so a matching file that sits directly in
            // Manifests is still there and is deleted here.
            folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region SxS_Winners
            // The registry passes start here. HKLM\WR8_Software must exist when they run; if it
            // does not, REG QUERY prints only an error and FOR receives no lines.
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + @"Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "SideBySide" + @"\" + @"Winners";
            // REG QUERY /S /K /F searches key names only, recursively, and prints each match as a
            // full path that FOR passes on as %X. SetACL uses -ot reg here. REG DELETE /F removes
            // the key and all its subkeys without asking. FOR collects the whole listing before
            // its loop runs, so a match nested under another match is deleted together with its
            // parent, and its own REG DELETE then finds nothing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region SxS_Setup
            // Any key below Setup whose name contains the component name is owned, opened and
            // deleted in the same way.
            folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + @"Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region WR8_Services
            // The system keys sit under HKLM\WR8_System, which must exist when this runs. Only
            // ControlSet001 is searched, and keys under other control sets are not touched.
            folder_Removed = "HKLM" + @"\" + "WR8_System" + @"\" + @"ControlSet001" + @"\" + @"Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
            #endregion
            #region WR8_DriverDatabase
            // This DriverDatabase search is the last pass over the main tree.
            folder_Removed = "HKLM" + @"\" + "WR8_System" + @"\" + @"DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #endregion
            #region Boot_Wim
            // The flag is compared as a string. Only exactly "1" runs the boot passes; "0",
            // "true", an empty string or null skip them.
            if (boot_Wim == "1")
            {
                component_Removed = "iastorv";
                #region System32
                // The boot tree root is Directory.GetCurrentDirectory() followed by \TEMP_Boot. It
                // is read again for every command, so it follows any change of the current
                // directory while this method runs. This folder pass covers all of System32, not
                // only FileRepository.
                folder_Removed = "Windows" + "\\" + "System32";
                // This is the main-tree folder command with the root swapped. For example, with
                // current directory C:\W the search starts at C:\W\TEMP_Boot\Windows\System32.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + @"\" + @"TEMP_Boot" + @"\" + folder_Removed + "\"" + " ^| " + "findstr /C:\"" + component_Removed + "\"'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region System_WinSXS
                // The winsxs folder pass runs here for the boot tree.
                folder_Removed = "Windows" + "\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + @"\" + @"TEMP_Boot" + @"\" + folder_Removed + "\"" + " ^| findstr " + "/C:\"" + component_Removed + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region Inf
                folder_Removed = "Windows" + "\\" + "Inf";
                // This is the same recursive file search and any-attribute delete as in the
                // main image.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + Directory.GetCurrentDirectory() + @"\" + @"TEMP_Boot" + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region System32_Drivers
                // The search root is all of System32, so one WHERE /r pass covers Drivers,
                // DriverStore and every other folder below it.
                folder_Removed = "Windows" + "\\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + Directory.GetCurrentDirectory() + @"\" + @"TEMP_Boot" + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region System_WinSXS_Manifests
                // Matching files directly inside the boot tree's Manifests are removed here, for
                // the same reason as in the main tree.
                folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + Directory.GetCurrentDirectory() + @"\" + @"TEMP_Boot" + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "file" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + @"DEL /F /Q /A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region SxS_Setup
                // The boot keys must exist as HKLM\WR8_Boot_Software and HKLM\WR8_Boot_System. REG
                // accepts the long root name HKEY_LOCAL_MACHINE used here as well as the short
                // HKLM used elsewhere. Here Setup is searched before Winners; each pass searches
                // only its own key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\" + @"WR8_Boot_Software\" + @"Microsoft\" + @"Windows\" + @"CurrentVersion\" + @"Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region SxS_Winners
                // Winners is searched under the boot software keys.
                folder_Removed = @"HKLM\" + @"WR8_Boot_Software\" + @"Microsoft\" + @"Windows\" + @"CurrentVersion\" + @"SideBySide\" + @"Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region WR8_Services
                // As in the main tree, only ControlSet001 of the boot system keys is searched.
                folder_Removed = @"HKLM\" + "WR8_Boot_System" + @"\" + @"ControlSet001" + @"\" + @"Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region WR8_DriverDatabase
                // This DriverDatabase search is the last boot pass.
                folder_Removed = @"HKLM\" + "WR8_Boot_System" + @"\" + @"DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(" + "'" + "REG QUERY " + "\"" + folder_Removed + "\"" + @" " + @"/S /K /F" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ")" + " DO " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + @"APPS\" + WR8_Architecture + @"\" + @"SetACL_" + WR8_Architecture + ".exe " + @"-on" + " " + "\"" + "%X" + "\"" + " -ot " + "reg" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544" + @";p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
            }
            #endregion
            // Close runs only after the last WaitForExit has returned, so no step is cut short. It
            // releases what the Process object holds for the last cmd process it started.
            Remove_Process.Close();
        }
        #endregion
		#endregion
    }
}
