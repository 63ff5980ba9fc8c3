/*
 * Removes a disc-burning component from the image mounted at WR8_MountFolder by running a long,
 * fixed series of command-shell jobs through the shared Remove_Process. Each job is built from the
 * fields component_Removed, folder_Removed, WR8_MountFolder and WR8_Architecture. For each of five
 * component names it clears matching folders under winsxs, then matching manifest files, then
 * matching keys under the SideBySide Winners key in HKLM\WR8_Software. After that it deletes
 * matching files in System32 and SysWOW64, one fixed IMAPI key, and keys under Classes that match
 * a list of name fragments. Each job finds its targets, takes ownership and full control of each
 * with SetACL, then deletes it, and the jobs run strictly one after another.
 */
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the disc-burning component from the mounted image in batches. Each cmd run is
        /// waited for before the next one starts. Every target goes through
        /// the same steps: SetACL makes the Administrators group (S-1-5-32-544) the owner, then
        /// grants that group full control, then the target is deleted. The owner change must come
        /// first, because the owner is who may rewrite a DACL, and the delete needs the rights
        /// granted by that DACL change. SetACL is found through the relative path
        /// APPS\&lt;arch&gt;\, so the working directory must contain that folder.
        /// </summary>
        private void CR_Accessories_Imapi()
        {

            // component_Removed and folder_Removed are class fields, not locals. Each step
            // overwrites them, and the command string reads them at the moment it is built, so
            // both must be set before their Arguments line. After the method returns they still
            // hold the last pass's values.
            component_Removed = "windows-imapi";
            // folder_Removed is relative here: it is appended to WR8_MountFolder with a backslash.
            // A mount folder of C:\Mount, for example, makes the search root
            // C:\Mount\Windows\winsxs. The registry passes instead put a full key path in this
            // same field.
            folder_Removed = "Windows\\winsxs";
            // FOR /F runs the quoted command and collects all of its standard output before
            // running the DO part once per non-blank line, with the whole line in %X. tokens=*
            // with a space delimiter drops leading spaces but keeps inner ones, so paths with
            // spaces survive. The pipe is written ^| so the outer shell hands it to the inner
            // command instead of splitting there. Because the list is fixed before any deletion,
            // subfolders of an already removed folder still come up, and their RD has nothing left
            // to remove.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start launches a new process from the current StartInfo, so the Arguments assigned
            // just above are the ones this run uses.
            Remove_Process.Start();
            // RD /S would otherwise ask for confirmation on every folder; /Q suppresses the prompt
            // so the run can finish unattended and this wait can return.
            Remove_Process.WaitForExit();

            // WHERE /r searches the folder and all its subfolders and prints the full path of each
            // file whose name fits the pattern. component_Removed is still set from the folder
            // pass, so the pattern here is *windows-imapi*. When nothing fits, WHERE reports on
            // standard error, which FOR /F does not read, so the loop body never runs.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // DEL /A with no attribute letter selects every matching manifest whatever its
            // attributes, archive set or not.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // DEL /F also deletes files marked read-only, which DEL without /F leaves in place.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // These passes search under HKLM\WR8_Software, so a hive must be present at that key
            // before this method runs, or the queries find nothing to delete.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S walks all subkeys, /K compares key names only, and /F with the
            // *fragment* pattern keeps names containing the fragment, ignoring case. -ot reg tells
            // SetACL the object is a registry key, and REG DELETE /F removes the key with
            // everything below it, without a prompt. Commands joined by & run whatever the result
            // of the one before, so a failed SetACL step still leads to the delete attempt.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The second component repeats the same three passes with a new name. folder_Removed
            // must be set back to winsxs here, because the previous pass left it holding a
            // registry key path.
            component_Removed = "windows-i..lesystemsupport-mof";
            folder_Removed = "Windows\\winsxs";
            // The architecture text is used twice in each SetACL path. With WR8_Architecture set
            // to x64, for example, the call becomes APPS\x64\SetACL_x64.exe, so the folder name
            // and the file suffix must match.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests lies inside winsxs, but the folder pass only removed folders whose paths
            // contain the name. Manifest files that carry the name in their own file names are
            // therefore reached only by this file search.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            // WaitForExit waits for the process started most recently through Remove_Process.
            // Every earlier run in the batch was waited for before the next one started, so no
            // two commands run at the same time, and each may rely on the ones before it in the
            // batch having finished.
            Remove_Process.WaitForExit();

            // Third component, same three passes. The folder pass lists every folder under winsxs
            // again, so each component costs a full scan of that tree even when nothing matches.
            component_Removed = "windows-i..emsupport.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Fourth component. The order of folders, then manifests, then registry is the same
            // for all five winsxs-based names.
            component_Removed = "windows-i..egacyshim.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Fifth and last winsxs-based name. After its registry pass, the method turns to
            // System32 and SysWOW64.
            component_Removed = "windows-i..2-filesystemsupport";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here the search text is the short fragment imapi, matched against file names
            // under System32 and its subfolders. The pattern *imapi* fits any file name that
            // contains the fragment anywhere. This pass deletes files only and removes no folder.
            component_Removed = "imapi";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same file pass for SysWOW64, keeping component_Removed from the step above. If the
            // image has no such folder, WHERE prints no paths and the loop body never runs.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // This key is handled directly, with no FOR loop and no search: SetACL and REG DELETE
            // both get the one fixed path. HKEY_LOCAL_MACHINE is the long spelling of the HKLM
            // root that both tools accept, so it names the same tree as the HKLM paths elsewhere.
            // REG DELETE /F removes the key together with all of its subkeys.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\IMAPI";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each Classes pass searches HKLM\WR8_Software\Classes recursively for key names
            // containing one fragment. Because wildcards surround it, a partial fragment like this
            // one matches even when other characters stand before or after it in the name. Every
            // fragment runs its own full query, so each pass scans the whole Classes tree.
            component_Removed = "11D3-9144-00104BA11C5E";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Because /K compares key names only, this finds keys whose names contain IMAPI.DLL. A
            // key that merely holds a value naming that file is not matched.
            component_Removed = "IMAPI.DLL";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "8A03567A-63CB-4BA8-BAF6-52119816D1EF";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The fragment must appear as written. IMAPI.MS does not match a name containing
            // IMAPI2.MS, since the 2 sits between IMAPI and the dot, so that form needs the
            // separate IMAPI2.Ms pass below.
            component_Removed = "IMAPI.MS";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            component_Removed = "5B0F-8F00-5D77AFBE261E";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The mixed case here still matches an all-capital key name, because REG QUERY /F
            // compares without regard to case unless /C is given.
            component_Removed = "IMAPI2.Ms";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The lowercase letters inside this fragment do not narrow the match, for the same
            // case rule.
            component_Removed = "D2FFD834-958B-426d-8470-2A13879C6A91";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The match is not limited to top-level keys. With /S, any key under Classes whose
            // name contains the fragment is listed and deleted, however deep it sits.
            component_Removed = "2204-11DD-966A-001AA01BBC58";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            component_Removed = "9D65-49CE-B335-40630D901227";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "975B-59BE-A960-9A2A262853A5";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Keys whose names contain IMAPI2FS.DLL would also fit the shorter IMAPI2FS. fragment
            // a few passes below. Whichever pass runs first deletes them, and the later search no
            // longer finds them.
            component_Removed = "IMAPI2FS.DLL";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "CEEE3B62-8F56-4056-869B-EF16917E3EFC";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // The trailing dot is part of the fragment, so a matching name must contain IMAPI2FS
            // followed by a dot. A key named just IMAPI2FS, with nothing after it, is not matched.
            component_Removed = "IMAPI2FS.";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "6CA38BE5-FBBB-4800-95A1-A438865EB0D4";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "199D0C19-11E1-40eb-8EC2-C8C822A07792";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "F7FB4B9B-6D96-4d7b-9115-201B144811EF";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            component_Removed = "D7644B2C-1537-4767-B62F-F1387B02DDFD";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "7CFF842C-7E97-4807-8304-910DD8F7C051";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // This is the last Classes pass. Like every pass before it, it is waited for before
            // the process object is closed.
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Close comes only after the final WaitForExit, so the last command has finished. It
            // frees the resources Remove_Process holds for that run.
            Remove_Process.Close();
        }

    }
}
