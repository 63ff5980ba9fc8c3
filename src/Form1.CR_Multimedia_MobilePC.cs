/*
 * Strips a group of location and mobile-PC components out of a mounted Windows image by giving
 * Remove_Process one shell command at a time and waiting for each to exit before the next. Every
 * command is a FOR /F loop that lists matching component-store folders, manifest files,
 * system-folder files or registry keys. For each hit, the SetACL build under APPS for
 * WR8_Architecture makes the Administrators group (S-1-5-32-544) the owner and grants it full
 * control, and then the item is deleted. The fields component_Removed and folder_Removed carry the
 * match text and the search root into each command, so both must be set before that command string
 * is built.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shell Multimedia Core & MobilePC
        /// </summary>
        private void CR_Multimedia_MobilePC()
        {
            // LocationNotification!
            component_Removed = "windows-m..cationnotifications";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            // The built string goes to the shell after /C. The command starts with FOR rather than
            // a quote, so the shell keeps all the inner quotes as written. FOR /F runs the quoted
            // DIR command, collects its whole output first, and then runs the DO part once per
            // output line, with that line in %X. A single % is used because this runs as a command
            // line and not from a batch file.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            // Start launches a new process from the current StartInfo. Arguments was built into a
            // finished string above, so later changes to component_Removed and folder_Removed
            // don't affect this command. WaitForExit follows at once, so this shell ends before the
            // next Start.
            Remove_Process.Start();
            // The exit code is never read. A pass that matched nothing, or failed part-way, looks
            // the same here as one that deleted everything, and the method simply goes on to the
            // next pass.
            Remove_Process.WaitForExit();

            // The folder pass above uses /A:D and so lists only directories. The manifest files
            // for the same component need this separate file pass.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches Manifests and its subfolders and prints the full path of every
            // file whose name matches. The stars around component_Removed turn it into a substring
            // match. With no match, WHERE writes only to stderr, which FOR /F doesn't read, so the
            // loop body never runs. DEL /F also removes read-only files. /A with no attribute lets
            // the delete take files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            // With WR8_MountFolder set to C:\Mount, for example, the search root becomes
            // C:\Mount\Windows\winsxs\Manifests. Any file below it whose name contains
            // component_Removed anywhere is deleted, whatever its extension.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // This is a registry path, so the mount folder isn't prefixed. HKLM\WR8_Software must
            // already be loaded when this runs; if it isn't, REG QUERY fails, prints nothing to
            // stdout, and no key is touched. In these commands -ot reg points SetACL at registry
            // keys instead of files.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F "*name*" matches key names only, not value names or data, and
            // prints each matching key's full path for %X. REG DELETE /F removes a key with all
            // its subkeys and doesn't prompt. The key list is read before any deletion, so when a
            // parent and its child both match, the child is already gone by its turn. REG DELETE
            // then reports an error and the loop carries on.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // Unlike the file passes, the search root here gets no WR8_MountFolder prefix. If
            // component_Removed holds a name N, /F receives *N*, so every key under Winners whose
            // own name contains N is listed, at any depth.
            Remove_Process.Start();
            // Each component's three passes end with this wait on its Winners pass, so the next
            // component's folder pass never overlaps it.
            Remove_Process.WaitForExit();


            // LocationNotificationResources!
            component_Removed = "windows-m..fications.resources";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            // This repeats the folder, manifest and Winners passes for the resources component.
            // Only component_Removed differs.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            // In each DO part, the first SetACL call makes the Administrators group the owner of
            // %X, and -rec cont_obj carries that down to every folder and file below it. The
            // second call adds a full-control entry for the same group, again recursively. The &
            // joins run each step whatever the previous one returned, so a failed ownership change
            // still leads to the delete attempt.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only the search root changes between the three passes. component_Removed keeps the
            // resources name set above until the next component block assigns a new one.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // "tokens=* delims= " makes a space the only delimiter and passes the whole line,
            // minus any leading spaces, into %X. A path such as C:\Mount
            // Dir\Windows\winsxs\Manifests\a b.manifest therefore stays in one piece, and the
            // quotes around %X in the DO part keep it whole for SetACL and DEL.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            // For a single manifest file, -rec cont_obj has nothing below it to reach, so both
            // SetACL calls act on that file alone.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Every component uses the same Winners root, and each pass queries it again from the
            // top. Keys that an earlier component's pass already removed are simply absent from
            // the next list.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // FOR /F skips empty lines, so blank lines in REG QUERY's output never reach the DO
            // part. Only non-empty lines become %X.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // Here -ot reg makes SetACL treat %X as a registry key instead of a file. -rec
            // cont_obj reaches all of its subkeys, so the ownership and full-control entry cover
            // the whole subtree that REG DELETE /F then removes.
            Remove_Process.Start();

            // WaitForExit follows the process from the latest Start, here the Winners pass just
            // above. The commands started earlier in this batch were each waited for already, so
            // none is still working when this returns. Each wait ends a step: nothing below starts
            // until that last process exits.
            Remove_Process.WaitForExit();


            // LocationShellDeployment!
            component_Removed = "windows-m..ge-shell-deployment";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            // RD /S /Q deletes the folder tree without asking. It runs twice, joined by &. If the
            // first call leaves something behind, the second tries again. If the first removed
            // everything, the second finds no folder and only prints an error, which doesn't stop
            // the loop.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            // DIR /S /B prints a folder's line before the lines of the folders inside it, and FOR
            // /F holds the full list before anything is deleted. When a matching folder sits
            // inside another matching folder, its turn comes after its parent is gone, and SetACL
            // and RD just fail on it.
            Remove_Process.Start();
            // WaitForExit is called with no timeout and blocks the calling thread. If any shell
            // run hangs, the whole method stops here and never reaches its later passes.
            Remove_Process.WaitForExit();

            // WHERE and REG QUERY /F compare without regard to case. findstr without /I compares
            // case-sensitively. So a component name must match the case of the winsxs folder
            // names, but not the case of manifest file names or key names.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            // %X holds one full path from WHERE's output, so each DEL removes exactly one file. /Q
            // only keeps DEL from asking for confirmation.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // SetACL runs on each matching key before REG DELETE, so that REG DELETE /F finds
            // Administrators as owner, with full control over the key and its subkeys, even where
            // the key's existing permissions would refuse the delete.
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // LocationPackageNet!
            component_Removed = "windows-m..kage-net-deployment";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            // findstr tests the full path, so a folder whose own name lacks the component text
            // still matches when it lies below a matching folder. The caret before the pipe keeps
            // the outer shell from splitting the FOR command at it, so DIR and findstr run
            // together inside the command that FOR reads.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            // Start reuses the same Process object each time. The previous run has already exited
            // through WaitForExit, so only StartInfo.Arguments changes between runs.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // The pattern is built as "*" + component_Removed + "*". For the net-deployment name,
            // WHERE receives "*windows-m..kage-net-deployment*" and lists every file under
            // Manifests whose name contains that text.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // A key name that contains a space still reaches SetACL and REG DELETE in one piece,
            // because of tokens=* and the quotes around %X in the DO part.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // This closes the second batch. The platform-basic commands start only after the last
            // Winners pass above has exited.
            Remove_Process.WaitForExit();


            // LocationPlatformBasic!
            component_Removed = "windows-m..nt-basic-deployment";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            // With WR8_Architecture set to x64, for example, each DO part calls
            // APPS\x64\SetACL_x64.exe. That path is relative to the working directory
            // Remove_Process starts in, not to the mount folder.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            
            // LocationProvider!
            component_Removed = "windows-m..pc-locationprovider";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // This batch ends after the location-provider passes.
            Remove_Process.WaitForExit();


            // LocationProviderDeployment!
            component_Removed = "windows-m..provider-deployment";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            // The deployment, resources and provider blocks all follow the same three-pass shape.
            // Adding a component means copying all three passes with a new component_Removed and
            // keeping a WaitForExit right after each Start.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // LocationProvidersResources!
            component_Removed = "windows-m..providers.resources";

            // Try Remove!
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " RD /S /Q \"" + "%X" + "\" & RD /S /Q " + "\"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r also searches every folder below Manifests, so matching files in subfolders
            // are deleted along with those at the top level.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A \"" + "%X" + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // Every winsxs-side command has been started by this point. The system-folder file
            // passes begin only after the last one exits.
            Remove_Process.WaitForExit();

            // Win32 Side!
            // LocationNotification!
            component_Removed = "LocationNotifications";

            // Try Remove!
            folder_Removed = "Windows\\System32";
            // From here the match is on plain file names in the image's system folders instead of
            // winsxs shortened names. WHERE /r also descends into subfolders, so matching files in
            // per-language subfolders are deleted along with the top-level ones.
            Remove_Process.StartInfo.Arguments =
              "/C" + " FOR" + " /F " + "\"tokens=* delims= \" " + "%X IN" + " (" + "'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\"" + "'" + ")"
            + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A " + "\"%X\"";
            // WHERE lists only files, never folder names. A folder whose name contains
            // component_Removed therefore stays in place; only matching files go. With
            // WR8_MountFolder C:\Mount, the root here is C:\Mount\Windows\System32, and
            // *LocationNotifications* matches any file with that text anywhere in its name.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // This is the same file pass for SysWOW64. On an image without that folder, WHERE
            // finds nothing and no command runs.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
              "/C" + " FOR" + " /F " + "\"tokens=* delims= \" " + "%X IN" + " (" + "'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\"" + "'" + ")"
            + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A " + "\"%X\"";
            // The SysWOW64 search root is fixed and doesn't depend on WR8_Architecture. Only the
            // SetACL path in the DO part uses it.
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // LocationAPI!
            component_Removed = "LocationApi";

            // Try Remove!
            folder_Removed = "Windows\\System32";
            // LocationApi gets no folder or manifest pass. Only the two system folders are
            // searched for it here, and its keys under Classes are handled below.
            Remove_Process.StartInfo.Arguments =
              "/C" + " FOR" + " /F " + "\"tokens=* delims= \" " + "%X IN" + " (" + "'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\"" + "'" + ")"
            + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            // *LocationApi* also matches longer names, so any file whose name merely contains
            // LocationApi is deleted along with the main library.
            Remove_Process.StartInfo.Arguments =
              "/C" + " FOR" + " /F " + "\"tokens=* delims= \" " + "%X IN" + " (" + "'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\"" + "'" + ")"
            + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();

            // The LocationNotifications and LocationApi file passes end here.
            Remove_Process.WaitForExit();


            // LocationProvider!
            component_Removed = "LocationProvider";

            // Try Remove!
            folder_Removed = "Windows\\PolicyDefinitions";
            // /r reaches the language subfolders of PolicyDefinitions, so the per-language files
            // of a matching template go with the template itself.
            Remove_Process.StartInfo.Arguments =
              "/C" + " FOR" + " /F " + "\"tokens=* delims= \" " + "%X IN" + " (" + "'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*"  + component_Removed + "*\"" + "'" + ")"
            + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " DEL /F /Q /A " + "\"%X\"";
            // PolicyDefinitions is searched only for LocationProvider. No System32 or SysWOW64
            // file pass is run for that name.
            Remove_Process.Start();

            // The policy-template pass must exit before the registry cleanup below starts.
            Remove_Process.WaitForExit();


            // Registry!
            // LocationAPI
            component_Removed = "LocationApi";

            // Try Remove!
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // HKEY_LOCAL_MACHINE is the long form of the HKLM used above, and REG accepts both.
            // The search covers every key under Classes, so matches in any subtree below it are
            // removed.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // This starts the Classes searches. Each one walks every key under
            // HKEY_LOCAL_MACHINE\WR8_Software\Classes again from the top, and each deletion leaves
            // a smaller tree for the later scans.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // This runs the same LocationApi query and delete again.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // A key whose delete failed in the first LocationApi run is listed again here and gets
            // a second ownership change and delete. If the first run removed everything, REG QUERY
            // finds no match and the loop body never runs.
            Remove_Process.Start();
            // After the two LocationApi passes, component_Removed switches to GUID text. Each
            // following pass must set it before its Arguments string is built; otherwise it would
            // repeat the previous search.
            Remove_Process.WaitForExit();

            // From here component_Removed holds GUID strings instead of component names. The stars
            // make them substring matches, so key names that wrap a GUID in braces still match.
            // folder_Removed is reassigned each time to the same value before the command is
            // built.
            component_Removed = "8B7FBFE0-5CD7-494a-AF8C-283A65707506";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // For the first GUID, /F receives *8B7FBFE0-5CD7-494a-AF8C-283A65707506*. This matches
            // a key named {8B7FBFE0-5CD7-494a-AF8C-283A65707506} at any depth under Classes.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // REG DELETE /F on a matched GUID key removes it together with every subkey and value
            // beneath it, in one call.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "AB2ECE69-56D9-4F28-B525-DE1B0EE44237";
            // folder_Removed must stay the Classes root for all of these passes. A narrower branch
            // would leave matching keys elsewhere under Classes in place.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // A single REG QUERY /F takes only one pattern, so each GUID needs its own query and
            // its own shell run.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // This ends a batch of GUID deletions. The next group starts only after the last key
            // pass above exits.
            Remove_Process.WaitForExit();

            component_Removed = "193E7729-AB6B-4b12-8617-7596E1BB191C";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Only key names are compared, because of /K. A value whose data holds this GUID under
            // a key with a different name isn't found and stays.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "A65AF77E-969A-4a2e-8ACA-33BB7CBB1235";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // A match deep in a tree removes only that subtree. The ancestor keys above it keep
            // their other contents and stay.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "C8B7F7EE-75D0-4db9-B62D-7A0F369CA456";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "CAE02BBF-798B-4508-A207-35A7906DC73D";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // This wait ends the next group of GUID key passes the same way.
            Remove_Process.WaitForExit();

            component_Removed = "C0B19F70-4ADF-445d-87F2-CAD8FD711792";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // Process.Start runs again on the same object here, with new Arguments. This works
            // because WaitForExit ended the previous run.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "7FED806D-0EF8-4f07-80AC-36A0BEAE3134";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "9DCC3CC8-8609-4863-BAD4-03601F4C65E8";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "2A11F42C-3E81-4ad4-9CBE-45579D89671A";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // Another batch boundary; the earlier commands of this batch were each waited for
            // already.
            Remove_Process.WaitForExit();

            component_Removed = "7A7C3277-8F84-4636-95B2-EBB5507FF77E";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // These GUID strings mix upper- and lower-case hex digits. REG QUERY /F without /C
            // ignores case, so this spelling has no effect on what matches.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "4C596AEC-8544-4082-BA9F-EB0A7D8E65C6";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "3F0804CB-B114-447D-83DD-390174EBB082";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // If a key named by one GUID also holds a subkey named with another GUID in this list,
            // the earlier pass already removed that subkey with its parent. The later pass then
            // finds nothing there.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "BF773B93-C64F-4bee-BEB2-67C0B8DF66E0";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // Batch boundary before the last group of GUID keys.
            Remove_Process.WaitForExit();

            component_Removed = "8AE32723-389B-4A11-9957-5BDD48FC9617";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            // Each GUID pass costs a full recursive REG QUERY over Classes plus one shell start.
            // Adding a GUID adds a whole new scan instead of widening an existing one.
            Remove_Process.WaitForExit();

            component_Removed = "16FF1A34-9E30-42c3-B44D-E22513B5767A";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "16EE6CB7-AB3C-424B-849F-269BE551FCBC";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "C96039FF-72EC-4617-89BD-84D88BEDC722";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // The GUID key passes end here. The LocationDisp cleanup starts only after the last
            // one exits.
            Remove_Process.WaitForExit();


            // More things removal!
            // LocationDisp.dll!
            component_Removed = "LocationDisp.";

            // Try Remove!
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // The trailing dot makes the pattern *LocationDisp.*, so a dot must follow the name.
            // "LocationDisp.Foo" matches, while a key named just "LocationDisp" or "LocationDispX"
            // does not.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            // LocationDisp keys are removed only under Classes. No file pass for that library name
            // runs in the system folders.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is another GUID substring match under Classes. It is built the same way as the
            // GUID key passes above.
            component_Removed = "4486DF98-22A5-4F6B-BD5C-8CADCEC0A6DE";
            // Both fields are read only when the Arguments string on the next line is built. If
            // either were set after that line, this pass would run with the previous values.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // This GUID pass runs after the LocationDisp pass. A matching key that sat inside an
            // already removed LocationDisp. key is gone and isn't listed.
            Remove_Process.StartInfo.Arguments = "/C"
            + " FOR" + " /F \"tokens=* delims= \" " + "%X IN" + " (" + "'REG QUERY \"" + "" + folder_Removed + "\"" + " /S /K /F " + "\"*"  + component_Removed + "*\""
            + "'"
            + ")" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent " + "&"
            + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe" + " -on \"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "&"
            + " " + "REG DELETE" + " " + "\"%X\" /F";
            Remove_Process.Start();

            // This is the final wait. Close below only releases the component's resources; no
            // process from this batch is still running by then.
            Remove_Process.WaitForExit();
            
            // End of All Removal!
            Remove_Process.Close();
        }
    }
}
