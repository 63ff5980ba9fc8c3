/*
 * Removes input method editor files, winsxs folders, manifests and registry keys from a Windows
 * image mounted under WR8_MountFolder, by running a long series of cmd.exe commands through the
 * shared Remove_Process. Each step sets component_Removed and folder_Removed, then builds a FOR /F
 * command line that lists matching files, directories or registry keys. Every match goes to
 * SetACL, which makes the Administrators group its owner and grants that group full control, and
 * then DEL, RD or REG DELETE removes it. The two fields are overwritten from step to step, so each
 * Arguments string must be built after both have been set for that step. Every Start is paired
 * with WaitForExit, and Close is called once, after the last step.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region Wim_Architecture_Personalized

        /// <summary>
        /// Runs every removal step in a fixed order and returns only after the last cmd.exe process
        /// has exited, so the caller is blocked for the whole run. Only StartInfo.Arguments is set
        /// here; the executable, working directory and window settings are whatever Remove_Process
        /// already holds, and the relative APPS\ paths in each command resolve against that working
        /// directory. No exit code is read, so a step that finds nothing, or fails, does not stop
        /// the steps after it.
        /// </summary>
        private void CR_Accessories_InputMethodEditor()
        {
            // The file steps wrap the fragment in wildcards. With WR8_MountFolder set to C:\Mount,
            // this step runs WHERE /r "C:\Mount\Windows\System32" "*IMEDICTUPDATEUI*", which
            // prints the full path of every matching file in System32 and in all of its
            // subfolders, one per line.
            component_Removed = "IMEDICTUPDATEUI";
            // folder_Removed is relative to the image root and is joined to WR8_MountFolder with a
            // single backslash, so it must not begin or end with a backslash itself.
            folder_Removed = "Windows\\System32";
            // FOR /F with tokens=* runs the quoted WHERE command and hands each whole output line,
            // leading spaces trimmed, to %X. When WHERE finds nothing it writes only to its error
            // stream, so the loop body never runs. For each path, SetACL first makes S-1-5-32-544,
            // the well-known SID of the local Administrators group, the owner, and then adds a
            // full-control entry for it. Only after that does DEL run: ownership allows the
            // permission change, and the permission allows the delete. The commands are joined
            // with a single &, so DEL still runs if SetACL fails.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            // Start launches a new cmd.exe and does not wait for it, so each Start is followed
            // by WaitForExit. No two commands here run at the same time, and a later step in the
            // same batch starts only after the earlier one has finished.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Repeats the same file search in SysWOW64 with the same fragment. If the image has no
            // SysWOW64 folder, WHERE prints only an error and no file is touched.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here on, each fragment gets three steps in a fixed pattern: directories under
            // winsxs, files under winsxs\Manifests, and keys under the SideBySide\Winners registry
            // key. The fragment is searched for as written, as a substring of each path or key
            // name.
            component_Removed = "windows-d..ed-dictionaryupdate";
            folder_Removed = "Windows\\winsxs";
            // DIR /A:D /B /S prints the full path of every directory under winsxs, and findstr
            // keeps only the lines that contain the fragment. The pipe is written ^| so that cmd
            // passes it into the quoted command instead of applying it to FOR itself. Because the
            // whole path is tested, subfolders of a matching folder also match. DIR lists a parent
            // before its children, so the parent tree is removed first, and the later lines name
            // paths that SetACL and RD no longer find.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Manifests are single files in one folder, so they are matched by file name with
            // WHERE and removed with DEL instead of RD. DEL /A takes the matching files
            // whatever their attributes.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The registry steps do not use WR8_MountFolder; they search under HKLM\WR8_Software
            // as it exists when the step runs. If that key is absent, REG QUERY reports an error
            // on its error stream and nothing is deleted.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F "*fragment*" searches every subkey, matches key names only, and
            // prints each matching key's full path. FOR /F passes that path to SetACL with -ot reg
            // and then to REG DELETE /F, which removes the key and all its subkeys without asking.
            // With -rec cont_obj, SetACL applies the owner and the full-control entry to every
            // subkey as well, which REG DELETE needs in order to remove the whole branch.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            // WaitForExit blocks on the process started last. Each command is waited for this
            // way, so no earlier process from the same group is still running when the
            // next group starts.
            Remove_Process.WaitForExit();
            // The second fragment runs the same three steps as the first; only component_Removed
            // changes here.
            component_Removed = "windows-ime";
            // folder_Removed is set back to winsxs before the directory step. The step before left
            // it pointing at the Winners registry key, and the DIR command would otherwise join
            // that registry path to the mount folder.
            folder_Removed = "Windows\\winsxs";
            // SetACL's -rec cont_obj applies both the owner change and the full-control entry to
            // the matched directory and to every file and folder below it, so RD /S /Q can delete
            // the whole tree without prompting. The second RD on the same path runs after the
            // first has finished and acts on whatever the first left in place.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE /r also descends into any subfolder of Manifests. Because of the leading and
            // trailing *, a file qualifies if the fragment appears anywhere in its name.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // A key is deleted only if its own name contains the fragment, not one of its value
            // names, because /K limits the match to key names.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each further fragment repeats the winsxs, Manifests and Winners steps unchanged.
            // Adding a component means copying all three steps and setting component_Removed
            // before the first of them, because every Arguments string reads the fields at the
            // moment it is built.
            component_Removed = "windows-i..se-bigramdictionary";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Matching is by substring, so this fragment also removes any other winsxs folder,
            // manifest or Winners key whose name contains the same text. A shorter fragment widens
            // the set of items that get deleted.
            component_Removed = "windows-t..krecognition-forime";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Nothing in this block depends on the earlier blocks having found anything. A
            // fragment with no match leaves all three loops empty, and the next assignment
            // proceeds as usual.
            component_Removed = "windows-d..-standarddictionary";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // An item already deleted by an earlier block is no longer listed by a later search.
            // The order of the blocks therefore matters only when two fragments match the same
            // folder, file or key.
            component_Removed = "windows-d..s-ime-japanese-core";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-i..lified-chinese-core";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-i..e-trigramdictionary";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-i..tional-chinese-core";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is the last winsxs fragment. The steps after it use fixed folder paths and
            // perftrack file names instead of the three-step pattern.
            component_Removed = "windows-d..e-newworddictionary";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The IME folders are removed as whole trees by fixed path, so no FOR loop is needed.
            // The full path, for example C:\Mount\Windows\IME, is written directly into both
            // SetACL calls and into the RD calls.
            folder_Removed = "Windows\\IME";
            // SetACL runs on the folder itself with -rec cont_obj, so the owner and the
            // full-control entry reach every file and subfolder before RD /S /Q deletes the tree.
            // If the folder does not exist, SetACL and RD fail, and the method still goes on to
            // the next step.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + "  & RD /S /Q " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\System32\\IME";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + "  & RD /S /Q " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same treatment for SysWOW64\IME. On an image without SysWOW64 this step finds no
            // folder and changes nothing.
            folder_Removed = "Windows\\SysWOW64\\IME";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + "  & RD /S /Q " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // perftrack files are matched by this name fragment in both System32 and SysWOW64, and
            // each match is removed with DEL, whatever its attributes, just like the
            // manifests.
            component_Removed = "IME-EAShared-CoreTIP";
            // WHERE /r starts at the perftrack folder, so only files in it and its subfolders are
            // considered. System32 and SysWOW64 are handled as two separate steps for each
            // fragment.
            folder_Removed = "Windows\\System32\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each perftrack fragment sets component_Removed once and then runs the System32 step
            // followed by the SysWOW64 step, so both steps read the same fragment.
            component_Removed = "IME-Japanese-CoreTIPJPNProfile";
            folder_Removed = "Windows\\System32\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "IME-Simplified-Chinese-TIPProfile";
            folder_Removed = "Windows\\System32\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "IME-Traditional-Chinese-TIP_Profile";
            folder_Removed = "Windows\\System32\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Because of the surrounding *, this short fragment matches anywhere in a file name,
            // so every perftrack file whose name contains it is deleted.
            component_Removed = "imkrtip";
            folder_Removed = "Windows\\System32\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64\\perftrack";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This fragment is searched for as a substring of registry key names. A key whose name
            // holds it inside braces, or as part of a longer name, still matches the *...*
            // pattern.
            component_Removed = "3C9EE142-8A59-4813-A633-206E0C95EA23";
            // Unlike the Winners steps, this search covers every subkey of Classes, and the step
            // blocks until REG QUERY has walked the whole tree and every match has been processed.
            folder_Removed = @"HKLM\WR8_Software\Classes";
            // Each matching Classes key is taken over, opened to full control and deleted with all
            // of its subkeys, just as in the Winners steps.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close is called only after the last WaitForExit and frees the resources held for the
            // last started process. After it, Remove_Process refers to no running process.
            Remove_Process.Close();
        }
        #endregion
    }
}
