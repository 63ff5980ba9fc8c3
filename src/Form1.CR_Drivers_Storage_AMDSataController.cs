/*
 * Strips two driver names from an offline Windows image by running a fixed series of cmd command
 * lines, one at a time, through the shared Remove_Process. For each name the series goes from
 * folders (DIR piped to findstr, then RD) to single files (WHERE, then DEL) to registry keys (REG
 * QUERY, then REG DELETE). Each matched item is first handed to the Administrators group by SetACL
 * so that the delete is allowed. The fields component_Removed and folder_Removed carry the current
 * name and search root into each string, so each must be assigned before the Arguments line that
 * reads it. The boot-image half repeats the series against TEMP_Boot and the WR8_Boot_ hives.
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes every folder, file and registry key whose name contains "amdsata" or "amdxata"
        /// from the mounted install image. When boot_Wim is "1" it does the same in the boot image
        /// under TEMP_Boot. Each step sets Remove_Process.StartInfo.Arguments and then calls Start
        /// again. Start uses StartInfo as it is at that call, so the arguments must be set before
        /// each Start, and later changes never reach a process already running. WaitForExit
        /// follows each Start, so the commands of a group run one after another.
        /// </summary>
        private void CR_Drivers_Storage_AMDSataController()
        {
            //Remove irrelevant drivers
            //STORAGE - AMD SATA CONTROLLER
            component_Removed = "amdsata";

            // Searching FileRepository by folder removes each matching folder with everything
            // inside it, so the later DriverStore file sweep only meets matching files that lie
            // outside such folders.
            folder_Removed = (@"Windows\System32\DriverStore\FileRepository");
            // DIR /A:D /B /S prints the full path of every subfolder under the root, one per line.
            // findstr /C: keeps the lines that hold the name as a literal, case-sensitive
            // substring of the whole path. The ^ makes cmd pass the pipe into the quoted inner
            // command instead of applying it to FOR itself. With tokens=* each line, leading
            // spaces dropped, becomes %X. A single percent sign works because cmd /C parses a
            // command line, where a batch file would need %%X.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
            // For each path, SetACL first makes the group with the well-known SID S-1-5-32-544,
            // the built-in Administrators, owner of the item and everything under it (-rec
            // cont_obj). It then adds a full-control entry for that group. Ownership comes first
            // because an owner may always rewrite the permissions. Each & runs the next command
            // whether or not the one before it succeeded.
            Remove_Process.Start();
            // WaitForExit has no time limit and blocks the calling thread until cmd and its loop
            // end. The exit code is never read, so a failing command does not stop the sequence.
            Remove_Process.WaitForExit();

            // DIR /S descends the whole winsxs tree and findstr tests the full path, so a folder
            // lying under a matching folder is listed too. Once RD /S has removed the parent, the
            // later lines name folders that are already gone, and RD only reports that it cannot
            // find them.
            folder_Removed = (@"Windows\winsxs");
            // APPS\ is a relative path, resolved against the directory cmd starts in. With
            // WR8_Architecture set to, say, x64, the tool run is APPS\x64\SetACL_x64.exe, and the
            // same two SetACL calls are built into every command of this method.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This root and the next three switch from folder removal to the WHERE file search, so
            // only files whose own names hold the component name are taken.
            folder_Removed = (@"Windows\Inf");
            // WHERE /r lists full paths of matching files only, and its name match ignores case,
            // unlike the findstr passes. DEL /A takes matching files whatever their attributes,
            // and /F lets read-only matches be deleted.
            // When WHERE finds nothing it writes only to stderr, and the loop body never runs.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Drivers is searched for matching files at any depth. DEL removes only files, so a
            // matching subfolder here would be left in place.
            folder_Removed = (@"Windows\System32\Drivers");
            // Only the root in folder_Removed differs from the Inf command. The pattern *name*
            // matches the name anywhere in a file name: a root holding a.sys and xamdsatay.inf
            // yields only the second.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DriverStore is searched again, this time for files across all its subfolders. This
            // catches matching files outside the folders already removed from FileRepository at
            // the start of the pass.
            folder_Removed = (@"Windows\System32\DriverStore");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests lies inside winsxs, but its own path does not hold the name. The folder
            // pass therefore left its files alone, and this WHERE pass is what deletes the
            // manifest files whose names match.
            folder_Removed = (@"Windows\winsxs\Manifests");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here the roots are registry keys, so the image's hives must already be loaded
            // under HKLM as WR8_Software and WR8_System. If a key is missing, REG QUERY writes its
            // error to stderr, FOR /F reads only stdout, and nothing is deleted.
            folder_Removed = ("HKLM" + @"\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners");
            // REG QUERY /S walks all subkeys, /K tests key names only, and /F takes the wildcard
            // pattern, which matches regardless of case. Each result line is a full key path
            // beginning with HKEY_LOCAL_MACHINE. SetACL is called with -ot reg on that path, and
            // REG DELETE /F removes the key and its subkeys without a prompt.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same key-name search runs under CurrentVersion\Setup of the loaded software
            // hive. Matching keys at any depth below it are taken over and deleted.
            folder_Removed = ("HKLM" + @"\WR8_Software\Microsoft\Windows\CurrentVersion\Setup");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // ControlSet001\Services holds one key per service or driver, named after it. A key
            // whose name contains the component name is deleted here together with all its values
            // and subkeys.
            folder_Removed = ("HKLM" + @"\WR8_System\ControlSet001\Services");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DriverDatabase of the loaded system hive is the last registry root of the pass. Its
            // matching keys are deleted the same way as those under Services.
            folder_Removed = ("HKLM" + @"\WR8_System\DriverDatabase");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            // The DriverDatabase command started just above is awaited, like the nine earlier
            // commands of this pass, so none is still running when the amdxata pass starts.
            Remove_Process.WaitForExit();

            // Reassigning the field switches every later command to the second name. The ten
            // commands below repeat the first pass's roots in the same order; only
            // component_Removed differs.
            component_Removed = "amdxata";

            // folder_Removed is set again before every command, so no root carries over from the
            // DriverDatabase key used last.
            folder_Removed = (@"Windows\System32\DriverStore\FileRepository");
            // The same folder command as at the start of the method, now matching paths that
            // contain amdxata. findstr still compares case-sensitively.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The winsxs folder sweep for the second name; nested matches behave as in the first
            // pass.
            folder_Removed = (@"Windows\winsxs");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The file passes for the second name start here, with the same four roots as before.
            folder_Removed = (@"Windows\Inf");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = (@"Windows\System32\Drivers");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // As in the first pass, this DriverStore sweep catches matching files left outside the
            // FileRepository folders just removed.
            folder_Removed = (@"Windows\System32\DriverStore");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = (@"Windows\winsxs\Manifests");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The registry group for the second name reads the same loaded hives. A key whose name
            // holds both names was already deleted in the first pass, so here REG QUERY no longer
            // lists it.
            folder_Removed = ("HKLM" + @"\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = ("HKLM" + @"\WR8_Software\Microsoft\Windows\CurrentVersion\Setup");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Service keys holding amdxata in their names are removed here.
            folder_Removed = ("HKLM" + @"\WR8_System\ControlSet001\Services");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = ("HKLM" + @"\WR8_System\DriverDatabase");
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
            // Start runs the last command of the main image, the DriverDatabase search for
            // amdxata.
            Remove_Process.Start();
            // As before, the last command is waited on before the boot-image work begins.
            Remove_Process.WaitForExit();

            //WINDOWS BOOT.WIM
            if (boot_Wim == "1")
            {
                //Remove irrelevant drivers
                //STORAGE - AMD SATA CONTROLLER
                component_Removed = "amdsata";

                // In the boot image the folder search starts at the whole Windows\System32 instead
                // of FileRepository. A matching folder anywhere under System32, including the
                // DriverStore, is removed.
                folder_Removed = (@"Windows\System32");
                // The root is Directory.GetCurrentDirectory() plus TEMP_Boot, read anew each time
                // a string is built. The boot image must therefore sit in TEMP_Boot under the
                // process's current directory at that moment, while the main pass uses
                // WR8_MountFolder.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // winsxs is a sibling of System32, so it needs its own folder sweep in the boot
                // image as well.
                folder_Removed = (@"Windows\winsxs");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Inf file sweep for the boot image, with the same WHERE and DEL steps as in
                // the main pass.
                folder_Removed = (@"Windows\Inf");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // One file search from System32 also covers Drivers and DriverStore, which the
                // main pass searches one by one.
                folder_Removed = (@"Windows\System32");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests is searched separately because the folder sweeps above removed only
                // folders whose paths hold the name.
                folder_Removed = (@"Windows\winsxs\Manifests");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
                Remove_Process.Start();
                // The last file command is waited on here too. Then the registry group queries
                // WR8_Boot_Software and WR8_Boot_System, which must already be loaded under HKLM.
                Remove_Process.WaitForExit();

                // REG accepts both HKEY_LOCAL_MACHINE and HKLM as the root name, so this spelling
                // reaches the same loaded boot hive as the HKLM lines below.
                folder_Removed = ("HKEY_LOCAL_MACHINE" + @"\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Unlike the main pass, the boot group queries Setup before SideBySide\Winners.
                // Each command is built and awaited on its own.
                folder_Removed = ("HKLM" + @"\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Matching service keys in the boot image's system hive are deleted here.
                folder_Removed = ("HKLM" + @"\WR8_Boot_System\ControlSet001\Services");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverDatabase of the boot system hive is the last amdsata root.
                folder_Removed = ("HKLM" + @"\WR8_Boot_System\DriverDatabase");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                // Waits for the DriverDatabase query. Earlier amdsata registry commands have all
                // ended before the amdxata file pass that follows.
                Remove_Process.WaitForExit();

                // As in the main pass, the field is switched and the same nine commands, with the
                // same roots in the same order, run for the second name.
                component_Removed = "amdxata";

                // folder_Removed goes back to System32 for the amdxata folder sweep of the boot
                // image.
                folder_Removed = (@"Windows\System32");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = (@"Windows\winsxs");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = (@"Windows\Inf");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This System32 file sweep again covers Drivers and DriverStore for the second
                // name.
                folder_Removed = (@"Windows\System32");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = (@"Windows\winsxs\Manifests");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X"""))); //WHERE r searches for files inside subfolders automatically
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The amdxata registry group of the boot image begins, again spelling the root in
                // full for Setup only.
                folder_Removed = ("HKEY_LOCAL_MACHINE" + @"\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = ("HKLM" + @"\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Service keys containing amdxata in the boot system hive are removed here.
                folder_Removed = ("HKLM" + @"\WR8_Boot_System\ControlSet001\Services");
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = ("HKLM" + @"\WR8_Boot_System\DriverDatabase");
                // After this command both shared fields keep their last values, amdxata and the
                // DriverDatabase key, once the method returns.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + (@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F")));
                Remove_Process.Start();
                // This wait ends the boot pass. When boot_Wim is anything but "1", null included,
                // the whole block is skipped and the wait at the end of the main pass is the last
                // one before Close.
                Remove_Process.WaitForExit();
            }

            // Close releases the handle and resources of the last started process only. It does
            // not need to stop any command, as every one was waited for.
            Remove_Process.Close();
        }
    }
}
