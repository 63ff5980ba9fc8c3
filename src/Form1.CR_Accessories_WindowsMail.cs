/*
 * Strips mail-client pieces from an offline Windows image by rewriting the Arguments of one shared
 * Process component, Remove_Process, dozens of times and running each resulting
 * command-interpreter job to completion. Three command shapes recur throughout: DIR piped to
 * findstr to find and delete whole directories, WHERE to find and delete single files, and REG
 * QUERY to find and delete registry keys. Each shape first hands every found path to the SetACL
 * program twice, once for an owner change and once for a full-access grant, and only then deletes
 * it. The shared fields component_Removed and folder_Removed carry each step's search text and
 * root, and they keep the final step's values after the method returns.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the mail client from the mounted image in a fixed order: first the component
        /// store folders, manifests and side-by-side keys, then program files and policy files,
        /// then shortcuts and registry keys. Each step loads component_Removed and folder_Removed,
        /// builds a command line from them and starts it. Before this runs, WR8_MountFolder must
        /// point at the mounted image and WR8_Architecture must name an existing APPS subfolder.
        /// The hive searched under HKLM\WR8_Software must also be loaded. Every step removes only
        /// what its search finds. When a search finds nothing, the step does nothing and no error
        /// is raised.
        /// </summary>
        private void CR_Accessories_WindowsMail()
        {
            #region Windows-Mail
            // component_Removed and folder_Removed are read only when the Arguments string is
            // built. Changing them afterwards does not touch a command that has already been set
            // up. A step that sets only folder_Removed searches for the same name as the step
            // before it.
            this.component_Removed = "windows-mail";
            // File steps treat folder_Removed as relative to the mount folder and join them with a
            // backslash. For example, mount folder M and Windows\winsxs give M\Windows\winsxs. If
            // the mount folder path itself contains the searched name, findstr matches every
            // directory under the root, because it checks the whole listed path.
            this.folder_Removed = "Windows\\winsxs";
            // This one command line does the whole folder step. With mount folder M and
            // architecture A it expands to FOR /F "tokens=* delims= " %X IN ('DIR /A:D /B /S
            // "M\Windows\winsxs" ^| findstr /C:"windows-mail"') DO APPS\A\SetACL_A.exe -on "%X"
            // ... & RD /S /Q "%X". DIR /A:D /B /S prints the full path of every directory below
            // the root, one per line. findstr keeps the lines that contain the name as a
            // substring, and it compares case-sensitively. The ^ keeps the pipe inside the quoted
            // command, so it is not applied to the FOR statement itself. tokens=* hands each whole
            // line to %X, so paths with spaces stay in one piece. A single % is the command-line
            // form of the loop variable; in a batch file it would have to be %%X.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start is called again on the same component only after the earlier command has
            // ended. Each Start drops the handle to the previous process without waiting for it
            // or stopping it, so WaitForExit follows every Start. No two commands run at the same
            // time, and each step can rely on the earlier steps in the same group having
            // finished.
            this.Remove_Process.Start();
            // WaitForExit is called without a timeout, so the calling thread stays here until the
            // command interpreter has worked through its whole loop. If this method runs on the
            // form's UI thread, the form cannot repaint or react to input until every step below
            // is done. The method never reads ExitCode, so a failing command looks the same here
            // as one that succeeded, and the next step starts either way.
            this.Remove_Process.WaitForExit();

            // Manifests are single files, and the directory step above lists only directories
            // because of DIR /A:D, so they need a different command shape. component_Removed is
            // not reset, so this step still searches for windows-mail. Unlike findstr, WHERE
            // matches file names without regard to case, so this search can find files whose names
            // differ in case from the text that the case-sensitive directory search needs.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r walks every subfolder of the root and prints the full path of each file
            // whose name matches *name*. It lists files, not directories. When nothing matches,
            // WHERE writes only to the error stream. FOR /F then gets no lines, so the loop body
            // never runs. DEL /A takes matching files whatever their attributes. /F lets DEL
            // remove read-only files, and /Q suppresses the prompt.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // The /C at the front of the arguments makes the command interpreter run the single
            // FOR statement and then exit. That exit is what lets the WaitForExit below return. A
            // switch that kept the interpreter open after the command would leave the method
            // waiting on this line indefinitely.
            this.Remove_Process.Start();
            // If Start throws, for example because the program named in StartInfo cannot be found,
            // the exception leaves this method at that step. There is no try block anywhere in the
            // method, so none of the later steps run, and the image is left with only the earlier
            // removals done.
            this.Remove_Process.WaitForExit();

            // Registry steps use folder_Removed as a full key path and do not join it with the
            // mount folder. If no hive is loaded at HKLM\WR8_Software, REG QUERY only reports an
            // error and the loop body never runs for a real key.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F "*name*" searches key names only, recursively below the given
            // key, with * as a wildcard. REG's matching ignores case. Each matching key gets an
            // owner change and an access grant, then REG DELETE /F removes it and all of its
            // subkeys without a prompt. REG QUERY also prints a closing "End of search" summary
            // line, and FOR passes that line to the loop body as well. This happens even when
            // nothing matched. The commands run on that line find no such key and fail. Because
            // the parts are joined with &, the failure has no effect on the rest of the loop.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            // REG QUERY prints each found key as a full path that starts with the long root name
            // HKEY_LOCAL_MACHINE rather than HKLM, and FOR /F hands that whole line to %X. SetACL
            // with -ot reg and REG DELETE both receive the path in that form. The blank lines that
            // REG prints between entries are skipped by FOR /F, so they never reach the loop body.
            this.Remove_Process.Start();
            // A matching key can sit inside another matching key. For example, Winners\P and
            // Winners\P\Q both have windows-mail in their names. REG QUERY /S lists P before Q, so
            // REG DELETE removes P together with Q. When the loop reaches the line for Q, SetACL
            // and REG DELETE find no such key and fail, and the loop carries on with the next
            // line.
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Mail-Comm-Dll-Resources
            // The two dots are not wildcards to WHERE or to REG, so a matching file or key name
            // must contain the two dots at exactly that spot. This text does not contain
            // windows-mail, because it breaks off after windows-m. For that reason none of the
            // first group's three searches reached these items, and they need a group of their
            // own.
            this.component_Removed = "windows-m..-comm-dll.resources";
            // folder_Removed must be set back to the winsxs path here, because the previous step
            // left the Winners registry path in it. Without this line the DIR command would join
            // the mount folder with HKLM\WR8_Software\..., which is not a directory in the image.
            // DIR would then list nothing, and no directory would be removed for this name.
            this.folder_Removed = "Windows\\winsxs";
            // FOR /F runs the whole DIR-and-findstr pipeline and collects all of its output before
            // the loop body runs even once, so the list is fixed before any RD starts. If
            // directory D under winsxs has the name in it, then D and every folder inside it, such
            // as D\sub, are listed, because each full path contains the text. RD removes D with
            // sub inside it, and the commands on the later line for D\sub find nothing to act on.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // The SetACL path is relative, so the command interpreter resolves it against the
            // process's working directory. If no APPS folder is found there, both SetACL calls
            // fail on every item. Because the parts are joined with &, RD still runs, but it can
            // be refused on folders whose access list denies the current user.
            this.Remove_Process.Start();
            // WR8_Architecture is used twice in each program path, once as the folder name and
            // once as the suffix of the file name. A value A therefore needs APPS\A\SetACL_A.exe
            // to exist. A mismatch between the folder name and the file-name suffix makes every
            // SetACL call in the method fail.
            this.Remove_Process.WaitForExit();

            // Manifests lies inside winsxs, so the directory step just above already walked it.
            // That step only lists directories, though, and removes a directory only if its path
            // contains the name. The manifest files stored directly in this folder are therefore
            // left for the WHERE step below.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // Each line of WHERE output names one file. The first SetACL call makes the SID given
            // in -ownr the file's owner, and the second adds a full-access entry for that SID. DEL
            // then removes the file. DEL /F clears the read-only attribute but does not override
            // an access list, so a file on which both SetACL calls failed can stay in place.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // With -ot reg and -rec cont_obj, SetACL applies the owner change and the access grant
            // to the matched key and to every subkey below it. REG DELETE then removes the whole
            // subtree. The recursive ACL changes therefore reach every key that the delete will
            // touch, not only the one whose name matched.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            // WaitForExit waits for the process from the most recent Start. It marks the end
            // of a group of commands: anything started after this line sees the results
            // of that last command. The commands launched before it in the group were waited for
            // already, so none is still working.
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Mail-Core-Dll-Resources
            // This text differs from the comm name only in its middle word, so neither text
            // contains the other, and each needs its own three searches. As with the comm name,
            // the two dots must appear literally in any WHERE file name or registry key name that
            // matches.
            this.component_Removed = "windows-m..-core-dll.resources";
            // This is reset again from the registry path left behind by the last step of the group
            // above.
            this.folder_Removed = "Windows\\winsxs";
            // The owner change comes before the access grant because the owner of an object can
            // always rewrite its access list. In the reverse order, the grant could be refused on
            // items where the current user has no right to change permissions. The following
            // ownership change would then leave the item still without the full-access entry.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE compares its *name* pattern with the file name alone, not with the folders
            // above it. This differs from the directory step, where findstr checks the whole
            // listed path. A manifest file only matches here if the text is in its own name.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // As with the other shapes, FOR /F collects REG QUERY's complete output before the
            // first deletion. Removing keys inside the loop therefore cannot disturb the
            // enumeration that produced the list. Keys deleted early only cause later lines that
            // pointed into them to fail.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Mail-Comm-dll
            // Every name containing windows-mail-comm-dll also contains windows-mail. The first
            // group's three searches therefore already matched these folders, manifest files and
            // Winners keys. This group acts only on items that survived those earlier steps. When
            // nothing survived, all three of its commands find nothing and do nothing.
            this.component_Removed = "windows-mail-comm-dll";
            this.folder_Removed = "Windows\\winsxs";
            // findstr is case-sensitive in both groups, and the longer text here begins with the
            // same windows-mail. A folder that the first group missed because of case is missed
            // here for the same reason. For folders, this step can reach only ones whose earlier
            // removal failed.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG ignores case, and the first group searched *windows-mail*. That search covered
            // every Winners key whose name contains this longer text, so this step finds only keys
            // that the first pass could not delete.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Mail-Comm-Dll-Resources
            // This group searches for the same name as the comm-dll.resources group above, with
            // the same three shapes and roots. Anything that group removed is already gone. This
            // pass therefore acts only on folders, files or keys that were still present after it,
            // and it otherwise runs through without effect.
            this.component_Removed = "windows-m..-comm-dll.resources";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Inetres
            // windows-inetres does not contain windows-mail or any of the shortened names above.
            // None of the earlier groups reached its folders, manifests or Winners keys, so this
            // group is the first search for it.
            this.component_Removed = "windows-inetres";
            this.folder_Removed = "Windows\\winsxs";
            // findstr receives the text through /C:, which keeps it as one search string. A name
            // with spaces passed this way would be searched as a whole rather than split into
            // separate words. The names used with the directory shape in this method contain no
            // spaces.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // The asterisks on both sides let WHERE match manifest names with further text before
            // or after windows-inetres. The full text must still appear unbroken in the file name.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Stationery
            // findstr compares case-sensitively, so only directory paths containing "Stationery"
            // with this exact case match.
            this.component_Removed = "Stationery";
            // Here the directory shape removes a whole Stationery folder with all of its files.
            // The WHERE steps elsewhere remove files and leave their folders behind. Every folder
            // below a matching Stationery folder also matches, because its path contains the text.
            // Those lines fail without effect once RD has already removed their parent.
            this.folder_Removed = @"Program Files\Common Files\microsoft shared";
            // With -ot file and -rec cont_obj, SetACL walks the folder and everything inside it.
            // RD /S then meets files and subfolders that already carry the new owner and the
            // full-access entry, rather than only a changed top-level folder.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // An image without this folder gives DIR nothing to list. The step then does nothing.
            this.folder_Removed = @"Program Files (x86)\Common Files\Microsoft Shared";
            // The file system ignores case, so Microsoft Shared and microsoft shared name the same
            // folder, and either spelling works as the root. Only the findstr text is
            // case-sensitive. Because findstr checks the whole listed line, the root's spelling
            // would matter only if it contained Stationery.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region msoert2
            // The same name is searched under System32 and then SysWOW64, so that copies in both
            // folders are removed.
            this.component_Removed = "msoert2";
            // /r makes WHERE walk the entire System32 tree with all of its subfolders, so this
            // step reads far more of the image than its single file name suggests. *msoert2*
            // matches that text anywhere in a file name, with any extension and regardless of
            // case.
            this.folder_Removed = "Windows\\System32";
            // msoert2 is not contained in msoeacct or ACCTRES. The searches for those names in the
            // next groups do not reach these files, so each name has its own pair of System32 and
            // SysWOW64 steps.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // An image without SysWOW64 gives WHERE no root to search. The loop body then never
            // runs.
            this.folder_Removed = "Windows\\SysWOW64";
            // This runs the same WHERE command with only the root changed. Each line gives SetACL
            // and DEL one full path, so a found file is never confused with a file of the same
            // name under System32.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region msoeacct
            // msoeacct contains msoe, but the broader msoe search further down covers only the
            // Windows Mail program folders. This name is therefore searched separately in System32
            // and SysWOW64 here.
            this.component_Removed = "msoeacct";
            this.folder_Removed = "Windows\\System32";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region ACCTRES
            // WHERE ignores case, so the upper-case ACCTRES text also matches acctres in any
            // casing and with any extension. The match applies first under System32 and then under
            // SysWOW64.
            this.component_Removed = "ACCTRES";
            this.folder_Removed = "Windows\\System32";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region msoe
            // *msoe* matches every file with msoe anywhere in its name in this folder tree, so
            // names that only start with msoe match too.
            this.component_Removed = "msoe";
            // Under this root, *msoe* also catches any file whose name contains msoeacct or
            // msoert2, since both begin with msoe. Such files are removed here, even though those
            // two names are otherwise searched only in the system folders.
            this.folder_Removed = @"Program Files\Windows Mail";
            // DEL removes only the files. The Windows Mail folder and its subfolders stay in place
            // even when every file in them is gone, because no step in this method removes that
            // folder itself.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Like the step above, this one does nothing if the image has no Program Files (x86)
            // folder.
            this.folder_Removed = @"Program Files (x86)\Windows Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region INETRES
            // /r descends into every subfolder, so files with this name in nested folders of
            // PolicyDefinitions are removed too.
            this.component_Removed = "INETRES";
            // PolicyDefinitions holds policy files both at its top level and in its subfolders. /r
            // reaches both, so every file there whose name contains INETRES, in any casing, is
            // removed.
            this.folder_Removed = "Windows\\PolicyDefinitions";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The recursive search covers the whole System32 tree, so matching files in any of its
            // subfolders are deleted.
            this.folder_Removed = "Windows\\System32";
            // INETRES is matched as part of longer file names too. Any System32 file whose name
            // merely contains that text, with any extension, is deleted along with an exact match.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Inetcomm
            // Lower-case inetcomm still matches upper-case or mixed-case file names, because WHERE
            // ignores case. The pattern has asterisks on both sides, so text before or after the
            // name and any extension also match.
            this.component_Removed = "inetcomm";
            this.folder_Removed = "Windows\\System32";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = "Windows\\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region WinMail
            // Every file in the Windows Mail tree whose name contains WinMail is removed, whatever
            // its extension.
            this.component_Removed = "WinMail";
            this.folder_Removed = @"Program Files\Windows Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Both msoe and WinMail are searched in this folder. A file whose name contains both
            // texts is found by the msoe group, which runs first, so it is already gone by the
            // time this step runs.
            this.folder_Removed = @"Program Files (x86)\Windows Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region DirectDB
            // The search starts at Common Files\System and covers all of its subfolders.
            this.component_Removed = "DirectDB";
            // DirectDB matches that text anywhere in a file name below Common Files\System, in any
            // casing. The files found are removed, but the folders that held them remain.
            this.folder_Removed = @"Program Files\Common Files\System";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"Program Files (x86)\Common Files\System";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region oeimport
            // oeimport is searched only in the two Windows Mail program folders, not in System32
            // or SysWOW64. A file containing this text anywhere else in the image is left
            // untouched.
            this.component_Removed = "oeimport";
            this.folder_Removed = @"Program Files\Windows Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"Program Files (x86)\Windows Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows_Mail_Policy_Definitions
            // Every policy file with WindowsMail in its name is deleted, including copies in
            // subfolders.
            this.component_Removed = "WindowsMail";
            // WindowsMail without a hyphen is different text from the Windows-Mail and Windows
            // Mail used elsewhere. WHERE does not treat a hyphen or a space as optional, so each
            // spelling matches only names written that way and has to be searched on its own.
            this.folder_Removed = @"Windows\PolicyDefinitions";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Mail_WinSxS
            // The earlier winsxs steps removed whole directories whose path matched. This one
            // removes files, anywhere under winsxs, whose own name contains the text, even inside
            // folders that did not match.
            this.component_Removed = "Windows-Mail";
            // Unlike the earlier winsxs groups, this WHERE call looks at every file in the whole
            // component store, which is the largest tree searched in this method. WHERE ignores
            // case, so files whose names contain windows-mail in lower case also match this
            // mixed-case text.
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The name contains a space. The wildcards and the name sit inside one pair of quotes,
            // so WHERE receives them as a single pattern.
            this.component_Removed = "Mail Recipient.MAPIMail";
            // Only the SendTo folder of the Default profile is searched. SendTo folders in the
            // other profiles under Users lie outside this root and are left as they are.
            this.folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\SendTo";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // component_Removed still holds the value from the step above, so the same shortcut
            // name is searched under ServiceProfiles.
            this.folder_Removed = "Windows\\ServiceProfiles";
            // WHERE /r walks every profile folder under ServiceProfiles, so a matching shortcut in
            // any of them is found. The files are removed, and the folders they were in remain.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows Mail
            // The pattern contains a space, so it stays inside the quotes. Each matching key goes
            // with all its subkeys.
            this.component_Removed = "Windows Mail";
            // Clients\Mail is the root, and /S makes REG look in every key below it as well. A key
            // whose name contains Windows Mail in any casing matches, and the asterisks allow
            // other text before or after those words.
            this.folder_Removed = @"HKLM\WR8_Software\Clients\Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This searches the whole Microsoft subtree recursively. Any key in it whose name
            // contains "Windows Mail" is deleted, not only the ones under Clients.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft";
            // folder_Removed changes here but component_Removed does not, so the same Windows Mail
            // text is searched again. Keys under Clients\Mail lie outside this root and were
            // handled by the step above.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This name includes the braces, so only key names that contain the braced form match.
            this.component_Removed = "{44BBA840-CC51-11CF-AAFA-00AA00B6015C}";
            // Installed Components is searched recursively, so a matching key nested more than one
            // level below it is found too. Each matched key is removed together with all the
            // values and subkeys it holds.
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Active Setup\Installed Components";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // /E asks REG for exact name matches. The wildcards stay in the pattern, and the name
            // contains spaces, so it stays inside the quotes.
            this.component_Removed = "Internet Account Manager";
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft";
            // The /E switch sits inside the single quotes, after the quoted pattern. It therefore
            // reaches REG as part of the query and is not read as part of the FOR statement.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*"" /E') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "WAB";
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft";
            // Without asterisks and with /E, REG returns only keys whose name is exactly WAB. A
            // longer name that merely contains WAB is not returned, and none of those keys are
            // deleted here.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + this.component_Removed + @""" /E') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The GUID is given without braces, and the search wraps it in wildcards. Every key
            // under Classes whose name contains it matches, for example
            // {8D4B04E1-1331-11d0-81B8-00C04FD85AB4}, in whatever subtree it appears. Each match
            // is deleted together with its subkeys.
            this.component_Removed = "8D4B04E1-1331-11d0-81B8-00C04FD85AB4";
            // Most of the remaining steps share this shape: a bare GUID text, the Classes root,
            // and *text* with /S and /K. Each step reads the whole Classes tree again from the
            // top, so this part's run time grows with the number of GUID steps. Only key names are
            // compared, so values or data elsewhere that still name a removed key are left as they
            // are.
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // folder_Removed is set to the same Classes path in every GUID step, even when it
            // already holds that path. Each step therefore stands on its own, and it can be moved
            // or removed without changing the root used by the step after it.
            this.component_Removed = "1438E821-B6D2-11D0-8D86-00C04FD6202B";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // REG ignores case, so the upper-case hex letters in this text also match the same
            // GUID written in lower case in a key name. The same holds for the lower-case and
            // mixed-case GUID texts further down.
            this.component_Removed = "39981129-C287-11D0-8D8C-00C04FD6202B";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "101A8FB9-F1B9-11d1-9A56-00C04FA309D4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "BE09F473-7FEB-11d2-9962-00C04FA309D4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This text and the one in the next step differ in a single character, so neither
            // contains the other. Each finds only keys that hold its own exact text, and each
            // needs its own step.
            this.component_Removed = "6F74FDC5-E366-11d1-9A4E-00C04FA309D4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "6F74FDC6-E366-11d1-9A4E-00C04FA309D4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // -silent tells SetACL to print nothing for each call. The only output a step's loop
            // produces then comes from the delete commands and from REG or WHERE themselves.
            this.component_Removed = "CAE80521-F685-11d1-AF32-00C04FA31B90";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "626BAFE6-E5D6-11D1-B1DD-006097D503D9";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "39AE2AEA-D4D5-4DA0-AE47-C020E1BE4BE5";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The trailing dot limits the match to names that continue after "WindowsMail.". A key
            // named WindowsMail.X matches, but a key named exactly WindowsMail does not.
            this.component_Removed = "WindowsMail.";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The asterisks let the GUID match whether a key name holds it in braces or alone, and
            // also when other text follows it. Braced CLSID-style names and suffixed names are
            // caught alike, at any depth under Classes.
            this.component_Removed = "233A9694-667E-11d1-9DFB-006097D50408";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "A08AF898-C2A3-11d1-BE23-00C04FA31009";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "8F0C5675-AEEF-11d0-84F0-00C04FD43F8F";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "2BD40F38-DE45-429D-9D04-24F7C24C78FD";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // E70C92A9 here, and E70C92AA and E70C92AC further down, start alike but differ in the
            // last character of the first group. Each of the three texts therefore matches only
            // its own GUID, and the three need separate steps.
            this.component_Removed = "E70C92A9-4BFD-11d1-8A95-00C04FB951F3";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "44da8435-b187-4dd6-8f32-9341eb7e4c3c";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "A1235F60-7019-45f8-A667-A0412E831B46";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "2C50087D-D9A9-4FCD-9CF9-58F50440CAEA";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "5642F741-46B7-4A22-B496-F064E4C5F302";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "DECAED7F-2DA8-4074-B62A-DB6D8C82C385";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "E202D31E-A9AC-4A36-B531-59A5A64C6DDA";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "5CF8E3FE-674A-4e8c-8F10-2E6FC10B2F22";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "B8C80C9B-A548-4CC6-91ED-AE75E2A4D965";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "E70C92AA-4BFD-11D1-8A95-00C04FB951F3";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "E70C92AC-4BFD-11D1-8A95-00C04FB951F3";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This searches only under PropertyHandlers and asks for exact name matches with /E.
            // Keys for this extension elsewhere in the hive are not touched here.
            this.component_Removed = ".eml";
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\PropertySystem\PropertyHandlers";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*"" /E') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Like the .eml step, this one is limited to PropertyHandlers and uses /E. The leading
            // dot is part of the searched text, so a key named nws without the dot is not
            // returned.
            this.component_Removed = ".nws";
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\PropertySystem\PropertyHandlers";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*"" /E') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This is only part of a GUID, so any key under Classes whose name contains this
            // fragment matches, whatever its first group is. All of them are deleted.
            this.component_Removed = "11d0-8252-00C04FD85AB4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "5A580C11-E5EB-11d1-A86E-0000F8084F96";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "1372A97E-2034-41ee-A6C1-1B68FAFA75A1";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "7A0CC021-2939-4379-AA82-12AECC3538F6";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "BB847B8A-054A-11d2-A894-0000F8084F96";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Apart from nested matches, the steps under Classes can be reordered among themselves
            // without changing what ends up removed. If one key matches two texts, whichever step
            // runs first deletes it, and the later step finds nothing for that key.
            this.component_Removed = "EA678830-235D-11d2-A8B6-0000F8084F96";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "05300401-BCBC-11d0-85E3-00C04FD85AB4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Any key under Classes whose name contains mhtml anywhere matches and is deleted with
            // its subkeys.
            this.component_Removed = "mhtml";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "64577982-86D7-11d1-BDFC-00C04FA31009";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This repeats the earlier WindowsMail. search under Classes. Keys that the earlier
            // step removed are gone, so this pass only finds keys that survived it, and it
            // otherwise does nothing.
            this.component_Removed = "WindowsMail.";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "8895B1C6-B41F-4C1C-A562-0D564250836F";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The GUID is written in lower case here. REG's case-insensitive comparison still
            // matches key names that hold it in upper case.
            this.component_Removed = "f8b8412b-dea3-4130-b36c-5e8be73106ac";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "BFD468D2-D0A0-4bdc-878C-E69C2F5B435D";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "b9815375-5d7f-4ce2-9245-c9d4da436930";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "92dbad9f-5025-49b0-9078-2d78f935e341";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This text and the one searched a few steps further down differ only in the last
            // character of the first group, EAD9 against EAD8. Neither contains the other, so each
            // step removes only keys with its own GUID.
            this.component_Removed = "1C82EAD9-508E-11D1-8DCF-00C04FB951F9";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "B0D17FC2-7BC4-11d1-BDFA-00C04FA31009";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "5FA29220-36A1-40f9-89C6-F4B384B7642E";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "6A98B73E-8C4D-11D1-BDFF-00C04FA31009";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "1C82EAD8-508E-11D1-8DCF-00C04FB951F9";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This is only part of a GUID. Every key under Classes whose name contains it matches,
            // whatever comes before it.
            this.component_Removed = "A1DF-11CE-8098-00AA0047BE5D";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "4A16043F-676D-11d2-994E-00C04FA309D4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "0A522732-A626-11D0-8D60-00C04FD6202B";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "A1006DE3-2173-11d2-9A7C-00C04FA309D4";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.component_Removed = "E8167EE2-AB45-4BAA-BD03-12590436D789";
            this.folder_Removed = @"HKLM\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            #endregion

            #region Windows-Ie-Hotmailapi
            // Like the earlier component store groups, this removes the component's folders, its
            // manifest files and its Winners keys. The next three steps do the same for the
            // resources name.
            this.component_Removed = "windows-ie-hotmailapi";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Manifest files for this component are found by name under Manifests alone. Its
            // winsxs folders were handled by the directory step just above, and a manifest file is
            // not inside those folders.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This resources name is shortened in the middle, so it does not contain
            // windows-ie-hotmailapi. The three searches just above therefore did not reach these
            // items. Its two dots must appear literally in any WHERE file name or REG key name
            // that matches.
            this.component_Removed = "windows-i..otmailapi.resources";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The resources name gets the same manifest search as the component name. Any manifest
            // file whose name holds the exact shortened text, in any casing, is removed.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The same file name is searched in both Internet Explorer folders. On an image where
            // one of them is missing, that step does nothing.
            this.component_Removed = "hmmapi";
            this.folder_Removed = @"Program Files\Internet Explorer";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // On an image that has Program Files (x86), hmmapi files there are searched separately
            // from those in the main Internet Explorer folder. Each root's files are found and
            // deleted by its own step.
            this.folder_Removed = @"Program Files (x86)\Internet Explorer";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This searches the whole Microsoft subtree. REG treats the dot as an ordinary
            // character, so only names containing the exact text hotmail.com match.
            this.component_Removed = "hotmail.com";
            this.folder_Removed = @"HKLM\WR8_Software\Microsoft";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This search covers only Clients\Mail. Since REG ignores case, "Hotmail" matches that
            // text in any case.
            this.component_Removed = "Hotmail";
            this.folder_Removed = @"HKLM\WR8_Software\Clients\Mail";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            // This waits for the last registry command before Close. Commands started earlier in
            // this group were awaited already.
            this.Remove_Process.WaitForExit();
            #endregion

            // Close frees the component's handle to the last process. It stops nothing, and no
            // command is still running. Without the wait just above, the last command could still be
            // deleting keys after this method returns.
            this.Remove_Process.Close();
        }
    }
}
