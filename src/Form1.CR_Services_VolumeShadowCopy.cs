/*
 * Strips volume shadow copy files, manifests and registry keys out of an offline Windows image by
 * running a long, fixed sequence of command lines through one shared Process object. Each step
 * sets the component_Removed and folder_Removed fields and builds an Arguments string from them
 * plus WR8_MountFolder and WR8_Architecture. It then starts the process and waits for it to end.
 * Search steps list the matching folders, files or keys and, for each one, take ownership, grant
 * full control and delete it. Fixed steps apply the same three actions to one named path. No
 * result flows back into C#, so an empty search or a failed step never stops the sequence.
 */
namespace Win8Reducer
{
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Diagnostics;

    #region routines
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the volume shadow copy components from the image mounted at WR8_MountFolder. It
        /// deletes the matching component folders and manifests in winsxs, their SideBySide Winners
        /// keys, the Windows\Vss folder, named files in System32 and SysWOW64, the swprv and VSS
        /// service and event log keys, and keys under Classes named after the listed GUIDs. Each
        /// step is a separate command line started through the shared Remove_Process. That object
        /// must already be set to run the command interpreter from a working directory that holds
        /// the APPS folder, because the tool path below is relative. No exit code is read, so the
        /// method continues past any step that could not remove its target.
        /// </summary>
        private void CR_Services_VolumeShadowCopy()
        {
            // Both fields are instance members rather than locals, so after the method returns
            // they still hold the last GUID and the Classes path. The Arguments string copies
            // their text at the moment it is built. That is why each step assigns them before its
            // Arguments line, and why changing them after Start has no effect on a command that is
            // already running.
            component_Removed = "windows-vss";
            // Relative paths in this field are joined to WR8_MountFolder with a backslash inside
            // each command, so every file-system search stays below the mount folder. The joined
            // path sits between double quotes, which lets the mount folder contain spaces; a
            // double quote inside it would close the quoted path early and split the command.
            folder_Removed = @"Windows\winsxs";
            // Each argument string is a cmd /C command line, not a batch file, so the loop
            // variable is written %X with a single percent sign. Doubling it as in a batch file
            // would break the loop. "tokens=* delims= " hands each output line to %X whole, so a
            // path with spaces stays one value. The quotes around "%X" keep it one argument for
            // SetACL and RD. The pipe is escaped as ^| so that it belongs to the command inside
            // the parentheses and is not split off by the outer cmd. DIR /A:D /B /S lists only
            // directories, as bare full paths, at any depth under winsxs. findstr then keeps the
            // lines that contain the component text. Because /I is not given, findstr compares
            // case-sensitively, so the component text must match the case of the folder names.
            // With WR8_MountFolder set to C:\Mount, the search root is "C:\Mount\Windows\winsxs".
            // For an architecture value of x64, the tool runs as APPS\x64\SetACL_x64.exe.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // The owner and the granted ACE name the built-in Administrators group by its
            // well-known SID S-1-5-32-544 rather than by its name, so the commands do not depend
            // on how that group is named in the image's language. Ownership is set before the ACE
            // is added because the owner of an object can always rewrite its access list. The
            // full-control grant therefore succeeds even when the old list gave that group no
            // rights at all.
            Remove_Process.Start();
            // WaitForExit without a timeout blocks until cmd ends. Every command in the chain runs
            // with a quiet or forcing switch (RD /Q, DEL /Q, REG DELETE /F, SetACL -silent), so
            // none of them stops to ask for confirmation, which could otherwise leave this call
            // waiting indefinitely.
            Remove_Process.WaitForExit();
            // component_Removed keeps its value, so the file pass below uses the same text as the
            // folder pass. The Manifests folder itself is not taken by the folder pass above,
            // because findstr looks for the text in each full path and the path of Manifests does
            // not contain it; only the matching files inside it are deleted here.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches the Manifests folder recursively for file names containing the
            // component text and prints full paths. When nothing matches, WHERE writes only to its
            // error stream, which FOR /F does not read, so the loop body never runs. DEL /F /Q
            // /A takes the matching files whatever their attributes, so a matching file without
            // the archive attribute is deleted too.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            // Inside the loop body the commands are joined with a single &, so each one runs after
            // the previous one whatever its result: DEL is tried even when SetACL could not change
            // the file. Here -ot file addresses a single file, so the -rec cont_obj option finds
            // nothing below it to reach.
            Remove_Process.Start();
            // If WR8_Architecture names a folder that does not exist under APPS, cmd cannot find
            // the tool, both SetACL calls fail with a message, and only the deletion command runs
            // on each match, with whatever rights the file already grants.
            Remove_Process.WaitForExit();
            // REG QUERY prints each matching key as a full path that starts with
            // HKEY_LOCAL_MACHINE, even though the short HKLM root was given, and that printed line
            // is what reaches SetACL and REG DELETE as %X. The registry passes therefore use -ot
            // reg where the file passes use -ot file.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names only, at every depth below Winners, and
            // matches without regard to case. The path assumes a hive loaded at HKLM\WR8_Software;
            // if nothing is loaded there, the query lists no keys and the loop does nothing. REG
            // DELETE /F removes each listed key with its subkeys and does not prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            // FOR /F runs the query to completion and collects its whole output before the body
            // runs for the first line. When a key and one of its descendants both match, the
            // descendant is listed after its parent. The parent's REG DELETE removes the whole
            // subtree, so the later SetACL and REG DELETE calls for the descendant fail without
            // effect and the loop moves on to the next line.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The three passes over winsxs folders, Manifests files and Winners keys repeat for
            // each component name. The names, including their "..", are used as they stand inside
            // each search pattern.
            component_Removed = "windows-v..mprovider.resources";
            // folder_Removed is assigned again because the previous step left the Winners key path
            // in it. Each pass reads its root from this field, so without this line the DIR
            // command would be given a registry path joined to the mount folder and would list
            // nothing.
            folder_Removed = @"Windows\winsxs";
            // This command text is the same as the first folder pass, with only component_Removed
            // changed. The same holds for every later pass of each kind, so a change to one pass
            // has to be repeated in every copy to keep the passes matching.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // The loop body ends with RD run twice on the same path. When the first call removes
            // the folder, the second finds nothing and only prints an error; when the first call
            // leaves something behind, the second tries again on whatever remains.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The Manifests root is restored for the file pass of this component; keeping the
            // winsxs value from the folder pass just above would make WHERE search every folder in
            // winsxs instead of only Manifests.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE compares file names without regard to case, while findstr in the folder pass
            // compares case-sensitively. For the same component text, the file pass can therefore
            // match names that the folder pass skips.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            // In a WHERE pattern only * and ? act as wildcards, so the dots in this name are
            // matched as plain characters in the file names under Manifests.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each component's Winners pass runs after its folder and file passes. The three
            // passes read nothing from one another, so their order within a component decides only
            // what is deleted first, not what is deleted.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // With /K, REG QUERY matches key names only and never value names or value data, so a
            // value under some other key that mentions the component is left as it is.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            // WaitForExit waits for the process started last. Calling Start again on this
            // Process launches a new process and drops the handle to the previous one without
            // stopping it. Each command started since the previous wait was already waited for,
            // so none is still running here. The steps run one at a time, in the order they are
            // written.
            Remove_Process.WaitForExit();
            // Unlike the search steps, folder_Removed here holds the full path including the mount
            // folder. It is passed straight to SetACL and RD with no search in between, so it
            // needs no prefix.
            folder_Removed = WR8_MountFolder + @"\Windows\Vss";
            // The Vss folder is named directly, so no search runs. With WR8_MountFolder set to
            // C:\Mount the target is C:\Mount\Windows\Vss. The recursive SetACL calls reach every
            // file and subfolder below it before RD /S runs. If the folder is absent, SetACL and
            // both RD calls fail and the command ends with nothing removed.
            Remove_Process.StartInfo.Arguments = @"/C APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + folder_Removed + '"' + " & RD /S /Q " + '"' + folder_Removed + '"';
            Remove_Process.Start();
            // Only after this wait does the next winsxs search begin, so that search never runs
            // while the Vss folder is still being removed.
            Remove_Process.WaitForExit();
            // A new component name starts its own set of three passes. A folder, file or key
            // already removed by an earlier pass is no longer there to be listed, so names that
            // overlap cause no second deletion.
            component_Removed = @"windows-s..ropertiesprotection";
            // folder_Removed has to go back to a relative path here, because the Vss step above
            // left the full joined path in it and the search commands add WR8_MountFolder
            // themselves.
            folder_Removed = @"Windows\winsxs";
            // RD /S removes each match together with its whole subtree. A match listed below an
            // earlier match is therefore already gone when its turn comes, and its SetACL and RD
            // calls fail without effect.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // When findstr keeps no line, the loop body never runs and the process ends as soon as
            // the DIR walk is done, so a component already absent from the image costs only that
            // walk.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each component name is a fixed string searched as text and never built from other
            // values, so adding a component means copying its three passes with the new name in
            // this field.
            component_Removed = @"windows-s..rotection.resources";
            folder_Removed = @"Windows\winsxs";
            // DIR /S lists every folder under winsxs on each folder pass, so the full walk of
            // winsxs is repeated once per component, four times in this method.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            // After this wait the winsxs, Manifests and Winners work is done; the steps that
            // follow search the System32 and SysWOW64 trees for file names.
            Remove_Process.WaitForExit();
            // Here the pattern is the name followed by * with no leading *, so only file names
            // that start with the text match, in any subfolder. For "vssadmin" it takes
            // vssadmin.exe and also, for example, a vssadmin.exe.mui in a language folder, but not
            // a name such as myvssadmin.exe.
            component_Removed = "SystemPropertiesProtection.exe";
            // WHERE /r walks every folder below System32, so each search covers language
            // subfolders and any deeper folder as well. Each name is searched over the whole tree,
            // and again over SysWOW64, so these steps take time in proportion to the size of both
            // trees.
            folder_Removed = @"Windows\System32";
            // The name here already includes .exe, so the trailing * only adds files whose names
            // continue past it; the program itself still matches because * may also stand for no
            // characters at all.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same search is repeated under SysWOW64. On an image without that folder, WHERE
            // prints nothing to standard output, so the loop runs zero times.
            folder_Removed = @"Windows\SysWOW64";
            // Only the root changes between the two steps of each pair; component_Removed stays
            // the same, so every name is searched under System32 first and then under SysWOW64.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            // A match under SysWOW64 is found by the same prefix rule, so a 32-bit copy stored
            // there under the same name is removed as well.
            Remove_Process.WaitForExit();
            component_Removed = "vssadmin";
            // The root is switched back to System32 because the previous step left SysWOW64 in the
            // field; for each new name the System32 step always comes first.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // With no extension in the text, vssapi* matches any file whose name begins with
            // vssapi, for example vssapi.dll, whatever its extension is.
            component_Removed = "vssapi";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // As with the names before it, vsstrace is treated as a prefix, so the file pass takes
            // every file under either root whose name begins with it.
            component_Removed = "vsstrace";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // eventcls is a prefix as well, so a file such as eventcls.dll would match, while a
            // name that contains eventcls only further in would not.
            component_Removed = "eventcls";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The underscore in vss_ps is an ordinary character in a WHERE pattern, not a
            // wildcard, so it has to appear as written in a matching name.
            component_Removed = "vss_ps";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE matches file names without regard to case, so VSSVC* also finds lower-case
            // names.
            component_Removed = "VSSVC";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This step removes only files whose names begin with swprv. The registry entries for
            // a service of the same name are deleted by the fixed-key steps below, which do not
            // depend on whether any file was found here.
            component_Removed = "swprv";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            // After this wait every file deletion is finished; the remaining steps only change the
            // registry hives loaded from the image.
            Remove_Process.WaitForExit();
            // Service keys are addressed through ControlSet001 because an offline hive has no
            // CurrentControlSet link. Any other numbered control set in the image keeps its copy.
            // The path assumes a hive loaded at HKEY_LOCAL_MACHINE\WR8_System. These steps name a
            // fixed key instead of searching, so when the key is absent SetACL and REG DELETE
            // simply fail and nothing else changes.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\swprv";
            // Ownership and full control are applied recursively before REG DELETE /F, so that
            // every subkey under the service key can be removed along with it.
            Remove_Process.StartInfo.Arguments = @"/C APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
            // The three commands are joined with &, so REG DELETE runs even when SetACL fails, for
            // instance on a missing key; REG DELETE then fails too and the method carries on with
            // the next key.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The service's source key under EventLog\System sits outside the service key, so it
            // needs its own deletion.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\swprv";
            // Unlike the Classes steps, this key and the three around it are named exactly, so a
            // neighbouring key whose name only resembles them is left alone.
            Remove_Process.StartInfo.Arguments = @"/C APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The VSS steps follow the swprv steps with only the last part of the path changed, so
            // the service key and its event log source key are removed in consecutive steps.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\VSS";
            Remove_Process.StartInfo.Arguments = @"/C APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
            // These still run when the swprv steps failed, since each fixed key has its own
            // command and no step checks the result of another.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\VSS";
            Remove_Process.StartInfo.Arguments = @"/C APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
            Remove_Process.Start();
            // With this wait the changes to the system hive are finished; every later step works
            // under Classes in the software hive.
            Remove_Process.WaitForExit();
            // For each GUID below, every key under Classes whose name contains it is deleted, at
            // any depth, together with its subtree. REG QUERY /F matches without regard to case,
            // so the mixed letter case among these GUIDs does not affect matching. The GUIDs are
            // written without braces, and the * on each side lets the pattern match a key name
            // with or without braces around the GUID.
            component_Removed = "FAF53CC4-BD73-4E36-83F1-2B23F46E513E";
            // Here the root is written with the long name HKEY_LOCAL_MACHINE, while the Winners
            // steps used HKLM. REG accepts either form, and SetACL only ever receives the full
            // paths that REG QUERY prints.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            // Each GUID pass scans the entire Classes tree with /S, so the running time of this
            // section grows with the number of GUIDs multiplied by the size of that tree.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            // Every GUID search is followed by its own wait, so the passes run one after another
            // and each one sees the tree as the earlier passes left it.
            Remove_Process.WaitForExit();
            component_Removed = "3DE641EF-0556-4D4A-98D5-7DBD8AD5D70F";
            // folder_Removed is set to the same Classes path before every GUID, so each pass
            // stands on its own lines and can be removed, moved or copied without changing the
            // others.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Being recursive, the search reaches every branch below Classes, a Wow6432Node
            // subtree included if the hive has one, so a key named after the GUID is found
            // wherever it sits.
            component_Removed = "573bdf38-df23-427f-acb8-a67abd702698";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // A key is removed when its name contains the GUID anywhere, so a key whose name adds
            // other text around the GUID goes as well as one named by the GUID alone.
            component_Removed = "609E123E-2C5A-44D3-8F01-0B1D9A47D1FF";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            // Waits fall after every fourth GUID. Each one covers the last of the four; the earlier
            // searches over Classes were each waited for, so none runs alongside the next group.
            Remove_Process.WaitForExit();
            // If one key name holds two of the listed GUIDs, the first pass that matches it
            // deletes it and the later pass finds nothing; the order of the GUIDs decides only
            // which pass does that work.
            component_Removed = "5F894E5B-1E39-4778-8E23-9ABAD9F0E08C";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "E561901F-03A5-4AFE-86D0-72BAEECE7004";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "9593A157-44E9-4344-BBEB-44FBF9B06B10";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only keys whose own names hold the GUID are listed. A parent such as CLSID, whose
            // name does not, stays in place, so no whole branch is removed unless the key at its
            // top matches.
            component_Removed = "7F5BA925-CDB1-4d11-A71F-339EB7E709FD";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // To add a GUID, assign component_Removed, keep folder_Removed, and copy the
            // Arguments, Start and WaitForExit lines. Leaving out the wait would start the next
            // search while this one still runs, both driven through one Process object.
            component_Removed = "FA7DF749-66E7-4986-A27F-E2F04AE53772";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The GUID text contains no quote or brace, so it can sit inside the quoted REG
            // pattern unchanged; a double quote in it would break the command.
            component_Removed = "0F61EC39-FE82-45F2-A3F0-768B5D427102";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "949d7353-675f-4275-8969-f044c6277815";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "383f7e71-a4c5-401f-b27f-f826289f8458";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "214A0F28-B737-4026-B847-4F9E37D79529";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // A search that matches nothing still walks the whole tree; REG QUERY then prints no
            // key line and FOR /F runs no body.
            component_Removed = "01954E6B-9254-4E6E-808C-C9E05D007696";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "AE1C7110-2F60-11D3-8A39-00C04F72D8E3";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "507C37B4-CF5B-4E95-B0AF-14EB9767467E";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // When several keys match, each one gets its ownership change, its ACE and its
            // deletion in turn, in the order REG QUERY printed them, before the next key is
            // touched.
            component_Removed = "DA9F41D4-1A5D-41D0-A614-6DFD78DF5D05";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "d7ddd290-2a4d-4c4e-bf69-2b5b16c74fc2";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "ce8d4a71-423c-485d-8842-feb463f7f590";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // REG QUERY prints each key with the spelling stored in the hive, so %X carries that
            // exact spelling to SetACL and REG DELETE, whatever letter case the GUID has here.
            component_Removed = "7858A9F8-B1FA-41a6-964F-B9B36B8CD8D8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "77ED5996-2F63-11D3-8A39-00C04F72D8E3";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "BF5AEED7-92BA-4484-97BE-EF7DA4825680";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "F2C2787D-95AB-40D4-942D-298F5F757874";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "6050b110-ce87-4126-a114-50aefcfc95f8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "511fc40d-a899-4423-a1f5-d154e0af2387";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The stars of each pattern are added while the string is built, not stored in
            // component_Removed, so the field always holds the bare GUID.
            component_Removed = "6a36e2b7-7cf8-48b7-8d9f-d4f96fa413a8";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "56BE716B-2F76-4dfa-8702-67AE10044F0B";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "E579AB5F-1CC4-44b4-BED9-DE0991FF0623";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Apart from the GUID, the lines of every pass are identical, so a GUID can be dropped
            // from the list by deleting its two assignments together with its Arguments, Start and
            // WaitForExit lines.
            component_Removed = "0B5A2C52-3EB9-470a-96E2-6C6D4570E40F";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "95243A62-2F9B-4FDF-B437-40D965F6D17F";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "F2C2787D-95AB-40D4-942D-298F5F757874";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // All of these searches need the software hive to stay loaded under WR8_Software until
            // the last wait; this method neither loads nor unloads any hive itself.
            component_Removed = "4db9c793-c48d-449c-9754-46027ee45c94";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "65EE1DBA-8FF4-4a58-AC1C-3470EE2F376A";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "67fe2216-727a-40cb-94b2-c02211edb34a";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & APPS" + @"\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
            Remove_Process.Start();
            // The method returns only after this wait, so a caller that unloads the hives or
            // unmounts the image afterwards finds no command still working on them.
            Remove_Process.WaitForExit();
            // Close frees the Process object's resources. It neither waits for nor stops processes;
            // every process started earlier was already waited on.
            Remove_Process.Close();
        }

    }
    #endregion

}
