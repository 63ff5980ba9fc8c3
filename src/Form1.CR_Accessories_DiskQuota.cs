/*
 * Strips disk-quota folders, files and registry keys from a mounted Windows image by running a
 * sequence of cmd.exe command lines through the shared Remove_Process. Each step sets
 * component_Removed to a name or key fragment and folder_Removed to the place to search. It then
 * builds a FOR /F loop that lists the matches and, for each one, uses the bundled SetACL to make
 * the Administrators group (SID S-1-5-32-544) the owner, grants that group full control, and
 * deletes the item. Both fields carry over from one step to the next, so a step that changes only
 * folder_Removed reuses the previous name. WR8_MountFolder, WR8_Architecture and the
 * HKLM\WR8_Software and HKLM\WR8_System keys must be in place before the call.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes every disk quota trace from the mounted image through a series of cmd.exe runs
        /// on the shared Remove_Process. Start() launches a new process on each call, and the
        /// WaitForExit() right after it waits for that one. The runs therefore never overlap, and
        /// each one ends before the next one starts.
        /// </summary>
        void CR_Accessories_DiskQuota()
        {
            // DELETE Accessories-DiskQuota 1.
            component_Removed = "windows-shell-diskquotasupport";
            // The first four components each go through three steps in this order: component
            // folders under winsxs, manifest files under winsxs\Manifests, then keys under
            // SideBySide\Winners. Only the folder step uses DIR, because it has to list
            // directories rather than files.
            folder_Removed = "Windows\\winsxs";
            // DIR /A:D /B /S prints the full path of every directory below the winsxs folder, and
            // findstr /C: keeps the lines that contain the name. findstr has no /I here, so the
            // match is case-sensitive. The pipe is written as ^| so that it runs inside the FOR /F
            // command instead of splitting the outer command. With "tokens=* delims= ", each whole
            // line, minus leading spaces, becomes %X, so paths with spaces stay whole. A single %
            // works because cmd /C parses this as a command line, not a batch file. The &
            // separators run every part whatever the exit code, so RD still runs if SetACL fails.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start reads StartInfo at the moment it is called, so Arguments must be set first.
            // The relative APPS\ path to SetACL resolves against the process's working directory,
            // which comes from how Remove_Process is already configured.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only the folder changes here. component_Removed still holds the value set before the
            // winsxs folder step, so moving this block away from that assignment would search for
            // a different name.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r with the *name* pattern walks the folder recursively and prints full paths
            // of matching files. DEL /A with no attribute selects files whatever their attributes,
            // so matches without the archive attribute are deleted too.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry paths get no WR8_MountFolder prefix: they name keys under HKLM directly, so
            // the image's software data must already be reachable at HKLM\WR8_Software.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F "*name*" searches key names only, recursively, and prints the
            // full path of each matching key, which becomes %X. SetACL then runs with -ot reg
            // instead of -ot file, and REG DELETE /F removes the key without a prompt. If the root
            // key is missing, REG QUERY writes its error to stderr, which FOR /F does not read, so
            // the loop body never runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Second component; the same three winsxs steps follow with this name.
            component_Removed = "windows-dskquota";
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
            // This wait blocks on the Winners query just above. The runs started earlier were
            // already waited for, so none of them is still going.
            Remove_Process.WaitForExit();

            // Third component through the same three steps. The name goes into the findstr, WHERE
            // and REG QUERY patterns exactly as written.
            component_Removed = "windows-d..quota-adm.resources";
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

            // Fourth and last component for the winsxs steps. After its Winners step, the method
            // moves on to ordinary system folders and registry keys.
            component_Removed = "windows-dskquoui";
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
            // This wait blocks on the last dskquoui registry run; earlier runs were waited for.
            Remove_Process.WaitForExit();

            // WHERE /r with the *DiskQuota* pattern matches any file whose name contains
            // DiskQuota, whether it sits directly in PolicyDefinitions or in any subfolder below
            // it.
            component_Removed = "DiskQuota";
            folder_Removed = "Windows\\PolicyDefinitions";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same name is searched first in System32 and then in SysWOW64. The two commands
            // are identical except for folder_Removed.
            component_Removed = "dskquoui";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // component_Removed is still dskquoui from the System32 step. If the image has no
            // SysWOW64 folder, WHERE lists nothing on stdout and the step changes nothing.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The *dskquota* pattern does not match names that contain only dskquoui, so this pass
            // and the previous one touch different files. A file named dskquota.dll, for example,
            // matches here and not there.
            component_Removed = "dskquota";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Reuses dskquota from the System32 step just above.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here on, each step is a single registry search. The asterisks around
            // component_Removed let the fragment sit anywhere in a key name, so a key that wraps
            // this value in braces still matches.
            component_Removed = "1fb2a002-4c6c-4de7-85c2-cb8db9a4f728";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same root and same command as the previous step; only the fragment differs.
            component_Removed = "7988B573-EC89-11cf-9C00-00AA00A14F56";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "7988B571-EC89-11cf-9C00-00AA00A14F56";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "DiskQuota";
            // reg.exe accepts HKEY_LOCAL_MACHINE as well as the HKLM short form, so this root
            // works like the earlier ones. This search runs under the application event log keys
            // in ControlSet001 of WR8_System.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\Application";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /F without /C matches case-insensitively, so Microsoft.DiskQuota also
            // catches keys spelled in other cases, unlike the case-sensitive findstr used for
            // folders.
            component_Removed = "Microsoft.DiskQuota";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This fragment is searched in two places: the native GPExtensions key here, and the
            // Wow6432Node copy in the next step.
            component_Removed = "3610eda5-77ef-11d2-8dc5-00c04fa31a66";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Reuses component_Removed from the step above; only the root moves to the Wow6432Node
            // branch.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Last registry search. Once its WaitForExit returns, no run started by this method is
            // still active.
            component_Removed = "7988B57C-EC89-11cf-9C00-00AA00A14F56";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close releases the resources Remove_Process holds for the finished run. It is called
            // once, after the last wait, and not between steps, because every step reuses the same
            // object.
            Remove_Process.Close();
        }
    }
}
