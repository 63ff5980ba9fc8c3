/*
 * Removes the msdt troubleshooting component and Disk Cleanup from a Windows image mounted at
 * WR8_MountFolder, along with registry keys that refer to them. Each step sets the shared fields
 * component_Removed (a name fragment) and folder_Removed (a folder under the mount or a registry
 * key). It then builds a command line from those fields into the shared Remove_Process and runs it
 * to completion before the next step reassigns the fields. Every command finds matching items,
 * takes ownership of each for the built-in Administrators SID with the SetACL executable under
 * APPS\WR8_Architecture, grants that SID full control, and then deletes the item. Both methods
 * close Remove_Process when they finish, and the fields keep the values of the last step.
 */
using System.Data.OleDb;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs in sequence over winsxs folders and manifests, SideBySide Winners keys, msdt files
        /// in System32 and SysWOW64, file-type and ProgID keys under Classes, an ElevationPolicy
        /// key and one fixed MSDE key. Each later step depends on the component_Removed and
        /// folder_Removed values left by the step before it.
        /// </summary>
        void CR_Accessories_DiagnosticsTroubleshootingWizard()
        {   component_Removed = "windows-msdt";
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every folder under the winsxs tree, one per
            // line. The ^ escapes the pipe so that it belongs to the quoted inner command rather
            // than to FOR itself. tokens=* with an empty delims hands each whole line, spaces
            // included, to %X. For example, with WR8_MountFolder set to C:\Mount, a line such as
            // C:\Mount\Windows\winsxs\...windows-msdt... becomes %X. It then receives setowner,
            // the full-control ACE and RD /S /Q in that order.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // The next step reassigns Arguments and starts this same Process object again.
            // WaitForExit keeps the steps from overlapping, so a delete finishes before the next
            // search runs.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Manifests are files, not folders, so WHERE /r lists matching files and DEL removes
            // them. /A with no attribute lets DEL take them whatever their attributes.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches the Manifests folder recursively for file names matching
            // *windows-msdt* and prints full paths. When nothing matches, WHERE prints nothing to
            // standard output, so the DO part never runs.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // This search runs on the registry, not under WR8_MountFolder, so the path is used as
            // given and is not joined to the mount folder.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F "*windows-msdt*" searches key names only, recursively, and prints
            // each match as a full key path. That path becomes %X for SetACL with -ot reg and for
            // REG DELETE /F, which removes the key together with its subkeys. -rec cont_obj
            // carries the owner change and the ACE down to every subkey, so nested keys can be
            // deleted as well.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // With the wildcards added, the pattern becomes *msdt.*. It matches names such as
            // msdt.exe, as well as any file in a subfolder whose name contains msdt followed by a
            // dot, because WHERE /r recurses.
            component_Removed = @"msdt.";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*" + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // component_Removed is still msdt. from the previous step, so the same files are
            // sought in SysWOW64. Moving this step ahead of the reassignment would change what it
            // matches.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Each of the following Classes steps searches the whole HKLM\WR8_Software\Classes
            // subtree for key names containing the fragment. Here, *.diagpkg* matches the .diagpkg
            // extension key and any other key whose name contains that text.
            component_Removed = @".diagpkg";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The ProgID search runs separately from the extension search. An extension key and
            // the class key it points to have different names, so one pattern does not find both.
            component_Removed = @"Diagnostic.Document";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The same extension-then-ProgID pairing is repeated for .diagcfg.
            component_Removed = @".diagcfg";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Because the pattern is a substring match, longer names that contain
            // Diagnostic.Config are deleted too.
            component_Removed = @"Diagnostic.Config";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The same pairing is repeated for .diagcab and, in the next step, Diagnostic.Cabinet.
            component_Removed = @".diagcab";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = @"Diagnostic.Cabinet";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The identifier is used only as a key-name fragment inside the ElevationPolicy
            // subtree, so same-named keys elsewhere are left alone.
            component_Removed = @"130c40f0-1bcb-4852-8b63-291cf90a600b";
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This step has no search. One fixed key is given ownership, the grant and deletion
            // directly, and REG DELETE without /V removes that key with all of its subkeys.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\MSDE\Support\Microsoft";
            Remove_Process.StartInfo.Arguments =
            "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Close runs only after the last WaitForExit has returned, so no step is cut short.
            Remove_Process.Close();
        }
        
        /// <summary>
        /// Mirrors the msdt removal for Disk Cleanup. It covers winsxs folders and manifests,
        /// Winners keys, cleanmgr files in System32 and SysWOW64, the Administrative Tools
        /// shortcut, MyComputer and CommandStore keys in both the native and Wow6432Node views, and
        /// one InboxApp value.
        /// </summary>
        void CR_Accessories_DiskCleanup()
        {   component_Removed = @"windows-cleanmgr";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The plain cleanmgr fragment gives the pattern *cleanmgr*, which is broader than the
            // component name above. Every file under System32, or later SysWOW64, whose name
            // contains cleanmgr anywhere is deleted.
            component_Removed = "cleanmgr";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*" + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // The quotes around the WHERE pattern and around %X keep the space in Disk Cleanup.lnk
            // from splitting the name or the resulting path.
            component_Removed = @"Disk Cleanup.lnk";
            folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Administrative Tools";
            // The search is rooted at the image's ProgramData Start Menu folder, so only shortcuts
            // under Administrative Tools and its subfolders can match.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same cleanuppath fragment is searched in both the native MyComputer key and, in
            // the next step, its Wow6432Node counterpart. Keys in one registry view are not
            // removed by deleting those in the other.
            component_Removed = "cleanuppath";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // component_Removed still holds cleanuppath here, so this step depends on running
            // directly after the previous one.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Any CommandStore shell key whose name contains Windows.CleanUp is removed, in both
            // the native view and, in the next step, the Wow6432Node view.
            component_Removed = "Windows.CleanUp";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell";
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here component_Removed names a registry value rather than a key fragment, and this
            // step runs no search.
            component_Removed = "F2F872BD2FAC6E88_Disk_Cleanup_lnk_amd64.lnk";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
            // SetACL still takes ownership of the whole InboxApp key recursively. However, REG
            // DELETE with /V removes only the named value, so the key and its other values remain.
            Remove_Process.StartInfo.Arguments =
            "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Closing here, like at the end of the msdt method, releases the process resources
            // after the final step has exited.
            Remove_Process.Close();
        }
    }
}
