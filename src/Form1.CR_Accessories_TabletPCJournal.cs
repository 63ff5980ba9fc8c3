/*
 * Strips one accessory from an offline Windows image by running a fixed sequence of cmd /C command
 * lines through the shared Remove_Process object. Each step sets the instance fields
 * component_Removed (the text to match) and folder_Removed (where to look), builds Arguments from
 * them, then calls Start and WaitForExit, so only one command runs at a time and always in the
 * written order. Three query shapes recur: DIR piped into findstr for folders, WHERE /r for files,
 * and REG QUERY /K for keys, plus one direct call on a fixed key. No exit code is read, so a step
 * that finds nothing or fails is simply passed over.
 */
using System.Windows.Forms;
namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the journal accessory from the mounted image. It reuses Remove_Process for a
        /// series of cmd /C commands. Each command finds its targets and makes
        /// BUILTIN\Administrators (the well-known SID S-1-5-32-544) their owner. It then grants
        /// that group full control and deletes the target. Ownership comes first because an owner
        /// can always rewrite the access list, so the ace step works even where the group had no
        /// rights. Without full control, RD, DEL and REG DELETE would be refused. The steps are
        /// joined with &amp; rather than &amp;&amp;, so a failed SetACL call never stops the delete
        /// from being tried. Preconditions: WR8_MountFolder is the mounted image root and a hive is
        /// loaded at HKLM\WR8_Software. The relative path
        /// APPS\&lt;WR8_Architecture&gt;\SetACL_&lt;WR8_Architecture&gt;.exe must also resolve from
        /// the process's working directory.
        /// </summary>
        private void CR_Accessories_TabletPCJournal()
        {
            // Case matters here because findstr without /I is case-sensitive, so this text must be
            // spelled exactly as the winsxs folder names are. Any directory whose full path
            // contains it is picked, so longer names that begin with it are removed too.
            component_Removed = "microsoft-windows-tabletpc-journal";
            // folder_Removed is joined to WR8_MountFolder with one inserted backslash, so it is
            // written without a leading one. With a mount folder of D:\Mount, for example, DIR
            // searches D:\Mount\Windows\winsxs. The same field later holds registry paths, and the
            // REG steps use those as they are, without the mount prefix, so the field's meaning
            // depends on which command shape reads it.
            folder_Removed = @"Windows\winsxs";
            // In FOR /F, tokens=* hands each whole output line to %X, so paths containing spaces,
            // such as those under Program Files, stay in one piece; the default delimiters would
            // cut them at the first space. A single % is used because cmd /C parses this as a
            // command line, where a batch file would need %%X. Everything after DO, including each
            // step joined by &, forms the loop body and runs once for every listed path.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start returns at once, so WaitForExit follows it. The next Arguments assignment only
            // affects the next Start, and this command has ended before that one is launched.
            Remove_Process.Start();
            // WaitForExit blocks the calling thread until cmd has run every SetACL and RD call in
            // its loop, so this method takes as long as all of its commands together. It is called
            // with no timeout, so a command that never ends would hold this method at this point
            // indefinitely.
            Remove_Process.WaitForExit();
            // This step targets manifest files rather than folders. WHERE /r lists, with full
            // paths, every file below Manifests whose name matches *<component>*. When nothing
            // matches, no path reaches the loop body.
            folder_Removed = @"Windows\winsxs\Manifests";
            // DEL /A with no attribute selects files whatever their attributes, so a matching
            // manifest without the archive attribute goes too. /F lets read-only files be deleted.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // WHERE prints one full path per line, and its pattern is compared with file names
            // without regard to case, unlike the findstr filter in the folder step. With the * on
            // both sides, a manifest whose name has microsoft-windows-tabletpc-journal anywhere in
            // it, with any text before or after, is listed and then deleted.
            Remove_Process.Start();
            // FOR /F collects the whole listing before its body runs for the first line, so a
            // deletion cannot shorten or reorder the list being walked. A path that an earlier
            // iteration already removed still comes up later, and its SetACL and delete calls
            // simply fail.
            Remove_Process.WaitForExit();
            // This path has no WR8_MountFolder in it, so it only reaches the image if the hive is
            // loaded at HKLM\WR8_Software.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // /K limits the search to key names, /S recurses, and the * on both ends matches the
            // text anywhere in a name. Without /C, REG QUERY ignores case. -ot reg points SetACL
            // at registry keys, and -rec cont_obj covers every subkey so REG DELETE /F can remove
            // the whole tree.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            // REG QUERY prints matched keys with the long root name, so %X arrives in a form like
            // HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners\<matched
            // key>, and SetACL and REG DELETE both receive that full path rather than the HKLM
            // form held in folder_Removed.
            Remove_Process.Start();
            // The three steps for a component are independent of each other: a Winners key is
            // removed whether or not the folder and manifest steps found anything, because each
            // command runs its own search over its own root.
            Remove_Process.WaitForExit();
            // The ".." is literal text. findstr /C: takes the string literally, and the WHERE and
            // REG /F patterns treat only * and ? as wildcards, so this matches the abbreviated
            // names exactly as written.
            component_Removed = "windows-t..c-journal.resources";
            // folder_Removed is set back to winsxs because the previous step left it holding the
            // Winners registry path. Each DIR step must reset it before Arguments is built, since
            // the command string copies the field's value at that moment; a stale value would send
            // DIR to a path made of the mount folder plus a registry path.
            folder_Removed = @"Windows\winsxs";
            // Inside the quoted FOR /F command the pipe carries a caret. Without ^, the outer cmd
            // would split the whole line at the |, piping the FOR statement itself into findstr
            // instead of using DIR | findstr as the source of the list.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // DIR /S prints each directory before the ones below it, and findstr tests full paths,
            // so the subfolders of a matched folder also match and follow it in the list. By the
            // time their turn comes, RD on their parent has removed them, so SetACL and RD fail on
            // those entries without effect.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Manifests lies inside winsxs, so the folder step just before also walked it;
            // manifests are files, though, and DIR /A:D lists only directories, so matching files
            // there are reached only by this separate WHERE search.
            folder_Removed = @"Windows\winsxs\Manifests";
            // Only folder_Removed changes here; component_Removed still holds the value set for
            // the folder step above. Moving this block below a different component assignment
            // would change what it matches, so each group of three steps must stay directly after
            // its own component_Removed line.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // Start reuses the same StartInfo each time. Only Arguments has changed since the
            // previous run, so the program, window settings and working directory stay as
            // Remove_Process already had them; the working directory is what the relative APPS\
            // path is resolved against.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The /F on REG DELETE suppresses its Yes/No confirmation, which would otherwise leave
            // cmd waiting for an answer for every matched key and stall the wait that follows.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // WaitForExit covers the process started last, because Start associates this
            // Process object with the new process. Commands launched earlier in this group were
            // each waited for already. The same holds at every later WaitForExit.
            Remove_Process.WaitForExit();
            // Handled by the same three steps as the component above: winsxs folders, then
            // manifests, then Winners keys.
            component_Removed = "windows-t..c-journalnotewriter";
            folder_Removed = @"Windows\winsxs";
            // Traced with a mount folder of D:\Mount and WR8_Architecture holding x64, the list
            // source here becomes DIR /A:D /B /S "D:\Mount\Windows\winsxs" ^| findstr
            // /C:"windows-t..c-journalnotewriter", and each listed path is passed to
            // APPS\x64\SetACL_x64.exe twice, once for the owner and once for the access entry,
            // before RD runs on it.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // The first RD /S /Q removes the tree; the second runs on the same path afterwards
            // and, when the first has succeeded, only reports that the path cannot be found. /Q
            // keeps both from asking for confirmation before removing a tree.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // None of the abbreviated component texts in this method contains another one:
            // windows-t..otewriter.resources, for example, is not part of
            // windows-t..c-journalnotewriter. A search for one therefore cannot stand in for a
            // search for the next, so each text gets its own three steps.
            component_Removed = "windows-t..otewriter.resources";
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D lists directories only, so this step deletes whole folders and never single
            // files; file matches are handled only by the WHERE step below, whose search starts at
            // Manifests.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Process.Start throws if the program cannot be launched. Nothing here catches that,
            // so the method would stop at the failing step, and every deletion made by earlier
            // steps would remain in the image.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            // -ot file tells SetACL the name is a file-system path. The folder and manifest steps
            // both use it, because SetACL is given whichever path the search produced, a directory
            // from DIR or a file from WHERE.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // With -silent, SetACL writes no progress text, so any output of these commands comes
            // from the searches, DEL, RD and REG DELETE. -ot reg here makes SetACL treat %X as a
            // registry key rather than a file path.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // findstr /C: needs the whole text to appear contiguously, so a folder name with extra
            // characters between notewriter and qfe would not be matched by this component.
            component_Removed = "windows-t..ournalnotewriterqfe";
            folder_Removed = @"Windows\winsxs";
            // WR8_Architecture is inserted twice in each tool path, once as the folder and once in
            // the file name: a value of x86, for example, gives APPS\x86\SetACL_x86.exe. Changing
            // how the APPS folder is laid out means changing every one of these concatenations.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-t..writerqfe.resources";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // findstr is case-sensitive here too. Only paths containing "Windows Journal" with
            // this exact casing are removed, at any depth below Program Files.
            component_Removed = @"Windows Journal";
            // Program Files here is the image's own folder, not the running system's, because
            // every DIR path is prefixed with WR8_MountFolder.
            folder_Removed = @"Program Files";
            // Windows Journal contains a space, and /C: keeps it as one literal string with that
            // space inside. Plain findstr with the same quoted text would instead look for lines
            // containing either word, which would select far more folders.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // On an image without Program Files (x86), DIR writes only an error to stderr. findstr
            // then receives no lines and the loop does nothing.
            folder_Removed = @"Program Files (x86)";
            // component_Removed still holds Windows Journal from the previous step, so both
            // Program Files trees are searched for the same text.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // The parentheses in Program Files (x86) sit inside the double-quoted DIR path, so cmd
            // does not take them as the end of the FOR's IN (...) clause.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Every folder below Microsoft Shared whose path contains "Stationery" is removed
            // along with its whole tree.
            component_Removed = @"Stationery";
            // Microsoft Shared is where the search starts, so only folders inside it can match; a
            // Stationery folder elsewhere under Common Files is outside the listing and is not
            // touched.
            folder_Removed = @"Program Files\Common Files\Microsoft Shared";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Reuses Stationery from the step above, this time under the Common Files tree of
            // Program Files (x86).
            folder_Removed = @"Program Files (x86)\Common Files\Microsoft Shared";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                WR8_MountFolder + @"\" + folder_Removed +
                @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The * on both ends of the WHERE pattern also catches file names that merely contain
            // Journal.jnt.
            component_Removed = @"Journal.jnt";
            // WHERE /r descends through every folder below ShellNew, so a matching file placed
            // deeper than ShellNew itself is found too.
            folder_Removed = @"Windows\ShellNew";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same shortcut is searched under two Start Menu paths. Whichever search finds
            // nothing simply runs no deletion.
            component_Removed = @"Windows Journal.lnk";
            // The search starts at the image's ProgramData Start Menu, so this step reaches the
            // shortcut there and nothing stored under any single user's profile.
            folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // component_Removed still holds Windows Journal.lnk; only the folder changes. If both
            // paths lead to the same file, the second search finds nothing left and runs no
            // deletion.
            folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\Accessories";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" +
                component_Removed + @"*""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is a single known key, so there is no search loop and the path goes directly
            // into all three commands. If the key is absent, SetACL and REG DELETE fail and
            // nothing else is touched. REG accepts HKEY_LOCAL_MACHINE as well as HKLM.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths\Journal.exe";
            // Without a FOR loop there is no %X, so folder_Removed is written into all three
            // commands directly, each time wrapped in quotes because App Paths contains a space.
            Remove_Process.StartInfo.Arguments =
            @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on """ + folder_Removed +
                @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on """ + folder_Removed +
                @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ +
                folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This GUID is searched here under CTF\TIP and again under Classes near the end,
            // because each search covers only its own root.
            component_Removed = @"3697C5FA-60DD-4B56-92D4-74A569205C16";
            folder_Removed = @"HKLM\WR8_Software\Microsoft\CTF\TIP";
            // The searched text has no braces, so it still matches a key named with the GUID
            // inside braces, since the * on each side absorbs them.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Unlike the other searches, the extension is passed without the surrounding *.
            // Without /E, the search is not limited to exact key names.
            component_Removed = @".jnt";
            // For example, a key named .jnt directly under Classes matches, and so would any
            // longer key name that includes .jnt somewhere in it.
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F """ + component_Removed +
                @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // .jtp is handled the same way as .jnt, with its own full scan of Classes.
            component_Removed = @".jtp";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            // Every Classes search walks the whole Classes tree again from its root, so the time
            // this part takes grows with both the number of texts searched and the size of the
            // loaded hive.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F """ + component_Removed +
                @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The * on both ends also matches longer key names that contain jntfile.
            component_Removed = @"jntfile";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // jtpfile differs from jntfile in one letter, and neither contains the other, so each
            // needs its own search.
            component_Removed = @"jtpfile";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Mixed-case GUIDs are matched regardless of case because REG QUERY /F ignores case
            // without /C. /S over all of Classes finds every key whose name contains the GUID,
            // wherever it sits. Each match is deleted together with its subkeys. A matching subkey
            // listed after its matching parent is already gone when its turn comes, and REG DELETE
            // just fails on it.
            component_Removed = @"B7A44F26-0114-4285-B4BA-C9E78C4F9416";
            // The Classes searches from here on all repeat the same shape and differ only in
            // component_Removed. Assigning folder_Removed again each time keeps every block
            // correct even if the block above it is moved or removed.
            folder_Removed = @"HKLM\WR8_Software\Classes";
            // If Classes held CLSID\{B7A44F26-0114-4285-B4BA-C9E78C4F9416}, the line handed to %X
            // would be
            // HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{B7A44F26-0114-4285-B4BA-C9E78C4F9416},
            // and that key would be given the new owner, granted full control and deleted with all
            // its subkeys.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"EBDD6BF3-AF35-4bf1-9EE3-335A3F5DE0FF";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"F87CB264-80B7-4df8-9E62-ABC259074CF6";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"310AB61B-EF71-4544-99BF-75DD6B8666EA";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"55DF5E87-078A-442F-A2DD-C1A7E40D0316";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"7E898D8A-9B9F-4925-A780-D66F9C195A98";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"E3AFD7BF-BC1C-4318-A170-140548044563";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The trailing dot is part of the text, so a name containing NbDocViewer without a dot
            // right after it is left alone.
            component_Removed = @"NbDocViewer.";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"306F05ED-1019-42A4-B94F-88A057E6736A";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"8A539A30-0653-4E54-91B8-C8CF5DE862A1";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"901AB1E6-3EC9-4aae-AEE5-188013A5CC21";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"FD8D7237-49E4-4B99-A580-ACA91ED6FCDA";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // InkSeg.RichInkSegment is matched anywhere in a key name, so a versioned name that
            // continues after it, for example the same text followed by .1, matches too.
            component_Removed = @"InkSeg.RichInkSegment";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The * on both ends lets InputProcessor.Rio match longer names that begin with it,
            // such as the same text followed by a dot and a number.
            component_Removed = @"InputProcessor.Rio";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"075DB5A6-4C67-4816-AE00-7451EC2AAA51";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"2E483DC9-7E4D-4861-B496-7E00B7FA184F";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"4FDDEA74-513D-4454-90B4-4AB1011157AD";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"56C4F5A2-E217-4610-83CC-89F09E07782B";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Each search runs in its own cmd process, and the wait after it keeps two scans of
            // the same hive from running at the same time.
            Remove_Process.WaitForExit();
            component_Removed = @"76DC8129-0A40-45eb-B0DC-09E8C6CDDE9D";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"8BA2F157-CC2D-4d7a-BE0B-99C53DB78F10";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"8C24BE77-7E9E-4d5c-85F7-EFC393B5FEC4";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"AFE0D06B-E242-47ea-A987-74EB2D1030E6";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"FC138128-D766-4f2a-9EA6-6C88E3EC2301";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Nbdoc.NB is found inside longer key names as well, whatever follows it, and the
            // match ignores case, so a name spelled NbDoc.nb is selected too.
            component_Removed = @"Nbdoc.NB";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The Stationery steps earlier looked at folder paths on disk; this one looks at key
            // names under Classes, so the two do not overlap.
            component_Removed = @"Nbdoc.Stationery";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"NbDocCstg.NbDocCstg";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // NbImage.Nb here and NbTextLayout.Nb below both end in Nb, so with the trailing *
            // each also matches names that continue past Nb.
            component_Removed = @"NbImage.Nb";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"NbTextLayout.Nb";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"5d8539fa-9e3b-459f-8118-020b5ef1796e";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"a81d181b-0fd4-4442-91a1-b6febfaf1dc6";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Compared without case, jntfilter and jntfile part at the seventh letter, so the
            // earlier jntfile search does not reach these names and this step is the one that
            // finds them.
            component_Removed = @"JNTFilter.JNTFilter";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = @"501D5FC6-FEA2-4453-B1CF-17E462143EE6";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same GUID as the CTF\TIP search above, now searched under Classes.
            component_Removed = @"3697C5FA-60DD-4B56-92D4-74A569205C16";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            // Keys removed by the CTF\TIP search lie outside Classes, so nothing this step finds
            // was deleted earlier in the method.
            Remove_Process.StartInfo.Arguments =
            @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +
                @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // This is the last command. When WaitForExit returns, every step has ended, and the
            // fields keep their last values: component_Removed holds this GUID and folder_Removed
            // the Classes path.
            Remove_Process.WaitForExit();
            // Close runs after waiting for the last command. Every command started before it
            // was waited for too.
            Remove_Process.Close();
        }
    }
}
