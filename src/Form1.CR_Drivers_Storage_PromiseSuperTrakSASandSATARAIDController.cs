/*
 * Strips one driver, whose name is held in component_Removed, from a Windows image on disk and
 * from its registry keys. It does this by running a series of cmd.exe loops through the shared
 * Remove_Process. Each step stores a target folder or key in folder_Removed, builds an argument
 * string from it together with WR8_MountFolder and WR8_Architecture, starts the process and blocks
 * until it exits. Steps therefore never overlap, and each search sees what earlier steps deleted.
 * A second pass of the same kind runs against TEMP_Boot and the WR8_Boot_* keys only when boot_Wim
 * is "1". No exit code is read, so a failing step does not stop later ones.
 */
using System.Windows.Forms;
using System.IO;

namespace Win8Reducer
{
    partial class Form1
    {
        /// <summary>
        /// Removes every trace of the "stexstor" driver from the mounted install image, and from
        /// the boot image when boot_Wim is "1". Each step builds one cmd.exe line and starts it on
        /// the shared Remove_Process. Each step is waited for before the next one starts, since
        /// every Start is followed by WaitForExit on the most recently started command.
        /// </summary>
        void CR_Drivers_Storage_PromiseSuperTrakSASandSATARAIDController()
        {
            // Both values are fields. For the install-image pass component_Removed stays fixed,
            // while each later step overwrites folder_Removed with a path relative to the image
            // root.
            component_Removed = "stexstor"; folder_Removed = "Windows" + @"\" + "System32" + @"\" + "DriverStore" + @"\" + "FileRepository";
            // FOR /F with tokens=* and an empty delimiter hands each output line to %X whole, so
            // paths with spaces stay intact. The caret escapes the pipe so that findstr filters
            // the DIR listing inside the quoted command rather than the FOR itself. DIR /A:D /B /S
            // prints the full path of every subdirectory, and findstr /C: keeps lines containing
            // the name as a literal, case-sensitive substring. For each match, SetACL makes the
            // Administrators group (S-1-5-32-544) the owner and grants it full control
            // recursively, so that the following RD /S /Q can delete the tree. The second RD
            // repeats the removal on the same path.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // Start reuses the same Process object and its StartInfo, so only Arguments changes
            // between steps. The bool that Start returns is not checked.
            Remove_Process.Start();
            // WaitForExit has no timeout, so the calling thread blocks until cmd.exe and its whole
            // FOR loop finish. Without it, the next Start would begin while this step is still
            // running.
            Remove_Process.WaitForExit();

            // Any winsxs directory whose path contains the driver name is found by the same
            // directory search and removed before the file searches below run.
            folder_Removed = "Windows" + @"\" + "winsxs";
            // %X uses a single percent sign because cmd runs it from /C, not from a batch file.
            // The SetACL path is relative, so it resolves against the directory cmd.exe starts in.
            // WR8_Architecture picks both the subfolder and the file name: a value of x64 gives
            // APPS\x64\SetACL_x64.exe.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here the search switches from directories to files, starting with files in and
            // below Windows\Inf whose names contain the driver name.
            folder_Removed = "Windows" + @"\" + "Inf";
            // WHERE /r lists every file under the given root that matches the pattern *stexstor*,
            // one full path per line. Unlike findstr, its match ignores case. SetACL runs on each
            // path as before, and DEL /F /Q then removes the file without a prompt, even when it
            // is read-only.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DEL with /A deletes matching files whatever their attributes.
            folder_Removed = "Windows" + @"\" + "System32" + @"\" + "Drivers";
            // Drivers holds files rather than folders, so this step uses the WHERE file search. A
            // file such as stexstor.sys matches *stexstor*.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE /r covers the whole DriverStore tree, including FileRepository. Matching files
            // outside the directories deleted by the first step are therefore removed here as
            // well. Files inside those directories are already gone, because the first step was
            // waited for.
            folder_Removed = "Windows" + @"\" + "System32" + @"\" + "DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The earlier winsxs pass removed only directories whose paths contain the name. Files
            // under Manifests whose own names contain it are removed by this file search.
            folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The registry steps start here. The key path is absolute under HKLM, so
            // WR8_MountFolder is not used. If the WR8_Software key is absent, REG QUERY writes its
            // error to stderr, which FOR /F does not read, and the loop body never runs.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names only, at every depth below the root, and
            // prints the full path of each match. Values or data that mention the driver inside
            // keys with other names are left alone. SetACL with -ot reg takes ownership of each
            // key and grants Administrators full control over it and its subkeys, after which REG
            // DELETE /F removes the key without a confirmation prompt.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Setup is searched with the same key-name filter. A match at any depth is deleted
            // together with its whole subtree.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only ControlSet001 is searched. A key bearing the driver name under any other
            // control set number is left in place.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last install-image step. With * on both sides, the pattern matches the
            // name anywhere in a key name, so keys named stexstor.inf or oem1_stexstor would both
            // be deleted.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();

            // Blocks until the last started command, the DriverDatabase one, ends. Commands
            // started before it were already waited for.
            Remove_Process.WaitForExit();

            // The boot pass runs only when boot_Wim equals the string "1". The comparison is
            // ordinal and exact, so null, " 1" or "true" all skip it without an exception.
            if (boot_Wim == "1")
            {

                // component_Removed is assigned the same name again, and the search root moves
                // from WR8_MountFolder to TEMP_Boot under the application's current directory.
                // This first boot step searches all of System32 for directories, which also covers
                // DriverStore\FileRepository.
                component_Removed = "stexstor"; folder_Removed = "Windows" + @"\" + "System32";
                // Directory.GetCurrentDirectory() is read each time a boot command is built.
                // Changing the current directory during the pass would therefore move the search
                // root between steps. Apart from the root, the command is the same directory
                // search, ownership change and double RD as in the install pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('DIR /A:D /B /S " + '"' + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Matching winsxs directories in the boot image are removed the same way, after
                // the System32 directories.
                folder_Removed = "Windows" + @"\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('DIR /A:D /B /S " + '"' + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows" + @"\" + "Inf";
                // This is the file search under the boot image's Inf folder, using WHERE /r and
                // DEL as in the install pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // One WHERE search over all of System32 takes the place of the separate Drivers
                // and DriverStore file steps of the install pass. Any file anywhere below System32
                // whose name contains the driver name is deleted.
                folder_Removed = "Windows" + @"\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests is searched for files after the winsxs directory step has already
                // removed the matched folders.
                folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('WHERE /r " + '"' + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();

                // The manifest deletions must finish before the registry steps below reuse
                // Remove_Process with new arguments.
                Remove_Process.WaitForExit();

                // The root is written here as HKEY_LOCAL_MACHINE and as HKLM in the other steps.
                // REG accepts both forms for the same root. The WR8_Boot_Software key must be
                // present, just as WR8_Software must be in the install pass.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The boot-image Winners keys are processed after Setup, the reverse of the
                // install pass. Each step is waited for, so only the order of the deletions
                // differs.
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in the install pass, only ControlSet001 of the boot system key is searched
                // for service keys.
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the last boot-image step. It uses the same key-name filter against the
                // boot DriverDatabase key.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= "" " + "%X IN ('REG QUERY " + '"' + folder_Removed + "\" " + "/S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "'" + ")" + " DO " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent " + "& " + "APPS" + @"\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent " + "& REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();

                // Waits for the boot DriverDatabase command, the last one started, so that Close
                // runs only after every boot step has ended.
                Remove_Process.WaitForExit();

            }

            // Releases the Process handle. Close does not end any command, but every command
            // started here has already ended.
            Remove_Process.Close();
        }
    }
}
