/*
 * Removes PCMCIA and Brother printer driver folders, files and registry keys from a mounted
 * Windows image, and for PCMCIA also from an extracted boot image under TEMP_Boot. Each step
 * writes a cmd /C command line into Remove_Process.StartInfo.Arguments, then starts the process
 * and waits for it, so the steps run strictly one after another. Inside each command a FOR /F loop
 * reads match paths from DIR piped to findstr (folders), WHERE /r (files) or REG QUERY /F (keys).
 * For each match, SetACL gives ownership and full control to S-1-5-32-544, the well-known
 * BUILTIN\Administrators SID, before RD, DEL or REG DELETE runs. The shared fields
 * component_Removed and folder_Removed are read into the string only when Arguments is assigned,
 * so each must be set before the Arguments line that uses it.
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Create_Remove_Drivers_PCMCIA

        /// <summary>
        /// Runs twelve steps against the mounted image, then nine more against the boot image when
        /// boot_Wim is "1". No exit code is checked, so a step whose shell fails or finds nothing
        /// does not stop the steps after it. Each step sees the tree as the one before left it.
        /// </summary>
        private void CR_Drivers_Pcmcia()
        {
            // This text is narrower than the "pcmcia" used from the third step on. findstr without
            // /I compares case-sensitively, so a folder path spelled in a different case does not
            // match in the folder passes.
            this.component_Removed = "pcmcia.inf";
            this.folder_Removed = @"Windows\winsxs";
            // FOR /F runs the quoted DIR /A:D /B /S, which prints the full path of every folder
            // under the root. It keeps the lines where findstr finds the text anywhere in the
            // path. The ^ escapes the pipe so that the pipe belongs to this inner command and not
            // to the outer line. tokens=* with delims set to a space hands each whole line to %X,
            // so a path containing spaces stays one item. The variable takes a single percent sign
            // because the command runs through cmd /C and not from a batch file. RD runs twice per
            // path; when the first RD succeeds, the second finds no folder.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start does not block, so WaitForExit follows it. The next Start on the same Process
            // object launches another shell only after this one has ended.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // WHERE /r lists files recursively whose names contain the text. DEL /A with no
            // attribute selects files whatever their attributes, so no match is left in place.
            this.folder_Removed = @"Windows\winsxs"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            // WaitForExit waits for the shell started last. Earlier shells in this group were
            // awaited too.
            this.Remove_Process.WaitForExit();

            // Every later step in this method searches for this shorter text. It also matches
            // paths containing pcmcia.inf, but the first two steps have already removed those.
            this.component_Removed = @"pcmcia";
            // The FileRepository folders are removed first, and the file pass over DriverStore
            // follows. Because each shell is awaited, these steps do not overlap.
            this.folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // DIR /S lists a parent folder before its subfolders. findstr also keeps the
            // subfolders of a matched folder, because their full paths contain the text. After RD
            // /S removes the parent, the lines for those children point at nothing, so SetACL and
            // RD fail there without effect. The & operator runs each command whatever the one
            // before it returned.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This second winsxs folder pass uses the shorter text. Folders whose paths contain
            // "pcmcia" but not "pcmcia.inf" are removed here for the first time.
            this.folder_Removed = @"Windows\winsxs"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // WHERE takes the wildcard pattern "*pcmcia*", so the text must appear in the file
            // name itself, not only in the folder part of the path. When WHERE finds nothing it
            // prints no path lines, and the loop body never runs.
            this.folder_Removed = @"Windows\Inf"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The drivers folder gets a file pass only, so a file there is removed only when its
            // own name contains the text.
            this.folder_Removed = @"Windows\System32\Drivers"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This catches files under DriverStore whose names contain the text but whose folders
            // did not match the FileRepository folder pass.
            this.folder_Removed = @"Windows\System32\DriverStore"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This repeats the winsxs file pass with the shorter text. Files deleted by the
            // pcmcia.inf pass are no longer found, so only files matching "pcmcia" alone are
            // deleted now.
            this.folder_Removed = @"Windows\winsxs"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // /K limits the search to key names and /S makes it recursive. /F without /C matches
            // without regard to case, and the wildcards allow the text anywhere in the name. REG
            // QUERY prints full key paths, which FOR /F passes as %X to SetACL with -ot reg and
            // then to REG DELETE /F, which removes the key and its subkeys without a prompt. The
            // HKLM\WR8_ roots exist only when the image hives are loaded under those names;
            // otherwise the query fails and nothing is changed.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This searches the same way under the Setup key of the image's software hive.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // A service key whose name contains the text is deleted together with all its values
            // and subkeys.
            this.folder_Removed = @"HKLM\WR8_System\ControlSet001\Services"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This is the last mounted-image step; its shell is awaited before the boot image
            // branch is tested.
            this.folder_Removed = @"HKLM\WR8_System\DriverDatabase"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            // This waits for the DriverDatabase shell, the last one, before the boot image steps begin.
            this.Remove_Process.WaitForExit();

            // The test compares against the string "1", so null or any other value skips every
            // boot image step.
            if (this.boot_Wim == "1")
            {
                this.component_Removed = @"pcmcia";
                this.folder_Removed = @"Windows\System32";
                // Boot image paths are built from Directory.GetCurrentDirectory() at the moment
                // each line runs, so TEMP_Boot must lie under the process's current directory. The
                // APPS\ path is relative as well and resolves against the working directory of the
                // shell.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This winsxs folder pass uses "pcmcia" directly; the boot image gets no separate
                // pcmcia.inf pass first.
                this.folder_Removed = @"Windows\winsxs"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // WHERE /r searches Inf recursively for files whose names contain the text.
                this.folder_Removed = @"Windows\Inf"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Because System32 is searched recursively, this pass also covers Drivers and
                // DriverStore beneath it. The mounted-image pass handled those as separate roots.
                this.folder_Removed = @"Windows\System32"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Only the Manifests subfolder of winsxs gets a file pass here, whereas the
                // mounted-image pass searched all of winsxs.
                this.folder_Removed = @"Windows\winsxs\Manifests"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // REG accepts the long HKEY_LOCAL_MACHINE root as well as HKLM, so this key is
                // found the same way as its neighbours. It depends on the boot software hive being
                // loaded as WR8_Boot_Software.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The boot system hive is searched under WR8_Boot_System, so it must be loaded
                // under that name for these two steps to find anything.
                this.folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This is the final boot image step; after it is awaited, the method falls through
                // to Close.
                this.folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
            };

            // Close frees the Process object's resources. Every shell has been awaited, so none is
            // still running. Later use starts it again with the StartInfo that bGW_Removal_DoWork set.
            this.Remove_Process.Close();
        }

        #endregion

        #region Create_Remove_Drivers_Printer_Brother

        /// <summary>
        /// The same step pattern removes Brother printer drivers, but only from the mounted image;
        /// this method has no boot image branch. winsxs and two registry roots are searched with
        /// "_prnbrcl", and then DriverStore and Inf are searched with "prnbrcl". It uses six steps
        /// in total, each awaited before the next.
        /// </summary>
        private void CR_Drivers_Printer_Brother()
        {
            // The leading underscore narrows the match. A path containing "xprnbrcl" matches
            // "prnbrcl" but not "_prnbrcl".
            this.component_Removed = @"_prnbrcl";
            this.folder_Removed = @"Windows\winsxs"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This file pass deletes winsxs files whose names contain the text, including any that
            // sit inside folders the folder pass above did not match.
            this.folder_Removed = @"Windows\winsxs"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Only SideBySide\Winners and DriverDatabase are searched for this driver. The Setup
            // and Services keys that the PCMCIA method searches are not touched here.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"HKLM\WR8_System\DriverDatabase"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            // This waits for the DriverDatabase shell. The winsxs shells started above were
            // already awaited.
            this.Remove_Process.WaitForExit();

            // From this step on the text drops the underscore, so DriverStore and Inf matches need
            // only contain "prnbrcl".
            this.component_Removed = @"prnbrcl";
            this.folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // Folders under FileRepository whose full paths contain the text are taken over and
            // removed with RD /S.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Inf is searched recursively for file names containing the text, and each match is
            // deleted with DEL /F /Q /A.
            this.folder_Removed = @"Windows\Inf"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This recursive file pass repeats over the FileRepository subtree, which the folder
            // step above has already cleaned. Files already gone simply do not match.
            this.folder_Removed = @"Windows\System32\DriverStore"; this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Close runs only after the last DriverStore shell has been awaited, so no shell is
            // cut off while it runs.
            this.Remove_Process.Close();
        }

        #endregion
    }
}
