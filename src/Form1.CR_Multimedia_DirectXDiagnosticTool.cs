/*
 * Strips the DirectX Diagnostic Tool from the Windows image mounted under WR8_MountFolder by
 * running a fixed series of cmd commands through the shared Remove_Process. Each step sets
 * component_Removed and folder_Removed, builds a FOR /F loop from them, then starts and waits on
 * the process before the next step. The loop lists matching winsxs folders, manifest or system
 * files, or registry keys. For each match it makes the built-in Administrators SID the owner,
 * grants that SID full control, and deletes the match. The process is closed at the end.
 */
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Order matters: each Arguments string reads the fields at the moment it is built, so
        /// every assignment to component_Removed or folder_Removed must come before the string that
        /// uses it.
        /// </summary>
        private void CR_Multimedia_DirectXDiagnosticTool()
        {
            // The two dots are literal characters in the name, and findstr /C: below matches them
            // literally. They are not wildcards.
            component_Removed = "windows-d..x-directxdiagnostic";
            folder_Removed = "Windows\\winsxs";

            // DIR /A:D /B /S prints the full path of every directory under winsxs, and findstr
            // keeps only lines containing the component name. The caret escapes the pipe so it
            // runs inside the FOR's command instead of splitting the outer one. Tokens=* passes
            // each whole line as %X, and the & chain runs ownership, ACL and removal for that path
            // whether or not an earlier command failed.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start launches a new cmd, and the WaitForExit after it holds the method until that
            // cmd ends, so no two steps run at the same time.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifest files are matched by name, so this step uses WHERE on files rather than DIR
            // on directories.
            folder_Removed = "Windows\\winsxs\\Manifests";

            // WHERE /r searches recursively with the asterisks as wildcards. DEL /A with no
            // attribute selects files whatever their attributes.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The key path is not under WR8_MountFolder, so it refers to whatever is loaded at
            // HKLM\WR8_Software when this runs.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            // REG QUERY /S /K /F limits the search to key names under the given key, recursively,
            // using the wildcard pattern. -ot reg makes SetACL treat %X as a registry path.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The three winsxs, manifest and registry steps repeat with this second name.
            // folder_Removed must be reset below because the registry step left it pointing at a
            // key.
            component_Removed = "windows-d..iagnostic.resources";
            folder_Removed = "Windows\\winsxs";

            // Same directory search as the first step, now matching the resources component name.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same manifest file search, now for the resources component.
            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same SideBySide\Winners key search, now for the resources component.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            // WaitForExit blocks on the process started just above, as after every other Start.
            Remove_Process.WaitForExit();

            // With *dxdiag* as the WHERE pattern, any file whose name contains dxdiag is removed,
            // for example dxdiag.exe, in every subfolder of System32.
            component_Removed = "dxdiag";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same file search runs again in SysWOW64, keeping component_Removed from the step
            // before.
            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // HKEY_LOCAL_MACHINE is the long form of the HKLM prefix used earlier, and REG accepts
            // both. Any key under Classes whose name contains this string is deleted.
            component_Removed = "A65B8071-3BFE-4213-9A5B-491DA4461CA7";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matches key names under Classes that contain DxDiag.DxDiag.
            component_Removed = "DxDiag.DxDiag";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();
            // Close runs only after the last WaitForExit and frees the resources the Process
            // object holds for the cmd it last ran.
            Remove_Process.Close();
        }
    }
}
