/*
 * Strips three virtual wireless network driver components from an offline Windows image under
 * WR8_MountFolder, and from registry keys under HKLM\WR8_Software and HKLM\WR8_System. For each
 * name it runs a fixed sequence of cmd /C command lines through the shared Remove_Process,
 * changing only StartInfo.Arguments between runs. Each command line lists matching folders, files
 * or keys. For every line it finds, it makes the built-in Administrators group (well-known SID
 * S-1-5-32-544) the owner, grants that group full control, and then deletes the item. Every Start
 * is followed by WaitForExit, so the steps run strictly one after another in the order written.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Name fragment being searched for; each block sets it once, and every command in that
        /// block embeds it.
        /// </summary>
        private string component_Removed;
        /// <summary>
        /// Search root for the next command: a path relative to the mount folder for file steps, or
        /// a full HKLM key for registry steps. It is reassigned before every command.
        /// </summary>
        private string folder_Removed;

        /// <summary>
        /// Takes no arguments and returns nothing. Results show only as deleted items, since no
        /// exit code or output of the started processes is read.
        /// </summary>
        private void CR_Drivers_Network_Wireless_Virtual() {
            // A quote in the mount folder would break out of the quoted path in the command line
            if (WR8_MountFolder != null && WR8_MountFolder.IndexOf('"') >= 0) return;
            // Driver and folders to search, take owner of them, allow full control and delete all referents to the componente (vwifibus) (components do not have an space)
            component_Removed = "vwifibus";
            // FileRepository holds one folder per driver package, so this step searches
            // directories rather than files.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // DIR /A:D /B /S prints the full path of every directory below the root, and findstr
            // /C keeps lines containing the name as a literal, case-sensitive substring. The caret
            // stops the outer cmd from treating the pipe as its own, so the pipe runs inside the
            // FOR command. tokens=* with empty delims makes %X the whole line, keeping paths that
            // contain spaces intact. A single % is used because this is a command line, not a
            // batch file. Ownership is taken before the ACE is added, then RD /S /Q removes the
            // folder tree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + '\\' + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // Waiting here keeps the next step from starting while this command still owns or
            // deletes items.
            Remove_Process.WaitForExit();
            // Searching all of winsxs with DIR /S reaches matching component folders at any depth,
            // including ones nested below a folder that already matched.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + '\\' + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here on, WHERE /r lists matching files instead of folders. The pattern wraps
            // the name in asterisks, so any file whose name contains it is found in the tree.
            folder_Removed = "Windows\\Inf";
            // DEL /A with no attribute selects matching files whatever their attributes, so
            // no matching file stays in place for lacking the archive attribute.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // The same Start and WaitForExit pair follows every Arguments change. StartInfo is
            // read at Start, so the new command line takes effect only there.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This search of the drivers folder runs only in the vwifibus block.
            folder_Removed = "Windows\\System32\\Drivers";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This file search covers the whole DriverStore, including files outside
            // FileRepository and any left behind by the earlier folder removal.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The manifest files are searched separately from the winsxs folder step, because that
            // step only removed directories.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Registry steps use a full HKLM path with no mount folder. REG QUERY finds nothing,
            // and the loop body never runs, if this key is not present.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F searches key names recursively for the wildcard pattern. Each
            // output line becomes %X, and the ACL tool is run with -ot reg before REG DELETE /F
            // removes the key without prompting.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // WaitForExit waits for the process started last on this object; each Start
            // launches a new process, and the earlier ones were each waited on already.
            Remove_Process.WaitForExit();
            // The services search uses ControlSet001 by name rather than a current-control-set
            // alias.
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Driver and folders to search, take owner of them, allow full control and delete all referents to the componente (netvwififlt) (components do not have an space)
            component_Removed = "netvwififlt";
            // Each block resets folder_Removed to FileRepository first, because the previous block
            // left it holding a registry path.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // Identical to the first-block command except for the embedded name. For a mount
            // folder D:\Img, the DIR root is "D:\Img\Windows\System32\DriverStore\FileRepository".
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + '\\' + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + '\\' + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\Inf";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the last step for netvwififlt, so no services key matching this name is
            // searched.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Driver and folders to search, take owner of them, allow full control and delete all referents to the componente (netvwifimp) (components do not have an space)
            component_Removed = "netvwifimp";
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // If WR8_Architecture were x64, both tool calls here would resolve to APPS\x64\
            // followed by a name ending in _x64.exe. That path is relative to the started
            // process's working directory.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + '\\' + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + '\\' + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\Inf";
            // Files in Inf whose names contain netvwifimp are deleted. DEL /F also removes
            // read-only files.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + '\\' + folder_Removed + "\" \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture+ '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\'  + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This registry search is the final command of the method. Its wait completes before
            // the process object is closed below.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " + "DO APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " + "& APPS\\" + WR8_Architecture + '\\' + "SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Frees the handle to the last started process; every earlier cmd instance was
            // waited on, so none is still running.
            Remove_Process.Close();
        }
    }
}
