/*
 * Deletes the disk defragmenter from an offline Windows image by running a fixed series of cmd
 * command lines through the shared Remove_Process object. Every step assigns component_Removed and
 * folder_Removed, builds StartInfo.Arguments from them together with WR8_MountFolder and
 * WR8_Architecture, and then calls Start and WaitForExit, so the steps run strictly one at a time
 * in source order. Only Arguments changes between steps; every other StartInfo setting stays as
 * Remove_Process already holds it. The steps cover component-store folders, manifest files and
 * Winners keys for three component names, then a scheduled-task folder, program files, a Start
 * menu shortcut, service and event-log keys, Classes keys and a Svchost value.
 */
namespace Win8Reducer
{
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the defragmenter and drive optimizer from the mounted image. Each target is
        /// handled the same way: take ownership for Administrators, grant them full control, then
        /// delete. The steps are joined with a single &amp;, so each one runs even if the one
        /// before it fails. The SetACL path is relative, so
        /// APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe must resolve from the process's working
        /// directory. For example, if WR8_Architecture is x64, the path is APPS\x64\SetACL_x64.exe.
        /// </summary>
        private void CR_Services_DriveOptimizer()
        {
            // component_Removed and folder_Removed are fields shared with the form's other removal
            // methods, not locals. Each step reads them only while its Arguments string is built,
            // so after this method returns they keep what the last step set: the text defragsvc
            // and the Svchost key path. Two removal methods running at the same time would
            // overwrite each other's values between assignment and Start.
            this.component_Removed = "windows-defrag";
            // The DIR target is WR8_MountFolder, one backslash added by the concatenation, and
            // this relative path. For a mount folder of D:\Mnt it becomes D:\Mnt\Windows\winsxs,
            // quoted so that spaces in the mount path stay inside one argument.
            this.folder_Removed = "Windows\\winsxs";
            // The ^ escapes the pipe so it runs inside the FOR's quoted command rather than
            // splitting the outer cmd line. FOR /F with "tokens=* delims= " hands each whole
            // output line to %X, so paths with spaces survive. No output means no iterations.
            // findstr /C: matches the text literally and is case-sensitive.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // The same Process object is started again for every step instead of a new one being
            // created. Start throws, for example a Win32Exception, when the process cannot be
            // launched; nothing here catches it, so such a failure ends the method with every
            // later step skipped. The bool that Start returns is not used.
            this.Remove_Process.Start();
            // WaitForExit takes no timeout, so the calling thread stays blocked until cmd has
            // finished the whole FOR loop. cmd waits for each console program in the loop body, so
            // every SetACL, RD and DEL of this pass has also ended when the call returns.
            this.Remove_Process.WaitForExit();
            // The folder pass above lists directories only, so the manifest files stored under
            // Manifests never reach it, and the path Windows\winsxs\Manifests does not contain
            // windows-defrag either. This separate WHERE pass, with the same component text, is
            // what reaches those files.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches the tree recursively and case-insensitively. It prints the full
            // path of each file whose name contains the component text.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // These paths exist only while the image's hives are loaded under HKLM as WR8_Software
            // and WR8_System. Otherwise REG QUERY finds nothing and the loop body never runs.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F matches the pattern against key names only, case-insensitively,
            // anywhere beneath the given key. Each matching line becomes a key path for SetACL and
            // REG DELETE.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // The Winners search depends on the loaded hive, while the two file passes before it
            // depend only on the mounted folder. When the hive is absent, this step removes
            // nothing, but the file passes have already acted.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The dots in this name are matched literally, both by findstr /C: and inside the
            // WHERE pattern.
            this.component_Removed = "windows-d..g-cmdline.resources";
            // This name does not contain windows-defrag, so none of the three earlier searches
            // reached its folders, manifests or keys. All three are run again for it with only
            // component_Removed changed.
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            // WaitForExit waits for the process started most recently through Remove_Process.
            // Processes started before it were already awaited, so none is still running.
            this.Remove_Process.WaitForExit();
            // The adminui fragment and the cmdline fragment before it differ only in their middle
            // text, and neither contains the other. Each one therefore needs its own folder,
            // manifest and Winners searches.
            this.component_Removed = "windows-d..g-adminui.resources";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // DIR /S lists every folder below Tasks\Microsoft\Windows at any depth, and findstr
            // tests the whole path, so a folder nested inside a matched one is listed too. FOR /F
            // has the complete list before its first pass. Because DIR prints a folder before the
            // folders inside it, the outer one is removed first, and the later lines for its
            // subfolders find nothing.
            this.component_Removed = "Defrag";
            this.folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows";
            // findstr is case-sensitive here, so only task folders whose full path contains
            // "Defrag" with that capitalization are removed.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // From here the targets are files, so WHERE takes the place of DIR. It compares the
            // pattern with file names only, not whole paths, and ignores case, so *defragsvc*
            // would also match a name such as DefragSvc.dll, or defragsvc.dll.mui in a language
            // subfolder.
            this.component_Removed = "defragsvc";
            this.folder_Removed = @"Windows\System32";
            // The wildcards on both sides also catch related files such as resource files in
            // language subfolders under System32.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // Each System32 search in this method starts WHERE at the top of the tree. Five such
            // walks run here: four in System32 and one in SysWOW64.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // defragproxy is not contained in any other fragment of this method, so its files are
            // reached only by this pass, which walks the whole System32 tree again from the top.
            this.component_Removed = "defragproxy";
            this.folder_Removed = @"Windows\System32";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // *Defrag.exe* treats the dot literally and ignores case. Besides defrag.exe, it would
            // also match a longer name that contains it, such as defrag.exe.mui.
            this.component_Removed = "Defrag.exe";
            this.folder_Removed = @"Windows\System32";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // component_Removed is not changed between this search and the SysWOW64 search that
            // follows, so dfrgui is the only text looked for in SysWOW64. defragsvc, defragproxy
            // and Defrag.exe are searched in System32 only.
            this.component_Removed = "dfrgui";
            this.folder_Removed = @"Windows\System32";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // A 32-bit image has no SysWOW64 folder. WHERE then prints nothing to stdout and the
            // loop does not run.
            this.folder_Removed = @"Windows\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The target path contains spaces. It sits inside one pair of quotes in the WHERE
            // call, and each printed path is quoted again as %X for SetACL and DEL, so the spaces
            // never split an argument.
            this.component_Removed = "dfrgui.lnk";
            this.folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Administrative Tools";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The next three steps name their keys outright, so there is no FOR loop. Each cmd run
            // performs exactly three commands: set the owner, add the entry, delete the key.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Svchost\defragsvc";
            // Deletes the Svchost\defragsvc subkey as a whole. The value of the same name in the
            // parent key is removed separately further down.
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Deleting the defragsvc key under Services takes its values and any subkeys with it.
            // The Svchost key and value of the same name live in WR8_Software and are handled by
            // their own steps.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\defragsvc";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // A key under EventLog\Application names an event source of the Application log.
            // Removing Microsoft-Windows-Defrag drops that registration from the loaded system
            // hive.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\Application\Microsoft-Windows-Defrag";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // DefragEngine is matched as part of key names anywhere under Classes, so a key such
            // as DefragEngine.1 would be found as well as one named exactly DefragEngine.
            this.component_Removed = "DefragEngine";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Each of these identifiers is matched as a substring of key names anywhere under
            // Classes. So every key whose name contains it is removed, at any depth.
            this.component_Removed = "d20a3293-3341-4ae8-9aaf-8e397cb63c34";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Classes holds the standard COM branches such as CLSID, Interface, TypeLib and AppID.
            // The /S walk reaches all of them, so a GUID registered in several branches loses its
            // key in each one.
            this.component_Removed = "ab7c873b-eb14-49a6-be60-a602f80e6d22";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Each of these steps walks the entire Classes tree again from the top. With the
            // DefragEngine step and the five GUID steps, that tree is read six times.
            this.component_Removed = "87CB4E0D-2E2F-4235-BC0A-7C62308011F6";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "c958543e-b3a0-46ee-8085-4f111910d401";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "0C401E84-3083-4764-B6B5-A0DE8FEDD40C";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // defragsvc is set again because component_Removed last held a GUID. Here it becomes
            // the value name after /V rather than a search pattern.
            this.component_Removed = "defragsvc";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Svchost";
            // SetACL is applied to the whole Svchost key and its subkeys, but /V deletes only the
            // defragsvc value in that key. The key itself and its other values stay.
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Close releases the resources of the last started process. Every process started
            // before it was waited for as well.
            this.Remove_Process.Close();
        }
    }
}
