/*
 * Removes two network driver components, named by the texts wnetvsc.inf and dc21x4vm, from an
 * offline Windows image mounted at WR8_MountFolder. When boot_Wim is "1", it does the same to a
 * second image under TEMP_Boot in the current directory. Every step writes a shell command line
 * into the shared Remove_Process, starts it and waits for it, so the steps run one after another.
 * Each command lists matching folders, files or registry keys, then for each match makes the
 * Administrators group owner, grants it full control and deletes the match. The fields
 * component_Removed and folder_Removed carry the search text and search root into each command
 * string and keep their last values afterwards.
 */
using System.Windows.Forms;
using System.IO;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs one sequence per component for each image: folder and file removal in the image's
        /// file tree, then key removal in the loaded hives. No exit code or output is read, so a
        /// step that finds nothing or fails still lets every later step run.
        /// </summary>
        private void CR_Drivers_HyperVNetwork() //*****Create method to remove Hyper-V Network Adapter device
        {
            // component_Removed is matched as a plain substring of full paths by findstr, and
            // wrapped in asterisks for WHERE and REG QUERY. So any folder, file or key whose name
            // contains it is hit, not only an exact name. findstr compares case-sensitively here
            // because /I is not given.
            component_Removed = "wnetvsc.inf";
            // folder_Removed is written without a leading backslash because one is inserted when
            // it is joined to WR8_MountFolder; with WR8_MountFolder = C:\Mount this step searches
            // C:\Mount\Windows\winsxs.
            folder_Removed = @"Windows\winsxs";
            // FOR /F first runs the quoted inner command to completion, then takes each line of
            // its output as %X. tokens=* with a space delimiter keeps the whole line, spaces
            // inside a path included, and drops only leading spaces. ^| escapes the pipe so it
            // belongs to the inner command instead of ending the outer one. With C:\Mount the
            // inner command is DIR /A:D /B /S "C:\Mount\Windows\winsxs" | findstr
            // /C:"wnetvsc.inf", which lists the full path of every folder below winsxs whose path
            // contains that text.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Each Start reuses the same Process object with new Arguments, and is followed by a
            // WaitForExit, so each command ends before the next one is started.
            // WaitForExit only waits for the process most recently started by this object.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs";
            // WHERE /r searches recursively for files matching the pattern *name*, so loose files
            // left outside the deleted folders are also caught. DEL /A takes the files whatever
            // their attributes. /F forces read-only files and /Q suppresses the
            // confirmation prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +  @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Folders under FileRepository whose path contains the text are removed whole. DIR
            // lists a matching folder before its subfolders, and FOR /F holds the full list before
            // the first deletion. So the later lines for those subfolders point at paths already
            // gone, and their iterations delete nothing.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // Ownership is set before the ACE because the owner of an object can always rewrite
            // its permission list. Granting full control to S-1-5-32-544, the built-in
            // Administrators group, then works even when the existing list denies it, and the RD
            // or DEL that follows has the access it needs. -rec cont_obj carries both changes down
            // through the folder's subfolders and files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE /r returns files only, so every file below Inf whose name contains the text is
            // deleted, whatever its extension, while folders there are left in place.
            folder_Removed = @"Windows\Inf";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // This wait marks the end of the file-system batch for this component before the
            // registry batch starts. The commands started earlier in the batch were each
            // waited for already.
            Remove_Process.WaitForExit();
            // This file search covers all of DriverStore, FileRepository included. Folders removed
            // two steps earlier no longer show up, so it catches only matching files left
            // elsewhere in the tree or inside folders whose own paths did not contain the text.
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The registry steps do not use WR8_MountFolder, because folder_Removed is a full key
            // path under HKLM, so the image's hives must already be loaded at WR8_Software and
            // WR8_System. If nothing is loaded there, REG QUERY writes only an error to stderr,
            // which FOR /F does not read, so no iteration runs.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            // REG QUERY /S /K /F "*wnetvsc.inf*" searches key names only, through every level
            // below the root, and prints each match as a full key path. -ot reg points SetACL at
            // registry keys instead of files, and REG DELETE /F removes the key with its subkeys
            // and values without asking.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // ControlSet001 is addressed by name, so only keys in that control set of the loaded
            // System hive are searched.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            // APPS\<arch>\SetACL_<arch>.exe is a relative path resolved in the working directory
            // of the child process; with WR8_Architecture = x64 it runs APPS\x64\SetACL_x64.exe.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The three registry roots are searched independently, so their order among themselves
            // does not change which keys are matched.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            // %X uses a single percent sign, which works because the loop is given directly on a
            // /C command line; in a batch file it would need %%X.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";      
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here the same eight steps repeat for dc21x4vm. component_Removed must be
            // changed before the next argument string is built, because each string reads it at
            // the moment it is concatenated, not when the process runs.
            component_Removed = "dc21x4vm";
            folder_Removed = @"Windows\winsxs";
            // findstr matches the text anywhere in the full path, so a folder is removed even when
            // dc21x4vm sits in the middle of a longer name, such as x_dc21x4vm_y.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +  @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // RD /S /Q runs twice on each listed folder. The second call acts only on what the
            // first left, and when the first removed everything it finds no path and deletes
            // nothing.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\Inf";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The pattern becomes *dc21x4vm*, so REG QUERY /F matches any key name containing it,
            // upper or lower case, since /F ignores case unless /C is given.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";      
            Remove_Process.Start();
            Remove_Process.WaitForExit();
        
            // boot_Wim is compared as a string, so only the exact text "1" enables the boot image
            // pass; "0", an empty string or null skip it, and the method goes straight to Close.
            if (boot_Wim == "1")
            {
                // component_Removed is reset because it still holds dc21x4vm from the steps above;
                // without this line both boot passes would search for dc21x4vm.
                component_Removed = "wnetvsc.inf";
                // Boot image paths use Directory.GetCurrentDirectory() at the moment each string
                // is built, so the current directory must still be the folder holding TEMP_Boot;
                // with D:\Tool this step searches D:\Tool\TEMP_Boot\Windows\System32. System32 is
                // searched for folders here, not DriverStore\FileRepository as in the first image,
                // so matching folders anywhere below System32 are removed.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs";
                // For the boot image, winsxs gets a folder search here and a file search limited
                // to its Manifests subfolder further down.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                // This System32 file search runs after the System32 folder removal, so it finds
                // only matching files outside the removed folders, including files under
                // System32\DriverStore.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Manifests is a subfolder of winsxs, so files here may also be reached by the
                // directory removal for winsxs started just above. That command has already
                // finished, so WHERE does not list the files it removed, and DEL only sees files
                // that are still there.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed +  @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The boot image's hives are expected at WR8_Boot_Software and WR8_Boot_System.
                // This root is written with HKEY_LOCAL_MACHINE in full and the others with HKLM;
                // REG accepts both spellings of the root key, and REG QUERY prints the matches
                // with the full name either way.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SideBySide\Winners is searched only in the boot image; key names there that
                // contain the text are deleted along with all their subkeys.
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" ;
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";        
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The second boot pass repeats the same nine steps for dc21x4vm, with roots
                // identical to the first boot pass.
                component_Removed = "dc21x4vm";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed +  @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN (" + "'" + @"REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";        
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            // Close comes after the last WaitForExit on both paths through the if, so no child
            // command is still running when the Process object frees the handle of the last
            // started process.
            Remove_Process.Close();
        }
    }
}
