/*
 * Deletes folders, files and registry keys that match three driver names (3ware, megasr and
 * megasas) from a mounted Windows image. When boot_Wim is "1" it does the same in an image tree
 * under TEMP_Boot in the current directory. For each name it sets component_Removed, then for each
 * location sets folder_Removed and builds a cmd command line into
 * Remove_Process.StartInfo.Arguments from those two members, WR8_MountFolder and WR8_Architecture.
 * Each command lists the matches and, for every match, makes the built-in Administrators group
 * owner, grants it full control with SetACL, then deletes it. Remove_Process must have its
 * StartInfo file name set beforehand, and it is closed at the end.
 */
using Microsoft.Win32;
using System.IO;
using System.Security.AccessControl;

namespace Win8Reducer
{
    public partial class Form1
    {
        // Cleaning Driver as directed
        private void CR_Drivers_Storage_LSIRAIDController()
        {
            // Cleaning up 3ware
            component_Removed = "3ware";

            // Removing Directory From DriverStore
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // The command has the form FOR /F "tokens=* delims= " %X IN ('DIR ... ^| findstr ...')
            // DO body. DIR /A:D /B /S prints the full path of every folder below the root, one per
            // line. tokens=* hands each whole line to %X, so paths with spaces stay in one piece.
            // The pipe is written as ^| so that it belongs to the inner command and is not taken
            // by the outer FOR. With WR8_MountFolder set to C:\Mount, the root here is
            // C:\Mount\Windows\System32\DriverStore\FileRepository.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" +
                folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\"
                + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start never waits. Each call launches a new command, and the Process object from
            // then on refers to that newest one. Every Start is followed by a WaitForExit that
            // blocks on that command, so the steps of one batch run one after the other, never
            // side by side.
            Remove_Process.Start();
            // WaitForExit without a timeout blocks until the command ends, however long SetACL or
            // RD take. The exit code is never read, so a step that fails still leaves the next
            // step to run as usual.
            Remove_Process.WaitForExit();

            // Removing Directory From SXS
            folder_Removed = "Windows\\winsxs";
            // findstr sees each full path, not just the folder name, so a folder matches when any
            // part of its path contains the name. Subfolders of a matching folder therefore match
            // too, and every folder here would match if WR8_MountFolder itself contained the name.
            // DIR /S lists a folder before the folders inside it, so those inner paths reach RD
            // after their parent is already gone and find nothing left to remove.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" +
                folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\"
                + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // In the body, & runs each command whatever the one before it returned, so RD still
            // runs if a SetACL call fails. RD is given twice on the same path. The second runs
            // after the first regardless of its result, and it finds nothing to remove when the
            // folder is already gone.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing INF Files Related
            folder_Removed = "Windows\\Inf";
            // WHERE /r searches Windows\Inf and all its subfolders for names matching "*3ware*",
            // ignoring case, and prints full paths. When nothing matches, WHERE writes its message
            // to the error stream, FOR gets no lines, and the body never runs. DEL /A with no
            // attribute selects matching files whatever their attributes, so no matching file
            // is skipped for lacking the archive attribute.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\""
                + " " + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            // As in every body here, the owner is set before the full-control entry is added. The
            // owner of a file or key may rewrite its permissions even when the existing ACL grants
            // it nothing, so the second SetACL call can succeed where it alone might be refused.
            // S-1-5-32-544 is the well-known SID of the built-in Administrators group. DEL /F also
            // removes read-only files.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing SYS Files Related
            folder_Removed = "Windows\\System32\\Drivers";
            // The pattern has * on both sides. With component_Removed "3ware" the inner command is
            // WHERE /r "<mount>\Windows\System32\Drivers" "*3ware*", which matches any file name
            // containing 3ware in any case. Unlike the findstr steps, WHERE matches only the file
            // name, so the mount path plays no part in the match.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            // The /r switch makes WHERE descend through every subfolder below Drivers as well, so
            // a matching file at any depth there is handed to DEL.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing DriverStore DAT Files Related
            folder_Removed = "Windows\\System32\\DriverStore";
            // This search covers all of DriverStore, including FileRepository. The directory
            // removal started above has ended before this search starts, so files it took with
            // their folders are no longer there to be listed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing SXS Manifest Related
            folder_Removed = "Windows\\winsxs\\Manifests";
            // Manifests lies inside winsxs, whose folders were already searched, but DIR /A:D
            // listed only folders. Manifest files sitting directly in Manifests were never RD
            // targets, so they need this file search of their own.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            // This manifest step is the last file-system step for 3ware. Every command after it in
            // this family acts on the registry.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S walks every subkey under the given key. /K restricts the match to key
            // names, leaving value names and data out, and /F supplies the wildcard pattern. Each
            // match is printed as a full path beginning HKEY_LOCAL_MACHINE, so %X holds that long
            // form. SetACL gets it with -ot reg, and REG DELETE /F removes the key and its subkeys
            // without asking.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            // The path reads from a hive loaded under HKLM as WR8_Software. If that key does not
            // exist, REG QUERY fails, FOR receives no key lines and nothing is deleted. A matching
            // subkey of a key deleted earlier in the same loop is already gone, so its REG DELETE
            // fails and the loop moves on.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            // Setup is searched in the same WR8_Software hive as SideBySide\Winners. The two
            // searches cover separate subtrees and do not depend on each other's results.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            // On a key, -rec cont_obj carries the new owner and full-control entry down to every
            // subkey. The REG DELETE that follows removes the whole subtree, and by then every
            // subkey has been given that entry.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            // The path names ControlSet001 directly. A hive loaded from an image file has no
            // CurrentControlSet link, so only this one control set is searched, and keys under any
            // other numbered control set are left in place.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            // Because only key names are matched, a service key whose name holds the pattern is
            // removed. A key that refers to the driver only in one of its values is kept.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            // DriverDatabase is searched in the same WR8_System hive as the Services key above.
            // The two commands run one after the other, since each is waited for.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            // This is the last command of the 3ware batch. The WaitForExit after it waits for this
            // registry command; earlier commands of the batch were each waited for, so none is
            // running when the next family starts.
            Remove_Process.Start();

            // setting next Driver to Clean
            Remove_Process.WaitForExit();


            // Cleaning up MegaSR
            component_Removed = "megasr";

            // Removing Directory From DriverStore
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // The findstr filter compares case-sensitively, because no /I is given. Only folder
            // paths containing "megasr", the driver folders' own lower-case spelling, are removed
            // here. The WHERE and REG QUERY steps for the same family ignore case.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" +
                folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\"
                + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // megasr and megasas are not substrings of one another. A folder, file or key name
            // containing only one of them is therefore matched only by that family's commands.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Directory From SXS
            folder_Removed = "Windows\\winsxs";
            // folder_Removed is read when this line builds the string, so the assignment just
            // above must come first. Arguments built before it would carry the previous step's
            // path. Assigning folder_Removed after Start has no effect on the command already
            // running.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" +
                folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\"
                + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // For folders, -rec cont_obj applies the new owner and full-control entry to every
            // file and subfolder inside. RD /S then meets a tree where each item grants
            // Administrators full control, not only the top folder.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing INF Files Related
            folder_Removed = "Windows\\Inf";
            // component_Removed was set once at the start of this family and is read by every
            // command line that follows, so its value here is still "megasr".
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing SYS Files Related
            folder_Removed = "Windows\\System32\\Drivers";
            // With component_Removed "megasr" the WHERE pattern is "*megasr*". A driver file whose
            // name holds MEGASR in capitals matches here, although the findstr folder search above
            // would have passed over a folder spelled that way.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing DriverStore DAT Files Related
            folder_Removed = "Windows\\System32\\DriverStore";
            // This search spans all of DriverStore and runs after the megasr folder removal. It
            // finds only files the RD pass did not take, such as matching files elsewhere in
            // DriverStore or inside folders that findstr skipped because of their casing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            // DEL acts on one path per pass of the loop. A delete that fails for one file does not
            // stop FOR from handing the next path to the body.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing SXS Manifest Related
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // With component_Removed "megasr" the inner command is REG QUERY
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" /S /K /F
            // "*megasr*". Every key below Winners whose name contains megasr in any case becomes
            // one %X.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            // As with 3ware, the wait that follows covers this final command before the
            // megasas commands start.
            Remove_Process.Start();

            // setting next Driver to Clean
            Remove_Process.WaitForExit();

            // Cleaning up megasas
            component_Removed = "megasas";

            // Removing Directory From DriverStore
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // From here the same ten steps run for megasas: two folder searches with findstr, four
            // file searches with WHERE and four key searches with REG QUERY.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" +
                folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\"
                + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Directory From SXS
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" +
                folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_"
                + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\"
                + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing INF Files Related
            folder_Removed = "Windows\\Inf";
            // Traced with component_Removed "megasas" and WR8_MountFolder C:\Mount, the inner
            // command is WHERE /r "C:\Mount\Windows\Inf" "*megasas*". Each path it prints becomes
            // %X for both SetACL calls and the DEL.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing SYS Files Related
            folder_Removed = "Windows\\System32\\Drivers";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing DriverStore DAT Files Related
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing SXS Manifest Related
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The registry searches for the main image reach only HKLM\WR8_Software and
            // HKLM\WR8_System. Keys of the running system's own hives are never listed by them.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing Registry Keys Related
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture
                + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
            // This Start runs the megasas DriverDatabase search, the last command for the main
            // image. The wait that follows makes sure it has ended before boot_Wim is checked, so
            // the boot pass never overlaps it.
            Remove_Process.Start();

            // clean boot.wim
            Remove_Process.WaitForExit();

            // boot_Wim is compared as a string, so only the exact value "1" starts the boot pass.
            // "0", null, an empty string or any other text skips it and goes straight to Close.
            if (boot_Wim == "1")
            {
                // Cleaning up 3ware
                component_Removed = "3ware";

                // Removing Directory From DriverStore                   
                folder_Removed = "Windows\\System32";
                // The boot pass roots at Directory.GetCurrentDirectory() plus TEMP_Boot, read
                // again for every command line. A change of the process's current directory during
                // the method would move the root. With D:\Tool as the current directory, this root
                // is D:\Tool\TEMP_Boot\Windows\System32. That takes in DriverStore, Drivers and
                // every other folder below System32, a wider range than the main image's
                // FileRepository search.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"
                    + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Directory From SXS
                folder_Removed = "Windows\\winsxs";
                // As in the main image, only folders are listed here. Matching manifest files
                // directly inside winsxs\Manifests are left to the manifest step below.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"
                    + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing INF Files Related
                folder_Removed = "Windows\\Inf";
                // Like the main image, this pass waits between the directory removals and the
                // file deletions. The INF search therefore starts only after the RD commands
                // started just before it have ended.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing SYS Files Related
                folder_Removed = "Windows\\System32";
                // This search spans all of System32, so it covers the ground of the main image's
                // separate Drivers and DriverStore file steps. The boot pass therefore has five
                // file-system steps per family instead of six.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing SXS Manifest Related
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                // After the manifest search, a WaitForExit runs before the boot registry keys.
                // That wait covers this manifest command; the file steps started before
                // it were each waited for already.
                Remove_Process.Start();

                // next process

                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                // The boot registry steps search the WR8_Boot_Software and WR8_Boot_System hives,
                // which must already be loaded under HKLM. This key is written as
                // HKEY_LOCAL_MACHINE and the others as HKLM, and REG accepts both forms. Setup is
                // searched here before SideBySide\Winners, the reverse of the main image; the two
                // subtrees do not overlap, so the order has no effect.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // This waits for the DriverDatabase command just above. The MegaSR boot commands
                // start only after it ends, and the other 3ware registry commands have ended
                // before it.
                Remove_Process.WaitForExit();

                // Cleaning up MegaSR
                component_Removed = "megasr";

                // Removing Directory From DriverStore                   
                folder_Removed = "Windows\\System32";
                // Same sequence as for 3ware, with the same case-sensitive findstr match, so only
                // paths containing "megasr" in this casing qualify.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"
                    + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Directory From SXS
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"
                    + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing INF Files Related
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing SYS Files Related
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing SXS Manifest Related
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();

                // next process
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                // The wait after this Start ends the megasr boot commands. The megasas commands
                // below rebuild every argument string from scratch, so nothing of the megasr steps
                // carries over except the rest of StartInfo, which this method never changes.
                Remove_Process.Start();

                // next process
                Remove_Process.WaitForExit();

                // Cleaning up megasas
                component_Removed = "megasas";

                // Removing Directory From DriverStore                   
                folder_Removed = "Windows\\System32";
                // component_Removed is now "megasas" for the last five file-system steps and four
                // registry steps of the boot pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"
                    + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Directory From SXS
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"
                    + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing INF Files Related
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                // In the boot pass the Inf search root is TEMP_Boot\Windows\Inf under the current
                // directory, not under WR8_MountFolder.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing SYS Files Related
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing SXS Manifest Related
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "WHERE /r " + "\"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" + " "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
                Remove_Process.Start();

                // next process

                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Registry Keys Related
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F "
                    + "\"" + "*" + component_Removed + "*\"" + "') DO " + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & "
                    + "APPS\\" + WR8_Architecture + @"\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
                // This is the last command of the method. It too is awaited before Close.
                Remove_Process.Start();

                // next process
                Remove_Process.WaitForExit();

            }

            // Close releases the resources of the Process object. Every command has ended by
            // now, and StartInfo is not reused after this point.
            Remove_Process.Close();

        }
    }
}
