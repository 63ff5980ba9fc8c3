/*
 * Strips the auxiliary display feature out of an offline Windows image by running 89 cmd command
 * lines through the single shared Remove_Process object. Each step writes a search text into
 * component_Removed and a root into folder_Removed. It then builds Arguments from those fields
 * plus WR8_MountFolder and WR8_Architecture, so only their values at that moment count. The steps
 * run in four stages: three lookups per packaged component, name searches in the system folders, a
 * driver store and offline registry pass, and key-name searches under Classes. Every Start is
 * paired with WaitForExit, and Close ends the run.
 */
using System;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the auxiliary display (SideShow) feature from the mounted image. Each step fills
        /// component_Removed and folder_Removed, builds a cmd command line into
        /// Remove_Process.StartInfo.Arguments and starts it. The command finds matching folders,
        /// files or registry keys, makes the built-in Administrators group (well-known SID
        /// S-1-5-32-544) their owner, grants that group full control, then deletes them.
        /// Preconditions: the image is mounted under WR8_MountFolder. Its SOFTWARE hive is loaded
        /// at HKLM\WR8_Software and its SYSTEM hive at HKLM\WR8_System. The APPS folder holding the
        /// SetACL build for WR8_Architecture must be reachable from the started process's working
        /// directory.
        /// </summary>
        private void CR_Multimedia_MobilePC_SideShow()
        {
            //Auxiliary Display
            component_Removed = "windows-m..pc-auxiliarydisplay";
            // Both fields are shared by every step and are read only when the Arguments string is
            // built. Each must therefore hold the new value before its command line is put
            // together. A step that skips one of them reuses whatever the step before left there.
            folder_Removed = "Windows\\winsxs";
            // The arguments use cmd syntax: /C runs the line and exits, and %X takes a single
            // percent sign because this is not a batch file. "tokens=* delims= " passes each
            // output line whole, so paths containing spaces stay in one piece. The ^ escapes the
            // pipe so it belongs to the command inside the single quotes and not to the FOR. DIR
            // /A:D /B /S lists every folder beneath winsxs as a full path, and findstr keeps the
            // lines containing the component text. For example, with WR8_MountFolder "C:\Mount"
            // the search root becomes "C:\Mount\Windows\winsxs", and %X receives lines such as
            // "C:\Mount\Windows\winsxs\<folder>". findstr tests the whole path, not only the last
            // folder name. If WR8_MountFolder itself contains the searched text, every folder
            // under the root matches.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start returns at once, but WaitForExit follows it, so the three lookups for a
            // component run one after another. Remove_Process refers to the process started last.
            Remove_Process.Start();
            // WaitForExit has no time limit, so if the cmd child or a SetACL run inside it never
            // ends, the calling thread waits with it. It returns only after the last loop
            // iteration, because cmd runs SetACL, RD and DEL one after another and waits for each
            // of them. Nothing from this step is still running when the next Arguments string is
            // built.
            Remove_Process.WaitForExit();
            // The folder step above lists directories only (DIR /A:D), so it removed no files.
            // Files under winsxs\Manifests whose names contain the component text are taken by
            // this second lookup. For example, with WR8_MountFolder "C:\Mount" the search root
            // becomes "C:\Mount\Windows\winsxs\Manifests".
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r lists every file below the root whose name fits the pattern, as full paths.
            // The component text is wrapped in * on both sides. For example,
            // "windows-m..pc-auxiliarydisplay" becomes "*windows-m..pc-auxiliarydisplay*", which
            // matches it anywhere in the file name. Unlike the findstr step, this match ignores
            // case. DEL /A takes the matching files whatever their attributes. /F also removes
            // read-only ones.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // The APPS\<arch>\SetACL_<arch>.exe path is relative, so it resolves against the
            // started process's working directory and never against the image. With
            // WR8_Architecture "x86" the loop body calls "APPS\x86\SetACL_x86.exe" twice for each
            // matched file and then runs DEL on it.
            Remove_Process.Start();
            // FOR /F runs the WHERE command to the end and collects its output before the body
            // runs for the first line, so deleting files cannot change the list being walked. FOR
            // /F also skips empty lines, so when nothing matches, SetACL and DEL are never called.
            Remove_Process.WaitForExit();
            // This key exists only while the image's SOFTWARE hive is loaded under
            // HKLM\WR8_Software. If the hive is not loaded, REG QUERY finds nothing and no key is
            // touched.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F searches key names only, recursively and without regard to case,
            // and prints each hit as a full key path. The closing "End of search" summary line
            // also reaches the loop as %X. SetACL and REG DELETE find no key by that name and fail
            // on it. REG DELETE on a key also removes its subkeys, so a later hit inside an
            // already deleted key fails in the same way. "-ot reg" tells SetACL that %X is a
            // registry path and not a file.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Each Start launches a new cmd process from the current StartInfo. Changing Arguments
            // afterwards does not affect processes already running.
            Remove_Process.Start();
            // The three lookups for the first component are complete. Each later component repeats
            // the same three command shapes: component_Removed changes, and folder_Removed steps
            // back through the same three roots.
            Remove_Process.WaitForExit();
            //Auxiliary Display Cpl
            component_Removed = "windows-m..uxiliarydisplay-cpl";
            // folder_Removed still holds the Winners registry path from the previous step, so it
            // must be set back before the DIR command is built. Otherwise the search root would
            // become WR8_MountFolder followed by "\HKLM\WR8_Software\...", DIR would find no such
            // folder, and the component's winsxs folders would stay in place.
            folder_Removed = "Windows\\winsxs";
            // Worked trace: component_Removed "windows-m..uxiliarydisplay-cpl" and WR8_MountFolder
            // "C:\Mount" give the inner command DIR /A:D /B /S "C:\Mount\Windows\winsxs" piped
            // into findstr /C:"windows-m..uxiliarydisplay-cpl". findstr is called without /I, so
            // the match is case-sensitive, and a folder path that spells the text in other casing
            // is not listed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // For every matched folder the loop body runs SetACL twice and then RD. The commands
            // are joined with a single &, so each one runs even when the one before it failed. A
            // folder whose owner could not be changed is still handed to RD.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // Worked trace: with the same values the inner command becomes WHERE /r
            // "C:\Mount\Windows\winsxs\Manifests" "*windows-m..uxiliarydisplay-cpl*". In a WHERE
            // pattern only * and ? are wildcards, so the dots are matched as literal dots, and a
            // file name must contain the exact text to be listed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // The file lookup has ended before the registry query starts, so the file and registry
            // parts of one component never run at the same time.
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY prints each match with the root spelled out as HKEY_LOCAL_MACHINE, even
            // though the query was given HKLM. %X therefore always carries the long form. SetACL
            // with -ot reg and REG DELETE both receive that full key path in quotes, so spaces in
            // key names do not split it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Here too FOR /F collects all of REG QUERY's output before the first deletion, so
            // removing a key cannot disturb the search that found it.
            Remove_Process.Start();
            // WaitForExit waits on the process started last. The command lines of the two
            // components before it were each waited for already, so only one cmd/SetACL run is
            // active at a time and all of them have ended before the next pair of components
            // begins.
            Remove_Process.WaitForExit();
            //Auxiliary Display Cpl Resources
            component_Removed = "windows-m..splay-cpl.resources";
            // The resources package is matched by its own text. That text does not contain the
            // text used for the cpl package, and the cpl text does not contain it, so neither pass
            // finds the other's folders. Each package needs its own run of the three lookups.
            folder_Removed = "Windows\\winsxs";
            // SetACL first makes the Administrators group the owner and only then adds the
            // full-control entry. The order matters because the owner of an object may always
            // rewrite its DACL. Adding the entry first could be refused on a folder whose existing
            // DACL does not grant that right to the group.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // -rec cont_obj makes SetACL walk into subfolders and files alike. For a folder from
            // the DIR step this covers everything RD will then remove. For a single file from
            // WHERE there is nothing beneath it, so the setting has no further effect.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // With the filter "*windows-m..splay-cpl.resources*", REG QUERY treats each * as a
            // wildcard. Any key name containing the text is listed at any depth below Winners, not
            // only the keys directly under it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display Api
            component_Removed = "windows-m..uxiliarydisplay-api";
            // The api text differs from the cpl text only after "uxiliarydisplay-". findstr
            // compares the whole string, so "windows-m..uxiliarydisplay-api" selects only paths
            // that contain it in full, and folders of the cpl package are not listed again.
            folder_Removed = "Windows\\winsxs";
            // RD /S removes each matched folder with every file and subfolder inside it. /Q stops
            // RD from asking for confirmation, which is needed because nothing in this method
            // answers a prompt from the child process.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // DEL /Q likewise runs without asking. %X is quoted in both the SetACL calls and DEL,
            // so a matched path that contains spaces still reaches each command as one argument.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Winners is searched again for each component because each query lists only keys
            // whose names contain the current component_Removed. Keys of earlier components were
            // already deleted in their own pass, so they are not listed here.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Same as above: the api component and the cpl resources started before it were each
            // waited on right after their own Start.
            Remove_Process.WaitForExit();
            //Auxiliary Display SideshowDataProviders
            component_Removed = "windows-m..systemdataproviders";
            // The text "windows-m..systemdataproviders" is not contained in the resources text
            // searched next, "windows-m..providers.resources", and the resources text is not
            // contained in it. Each of the two steps therefore selects only its own folders.
            folder_Removed = "Windows\\winsxs";
            // DIR /S /B lists all folders directly under winsxs before it descends into any of
            // them. A matching component folder is therefore owned, opened up and removed before
            // any line for a folder beneath it is reached.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // The folder lookup and the manifest lookup look at different kinds of objects. A
            // component whose folders are already gone can still have manifest files, and these
            // are left for this step.
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display SideshowDataProviders Resources
            component_Removed = "windows-m..providers.resources";
            folder_Removed = "Windows\\winsxs";
            // With WR8_MountFolder "D:\img", a match reaches the loop as
            // "D:\img\Windows\winsxs\<folder>". It is handed to SetACL with -ot file, which covers
            // folders as well as files.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG DELETE with /F deletes without asking for confirmation, so the loop never stops
            // at a prompt while the child process has no one to answer it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // At this point six of the eleven packaged components have had their three lookups, 18
            // processes in all, each started only after the one before it had exited.
            Remove_Process.WaitForExit();
            //Auxiliary Display Driver Library
            component_Removed = "windows-m..splay-driverlibrary";
            // As with the other component texts, findstr matches it anywhere in the full path.
            // Whatever text comes before or after it in a folder name does not need to be known.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Sideshow Deployment
            component_Removed = "windows-m..sideshow-deployment";
            folder_Removed = "Windows\\winsxs";
            // This text again starts with "windows-m..", like most component texts in the method.
            // findstr compares the whole string, so that shared start alone never selects a
            // folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            // For folders, the wait also matters on disk: RD may take a while on large folders,
            // and the next step searches a tree inside winsxs, where RD is still removing entries
            // until cmd exits.
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This wait falls after every second component, but each lookup in the image is also
            // waited for on its own, so the lookups run one at a time.
            Remove_Process.WaitForExit();
            //Windows Sideshow
            component_Removed = "windows-sideshow";
            // The text is short and matched anywhere in the path. Every winsxs folder whose path
            // contains "windows-sideshow", with any text before or after it, is removed here, in
            // lower case only.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE ignores case here. Manifest files with "windows-sideshow" in any casing in
            // their names are found, while the folder step above listed only paths with the exact
            // lower-case spelling.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The filter "*windows-sideshow*" also lists keys whose names merely contain that text
            // among longer text. Each listed key is deleted together with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display Sideshow Gadget
            component_Removed = "windows-m..yer-sideshow-gadget";
            folder_Removed = "Windows\\winsxs";
            // The gadget package goes through the same three lookups. Only component_Removed
            // differs from the block above, and folder_Removed is stepped through winsxs,
            // Manifests and Winners again.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Ten of the eleven packaged components are done, 30 processes so far. One component,
            // the gadget resources, remains before the task and system folder stages.
            Remove_Process.WaitForExit();
            //Auxiliary Display Sideshow Gadget Resources
            component_Removed = "windows-m..ow-gadget.resources";
            folder_Removed = "Windows\\winsxs";
            // The resources text for the gadget differs from the gadget text. Its folders were not
            // listed by the gadget step, and they are removed only here.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // All eleven packaged components have had their three lookups, 33 processes so far.
            // The remaining steps no longer follow the folder, manifest and Winners pattern per
            // name.
            Remove_Process.WaitForExit();
            //Auxiliary Display Tasks (Sideshow)
            component_Removed = "SideShow";
            // Scheduled task definitions in the image. DIR /A:D lists only folders, so a matching
            // folder is removed with every task file inside it.
            folder_Removed = "Windows\\System32\\Tasks\\Microsoft\\Windows";
            // Because findstr tests the full path, every subfolder of a matching folder is listed
            // too. After the parent is removed, those lines refer to paths that no longer exist.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // findstr is case-sensitive. With WR8_MountFolder "C:\Mount", a folder
            // "C:\Mount\Windows\System32\Tasks\Microsoft\Windows\SideShow" matches, while a folder
            // spelled "Sideshow" would not be listed.
            Remove_Process.Start();
            // The task folder lookup is waited on by itself before the System32 and SysWOW64 file
            // searches start.
            Remove_Process.WaitForExit();
            //Auxiliary Display ...cpl
            component_Removed = "AuxiliaryDisplayCpl";
            // From here on, plain files in the system folders are searched by name with WHERE.
            // Directories are not matched, and the match ignores case.
            folder_Removed = "Windows\\System32";
            // WHERE /r walks the whole System32 tree, including DriverStore, Tasks and language
            // subfolders. A file anywhere below System32 whose name contains "AuxiliaryDisplayCpl"
            // in any casing is taken. A same-named file in a language subfolder matches as well as
            // the one in System32 itself.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Searched as well for the 32-bit copies. In an image without a SysWOW64 folder, WHERE
            // returns no lines and the loop body never runs.
            folder_Removed = "Windows\\SysWOW64";
            // component_Removed is not reassigned between the two roots. Only folder_Removed
            // changes, so System32 and SysWOW64 are searched with the same text.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display ...api
            component_Removed = "auxiliarydisplayapi";
            // Each of the five names in this stage runs the same two searches, System32 then
            // SysWOW64, ten processes in all. Every search is a full recursive walk of its tree.
            folder_Removed = "Windows\\System32";
            // Substring example: "*auxiliarydisplayapi*" matches "auxiliarydisplayapi.dll" and any
            // longer name containing that text, in any casing. It does not match names containing
            // only "auxiliarydisplaycpl", which the previous pair handled.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display ...services
            component_Removed = "auxiliarydisplayservices";
            folder_Removed = "Windows\\System32";
            // Each name is searched as a separate WHERE run. A file whose name contains two of the
            // texts is deleted by whichever run comes first, and the later run no longer lists it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display ...driverlib
            component_Removed = "auxiliarydisplaydriverlib";
            folder_Removed = "Windows\\System32";
            // "auxiliarydisplaydriverlib" is also contained in any longer name that begins with
            // it, for example "auxiliarydisplaydriverlibrary", so such names are matched and
            // deleted too.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display Dlls, EXE and Manifests
            component_Removed = "Microsoft-Windows-AuxiliaryDisplay";
            folder_Removed = "Windows\\System32";
            // This is the broadest text in the stage. Any file name of the form
            // <prefix>Microsoft-Windows-AuxiliaryDisplay<suffix>, in any casing, below System32 or
            // SysWOW64 is deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display Index Platform Sideshow
            component_Removed = "Sideshow";
            // Only file names are matched. A folder named after the component is not removed here.
            folder_Removed = "Windows\\PolicyDefinitions";
            // The search text is "Sideshow", and WHERE ignores case, so "SideShow" and "sideshow"
            // in a file name match as well. With /r the language subfolders of PolicyDefinitions
            // are walked too, and matching files in them are deleted along with the ones at the
            // top level.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Auxiliary Display Driver Store
            component_Removed = "sideshow";
            // Driver package folders are found by path with findstr, so only folder paths with
            // "sideshow" in lower case are removed here.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // -rec cont_obj carries the new owner and entry onto every file inside each matched
            // driver package folder. RD can then remove the whole folder even where files inside
            // it had entries of their own.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            // The FileRepository lookup has finished before winsxs is searched with the same text.
            // Only one child process runs at a time.
            Remove_Process.WaitForExit();
            // The same winsxs walk as the component steps above, now with the lower-case text.
            // Folders matched by both runs are simply not found the second time.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // File search in the INF folder; any file whose name contains the text is deleted.
            folder_Removed = "Windows\\Inf";
            // Worked example: with WR8_MountFolder "C:\Mount" the inner command is WHERE /r
            // "C:\Mount\Windows\Inf" "*sideshow*". Ignoring case, it also reaches files in the
            // subfolders of Inf.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Driver binaries in System32\Drivers; only file names are matched.
            folder_Removed = "Windows\\System32\\Drivers";
            // System32\Drivers lies inside System32, but the earlier System32 walks used only the
            // auxiliary display texts. Files there that contain "sideshow" are first searched
            // here.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE /r here also walks FileRepository, so it also reaches files left behind under
            // driver store folders the DIR step did not match. It starts after the FileRepository
            // step has ended, so files that step removed are no longer listed.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // Manifests is searched again, now with "*sideshow*". Manifests deleted by the
            // per-component steps are no longer there, and any other manifest whose name contains
            // the text in any casing is deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The registry part for the same text. It covers component winners, setup entries,
            // services and the driver database.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY ignores case, so this last pass over Winners removes any remaining key
            // with "sideshow" anywhere in its name. That includes keys whose names do not contain
            // any of the component texts used above.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // All of these run against the loaded offline hives. Keys are matched by name anywhere
            // below the root.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            // Under Setup the query walks every subkey. A match deep in the tree removes only that
            // key and its subkeys, never the parent that holds it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // ControlSet001 is addressed directly because CurrentControlSet is a link Windows
            // creates only at boot. A hive loaded from an image file does not have it.
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            // Only key names are compared, because /K restricts the search. A service key whose
            // name contains the text is deleted with all its subkeys, while values in other keys
            // that merely mention it stay.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The driver database lives in the SYSTEM hive, so this root depends on the SYSTEM
            // hive being loaded at HKLM\WR8_System.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            // SetACL receives SYSTEM hive keys with -ot reg as well. %X carries the full path of
            // each match, so it does not matter which loaded hive the key lies in.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // The driver store lookups above make up one batch of ten processes. Each was waited
            // for after its Start, and this wait covers the last of them.
            Remove_Process.WaitForExit();
            //Sideshow
            component_Removed = "SideShow";
            // Without the surrounding * wildcards used elsewhere, the filter is the bare text. The
            // search runs over the whole Microsoft subtree of the loaded SOFTWARE hive, so it can
            // take noticeably longer than the narrower roots.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft";
            // component_Removed must be set again although the new text differs from the old one
            // only in case, because this Arguments string is built from the field as it is now.
            // REG QUERY itself compares key names without regard to case.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The 32-bit registry view inside the image. If the image has no Wow6432Node key, the
            // query finds nothing.
            folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft";
            // Keys under Wow6432Node are separate keys of the loaded hive, so a match in the
            // 64-bit branch does not remove its counterpart here. Each branch needs its own query.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"" + component_Removed + "\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // GUID key names are written in braces. The * on both sides lets the filter match
            // "{...}" without the braces being given here. REG matching ignores case, so the mixed
            // case of the text does not matter.
            component_Removed = "E95A4861-D57A-4be1-AD0F-35267E261739";
            // Only subkeys of NameSpace whose names contain the GUID are deleted. The NameSpace
            // key itself never matches.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
            // Worked trace: the filter becomes "*E95A4861-D57A-4be1-AD0F-35267E261739*". A subkey
            // of NameSpace whose name contains that identifier, braces included, is listed, given
            // the new owner and entry, and removed by REG DELETE.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same GUID removed from the 32-bit view of the same key.
            folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //Common Control Panel Extensions
            component_Removed = "E95A4861-D57A-4be1-AD0F-35267E261739";
            // The first identifier was already searched under NameSpace above. Here it is searched
            // again under Classes.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Classes is searched recursively, so every key below it whose name contains the
            // identifier is found, whatever branch it lies in. This includes any Wow6432Node
            // branch beneath Classes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "50422459-63B3-4e9f-93C7-7B068517C027";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Each identifier gets its own full walk of Classes. From here to the end, 30 texts
            // are searched this way, so the stage costs 30 recursive walks of the same tree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "86950435-ED12-42ef-A807-061E5E7CA99F";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // /K limits the match to key names. A key whose values only hold the identifier, for
            // example as its default value, is neither listed nor deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "71B804C5-5577-471D-8FE5-C4A45B654EB8";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Waits on the fourth query of the batch. The earlier queries of this batch were
            // already waited on, so none is still deleting when the next batch starts.
            Remove_Process.WaitForExit();
            // folder_Removed is set to the same root each time from here on, so only the filter
            // text changes between these steps.
            component_Removed = "1FF28512-6C1F-4CC2-BB1D-948DD60DB711";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // When the identifier is absent, REG QUERY still prints its closing summary line. The
            // loop body then runs once, for that line alone, and neither SetACL nor REG DELETE
            // finds a key by that name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "D3667F1E-CCB8-4A69-99DF-59A2B2A6753F";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "7295965A-230A-4F34-AD5F-B15C9120F6E4";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "F056D291-A2AB-45f7-8EE4-40454493B351";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "2F248FAD-47C5-42a8-9672-61095D712258";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The trailing dot limits the match to key names in which a dot follows the text.
            // "WindowsSideShowX" is not matched, but "WindowsSideShow.<anything>" is.
            component_Removed = "WindowsSideShow.";
            // Same root as the GUID searches. Only the filter text differs, and like them it
            // ignores case.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "e20543b9-f785-4ea2-981e-c4ffa76bbc7c";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "0ce3e86f-d5cd-4525-a766-1abab1a752f5";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "03C93300-8AB2-41C5-9B79-46127A30E148";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Each Classes step depends only on the text it sets, so the order of these steps does
            // not change which keys end up removed. A key matching two identifiers is deleted by
            // whichever query comes first.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "DFBBDBF8-18DE-49b8-83DC-EBC727C62D94";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "045473BC-A37B-4957-B144-68105411ED8E";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "E640F415-539E-4923-96CD-5F093BC250CD";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "2EA7A549-7BFF-4aae-BAB0-22D43111DE49";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "50305597-5E0D-4FF7-B3AF-33D0D9BD52DD";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Both SetACL calls run on each matched key before REG DELETE. -rec cont_obj carries
            // the new owner and entry into every subkey, so REG DELETE can then remove the whole
            // subtree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "535E1379-C09E-4A54-A511-597BAB3A72B8";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "3A2B7FBC-3AD5-48bd-BBF1-0E6CFBD10807";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "61FECA4C-DEB4-4A7E-8D75-51F1132D615B";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "63CEA909-F2B9-4302-B5E1-C68E6D9AB833";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // If WR8_Architecture does not name a folder under APPS, cmd reports that the SetACL
            // program cannot be found. Because the commands are joined with &, REG DELETE still
            // runs on the key.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "A5D5B66B-EEF9-41DB-8D7E-E17C33AB10B0";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "C18552ED-74FF-4FEC-BE07-4CFED29D4887";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "E22331EE-9E7D-4922-9FC2-AB7AA41CE491";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "7CCA6768-8373-4d28-8876-83E8B4E3A969";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "E51DFD48-AA36-4B45-BB52-E831F02E8316";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Mixed case inside the identifier has no effect, because REG QUERY /F ignores case
            // unless /C is given.
            component_Removed = "45F26E9E-6199-477F-85DA-AF1EDfE067B1";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "FF87090D-4A9A-4f47-879B-29A80C355D61";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "76EFD608-E0CE-4887-98E2-F931363C4BC5";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // This is the last Classes query. With the 30 Classes texts and the 59 steps before
            // them, it is the 89th and final Start in the method.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Waits on the last two Classes queries before Close releases the handle of the
            // process started last.
            Remove_Process.WaitForExit();
            // Close frees the resources held for the last started process. Processes started
            // earlier were each awaited and have already ended.
            Remove_Process.Close();
        }
    }
}
