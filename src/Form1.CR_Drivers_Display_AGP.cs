/*
 * Removes AGP driver files, driver-store folders and registry keys from an image tree under
 * WR8_MountFolder, whose hives are loaded as WR8_Software and WR8_System. When boot_Wim is "1" it
 * does the same to a second tree under TEMP_Boot with its WR8_Boot hives. Each step puts a search
 * root in folder_Removed and a name fragment in component_Removed. From these it builds a cmd line
 * that finds matches, gives the built-in Administrators group ownership and full control through
 * SetACL, and deletes them. All steps share one Remove_Process, are waited for one after another,
 * and the process is closed once at the end.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win8Reducer
	{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads WR8_MountFolder, WR8_Architecture and
        /// boot_Wim, and overwrites the shared fields component_Removed and folder_Removed at every
        /// step, so after it returns they hold the values of the last step run. WR8_Architecture
        /// picks the SetACL copy: with "x64" the command runs APPS\x64\SetACL_x64.exe.
        /// </summary>
        void CR_Drivers_Display_AGP()
            {

            // 4. Drivers: AGP

            // 4.1. In components registry

            component_Removed = "agp.inf";

            // DIR /A:D /B /S prints every subdirectory under the root as a full path, one per
            // line. findstr /C then keeps lines containing the literal text agp.inf anywhere in
            // that path. No /I is given, so the match is case-sensitive. A folder whose name
            // starts with agp.inf and goes on with more characters matches, and so does every
            // folder nested inside it, since its path contains the same text.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

            // FOR /F with tokens=* and a space as delimiter runs the quoted inner command and
            // hands each whole output line to %X, with leading spaces trimmed, so paths containing
            // spaces stay intact. The caret before the pipe stops the outer cmd from splitting the
            // FOR statement there, so the pipe belongs to the inner command. The single % is the
            // form cmd takes outside a batch file. The DO commands are joined with &, which runs
            // each one even if the one before it failed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

            // Start() on a Process that has already been used starts a new process, and the object
            // then tracks only that newest one. Each step is waited for right after its Start, so
            // the steps in a group run one after another, and the WaitForExit at the end of the group
            // waits for the last one started.
            Remove_Process.Start();
            // ExitCode is never read. A step whose search found nothing, or whose delete failed,
            // looks the same here as one that worked, and the next step runs either way.
            Remove_Process.WaitForExit();

            // folder_Removed is read only while the Arguments string is being built, not when the
            // process runs. Each new root must therefore be assigned before its command is
            // concatenated, as it is here.
            folder_Removed = "Windows\\winsxs";

            // SetACL first makes S-1-5-32-544, the well-known SID of the built-in Administrators
            // group, the owner, and only then adds a full-control entry. The owner of an object
            // can always change its permissions, so this order lets the second call succeed where
            // the existing permissions would refuse it. -rec cont_obj applies both changes to
            // everything inside a matched folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

            Remove_Process.Start();
            // DIR /A:D lists directories only. Files under winsxs whose names contain agp.inf are
            // not touched by this pass; the Manifests pass below deletes them by name.
            Remove_Process.WaitForExit();

            // From here the search uses WHERE /r, which walks the folder and its subfolders for
            // files matching the pattern and prints their full paths. The pattern is *agp.inf*, so
            // the text can sit anywhere in a file name, and WHERE ignores case. For example
            // agp.inf matches, but uagp35.inf does not, because it contains agp35.inf rather than
            // agp.inf.
            folder_Removed = "Windows\\inf";

            // In the file form, SetACL gets -ot file on a single file and the delete is DEL /F /Q
            // /A. /F removes read-only files, /Q skips the prompt, and /A with no attribute
            // letters selects files whatever their hidden or system flags. When nothing matches,
            // WHERE writes its message to standard error, which FOR /F does not read, so the loop
            // body never runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE /r from DriverStore also descends into FileRepository. After the directory
            // pass above, this catches any file named with agp.inf still left anywhere below
            // DriverStore, including inside folders the findstr filter did not select.
            folder_Removed = "Windows\\System32\\DriverStore";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Because the earlier winsxs pass removes only directories, manifest files whose names
            // contain agp.inf are deleted here, one file at a time.
            folder_Removed = "Windows\\winsxs\\Manifests";

            // The SetACL path is relative, so cmd resolves APPS\ against its own working
            // directory. If that directory holds no APPS folder for the current architecture, only
            // the DEL at the end of each loop pass can run.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry paths under HKLM\WR8_Software resolve only while a hive is loaded under
            // that name. If the key is missing, REG QUERY reports an error on standard error and
            // the loop gets no lines. /S searches every subkey, /K applies the /F pattern to key
            // names only, and *agp.inf* matches anywhere in a name.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // In the registry form, SetACL gets -ot reg and the full key path that REG QUERY
            // prints, and grants ownership and full control in the same order as for files. REG
            // DELETE with /F then removes the key and all its subkeys without asking. Values whose
            // names contain agp.inf, inside keys whose names do not, are not matched.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The search starts at the root of DriverDatabase with /S, so a key at any depth below
            // it whose name contains agp.inf is deleted, whichever branch it sits in.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();

            // This wait ends the agp.inf group. The per-driver groups below reuse
            // component_Removed and folder_Removed, assigning both again before building each
            // command.
            Remove_Process.WaitForExit();


            // a. uagp35

            component_Removed = "uagp35";

            // Groups a to e each start with a file pass over System32\Drivers. With uagp35 the
            // pattern *uagp35* matches uagp35.sys and any other file at or below that folder whose
            // name contains the text, in any case.
            folder_Removed = "Windows\\System32\\Drivers";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Under the software hive's Setup key, every subkey whose name contains uagp35 is
            // taken over and deleted, at any depth, because /S is given.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only ControlSet001 of the loaded system hive is searched; keys under any other
            // control set are not matched by this step.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

            // A service key named exactly uagp35 matches, and so does any key below Services whose
            // name merely contains that text, such as a subkey at a deeper level.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();

            // Group a ends here after three steps: Drivers files, Setup keys and Services keys.
            Remove_Process.WaitForExit();


            // b. gagp30kx

            component_Removed = "gagp30kx";

            // Group b repeats group a's three steps with only component_Removed changed. Like
            // group a, it has no FileRepository, winsxs or DriverPackages step.
            folder_Removed = "Windows\\System32\\Drivers";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same Setup search as in group a, now matching key names that contain gagp30kx.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Services keys named with gagp30kx are removed from ControlSet001 only.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();


            // c. AGP440

            component_Removed = "AGP440";

            // Group c keeps the three steps of groups a and b. It adds file passes over
            // FileRepository and winsxs, and a key pass over DriverDatabase\DriverPackages.
            folder_Removed = "Windows\\System32\\Drivers";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Unlike the agp.inf group, FileRepository is searched here with WHERE, which returns
            // files only. Files named with AGP440 are deleted, but the folders that held them, and
            // any folder whose name contains AGP440, are left in place.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE /r from winsxs also reaches winsxs\Manifests, so this one pass covers manifest
            // files as well. No separate Manifests step is needed for this driver.
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same ControlSet001 Services search as in the earlier groups, matching AGP440.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The root here is DriverDatabase\DriverPackages, narrower than the whole
            // DriverDatabase searched for agp.inf. Keys whose names contain AGP440 elsewhere under
            // DriverDatabase are not matched.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase\DriverPackages";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();

            // Group c ends here after six steps; its last wait covers the DriverPackages deletion.
            Remove_Process.WaitForExit();


            // d. NV_AGP

            component_Removed = "NV_AGP";

            // Group d has group c's three file passes and its Setup and Services key passes, but
            // no DriverPackages step.
            folder_Removed = "Windows\\System32\\Drivers";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // As in group c, only files named with NV_AGP inside FileRepository are deleted; their
            // folders stay.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Keys under Setup whose names contain NV_AGP in any case are removed, since REG QUERY
            // /F without /C ignores case.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();


            // e. ULIAGPKX

            component_Removed = "ULIAGPKX";

            // Group e, ULIAGPKX, runs the same six steps as group c, in the same order: three file
            // passes, then Setup, Services and DriverPackages key passes.
            folder_Removed = "Windows\\System32\\Drivers";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DriverPackages is searched for ULIAGPKX just as for AGP440. These are the only two
            // per-driver groups in the install image with this step.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase\DriverPackages";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

            Remove_Process.Start();

            // Everything above runs on every call. The block below runs only when boot_Wim is
            // exactly the string 1; null, an empty string or any other text skips it and goes
            // straight to Close.
            Remove_Process.WaitForExit();


            // Boot

            if (boot_Wim == "1")
                {

                // 1. In components registry

                component_Removed = "agp.inf";

                // In this block every file path is rooted at the process's current directory plus
                // TEMP_Boot instead of WR8_MountFolder. For example, with a current directory of
                // D:\Work, this step searches
                // D:\Work\TEMP_Boot\Windows\System32\DriverStore\FileRepository.
                // GetCurrentDirectory is called again for each step, so a change of current
                // directory between steps would move the root.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // Same DIR and findstr directory pass as in the install image, with the same
                // case-sensitive test of agp.inf against the full path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";

                // As in the install image, only directories are removed here; boot manifest files
                // named with agp.inf are handled by the Manifests pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\inf";

                // Same WHERE search and DEL /A delete as in the install image, but rooted at
                // TEMP_Boot.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                // Catches files named with agp.inf still left anywhere below the boot DriverStore
                // after the directory pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();

                // As everywhere else in this method, the boot group waits here, so the file steps
                // have finished before its registry steps start.
                Remove_Process.WaitForExit();

                // Boot registry steps use the hives loaded as WR8_Boot_Software and
                // WR8_Boot_System. The install image's hives are not touched in this block, and
                // the boot ones are not touched above it.
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in the install image, the whole boot DriverDatabase is searched for key names
                // containing agp.inf.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // a. uagp35

                component_Removed = "uagp35";

                // In the boot image each group a to e has one file pass, over Drivers only,
                // followed by Setup, Services and DriverDatabase key passes. FileRepository and
                // winsxs are not searched per driver here.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Unlike the install image, where only AGP440 and ULIAGPKX got a DriverPackages
                // pass, every boot group searches the whole boot DriverDatabase for its driver
                // name.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // As in the install image, every step is waited for, and this wait covers the last one.
                Remove_Process.WaitForExit();


                // b. gagp30kx

                component_Removed = "gagp30kx";

                // Group b in the boot image uses the same four steps as boot group a, matching
                // gagp30kx.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Key names containing gagp30kx anywhere under the boot DriverDatabase are
                // removed, at any depth.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // c. AGP440

                component_Removed = "AGP440";

                // AGP440 in the boot image gets the four steps of the other boot groups: no
                // FileRepository or winsxs file pass, and DriverDatabase in place of
                // DriverPackages.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // d. NV_AGP

                component_Removed = "NV_AGP";

                // NV_AGP: files in the boot Drivers folder whose names contain the text in any
                // case, for example NV_AGP.SYS, are deleted.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // e. ULIAGPKX

                component_Removed = "ULIAGPKX";

                // ULIAGPKX is the last boot group; after it, component_Removed stays ULIAGPKX and
                // folder_Removed the boot DriverDatabase key.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // This is the last wait of the boot block, so every boot step has finished before
                // Close runs.
                Remove_Process.WaitForExit();

                }


            // Close runs on both paths of the boot_Wim check and releases what the object holds
            // for the last process started. An exception thrown by Start or WaitForExit leaves the
            // method before any later step and before this call.
            Remove_Process.Close();

            } // CR_Drivers_Display_AGP end
        }
    } // Win8Reducer end
