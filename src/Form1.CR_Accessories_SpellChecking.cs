/*
 * Strips spelling-related components from an offline Windows image by running a series of shell
 * commands, one after another, through the shared Remove_Process object. Each run is a FOR /F
 * loop. A search command lists matching winsxs folders, manifest files or registry keys. For each
 * listed item, the SetACL executable takes ownership and grants full control, then a delete
 * command removes it. The method reads the form's WR8_MountFolder, WR8_Architecture and
 * Remove_Process, and writes component_Removed and folder_Removed, which only shape the next
 * Arguments string. Runs execute strictly in the order written, and the method ends by closing the
 * Process.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the spelling components from the mounted image. It works in passes of shell
        /// runs: component folders under winsxs, then their manifests, then their SideBySide
        /// Winners keys. Each run first makes the Administrators group (well-known SID
        /// S-1-5-32-544) the owner, then grants it full control, then deletes. The owner order
        /// matters because an owner may always rewrite the access list, even on entries whose
        /// current ACL denies the caller. Requires WR8_MountFolder and WR8_Architecture to be set,
        /// APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe reachable from the working directory, and a
        /// hive loaded at HKLM\WR8_Software for the registry runs.
        /// </summary>
        private void CR_Accessories_SpellChecking()
        {
            // component_Removed and folder_Removed are read only when an Arguments string is
            // built, so both must be set before that line. Changing them later does not alter a
            // run already configured.
            component_Removed = "windows-spelling";
            // Folder passes join WR8_MountFolder and this relative path with a backslash. With a
            // mount folder of C:\Mount, the search root becomes C:\Mount\Windows\winsxs, wrapped
            // in quotes so that a mount path containing spaces stays one argument.
            folder_Removed = "Windows\\winsxs";
            // FOR /F first runs the single-quoted search command to completion and captures its
            // stdout, then runs the body once per output line with that line in %X. The ^ keeps
            // the pipe inside the search command, so the outer shell does not split the whole line
            // there. DIR /A:D /B /S prints the full path of every folder below the root, and
            // findstr keeps only the lines containing the component string. tokens=* with a space
            // delimiter passes the whole line, minus leading spaces, as %X, so a path with spaces
            // stays intact.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // Start launches a new shell run with the current Arguments and returns at once. The
            // WaitForExit after it holds the method until that run ends, so runs never overlap.
            Remove_Process.Start();
            // WaitForExit is called with no timeout, so a stalled search or tool blocks the
            // calling thread until it ends. No exit code is read, so a run that fails does not
            // stop the passes after it.
            Remove_Process.WaitForExit();

            // The commands in the loop body are joined by &, which runs each one after the
            // previous one whatever its result. If taking ownership fails, the grant and the
            // delete are still attempted. If the search prints no lines, the body never runs and
            // the pass changes nothing.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches the Manifests tree recursively for files whose name contains the
            // component string, and prints full paths. DEL /A with no attribute selects the
            // matching files whatever their attributes, archive set or not. /F lets read-only files
            // be removed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\""+"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            // The delete step in manifest passes is DEL, which acts on files, while folder passes
            // use RD on directories. The two passes for a component therefore touch different
            // kinds of entries.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry targets use folder_Removed as a complete key path. WR8_MountFolder is not
            // part of it.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F matches key names only, at any depth under Winners, with the
            // component string wrapped in * wildcards. -ot reg makes SetACL treat %X as a registry
            // key. REG DELETE /F removes the key and all its subkeys without a confirmation
            // prompt.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \""+ folder_Removed + "\" /S /K /F \"*"+ component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            // REG QUERY prints each matching key as a full path starting with HKEY_LOCAL_MACHINE.
            // That full line is what SetACL and REG DELETE receive in %X.
            Remove_Process.Start();
            // A key listed by REG QUERY /S can sit below another listed key. Once the parent is
            // deleted, the later lines for its subkeys name keys that no longer exist, and their
            // commands fail for that line only while the loop continues.
            Remove_Process.WaitForExit();

            // The ".." is copied as it appears in winsxs names for long components, and findstr,
            // WHERE and REG QUERY all compare against those names. The string must stay exactly as
            // it appears on disk.
            component_Removed = "windows-s..tionaries-directory";
            // Case rules differ by pass. findstr without /I compares case-sensitively, but WHERE,
            // and REG QUERY /F without /C, ignore case. Each component string must therefore match
            // the exact case of the winsxs folder names, but not the case of the manifest or key
            // names.
            folder_Removed = "Windows\\winsxs";
            // Each component repeats the same three passes with only component_Removed changed.
            // folder_Removed is reassigned before every Arguments line because the pass before it
            // left a different root in place.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // For windows-s..tionaries-directory, WHERE receives the pattern
            // *windows-s..tionaries-directory*. Any manifest file whose name contains that text
            // anywhere, with anything before or after it, is listed with its full path.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // One component string can select several keys at different depths under Winners. Each
            // listed line gets its own owner change, grant and delete.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            // WaitForExit applies to the process this object started last, so this holds the
            // method until the registry run of this component ends. Runs started earlier in the
            // batch were each waited on already.
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..spellcheck.binaries";
            folder_Removed = "Windows\\winsxs";
            // findstr tests the whole path, so a folder nested inside a matching folder is also
            // listed, after its parent. Once RD /S has removed the parent, the commands for the
            // nested path find nothing, and the loop moves on to the next line.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r prints absolute paths, so %X is a single file inside the mount folder, and
            // SetACL and DEL each act on that one file.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Keys are deleted under the loaded hive, not under the running system's own software
            // key, because every listed path begins with the HKLM\WR8_Software root given to REG
            // QUERY.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..ries-catalan-update";
            folder_Removed = "Windows\\winsxs";
            // -rec cont_obj makes SetACL apply the owner and the access entry to the folder and to
            // everything inside it. RD /S needs this because it deletes the whole tree, not just
            // the top folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // DEL /Q turns off the prompt for wildcard deletes. Here %X is one full path, so each
            // DEL targets exactly one listed manifest.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // If HKLM\WR8_Software is not loaded, REG QUERY reports its error outside stdout. FOR
            // /F then gets no lines, and the registry pass changes nothing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            component_Removed = "windows-s..pellcheck.resources";
            folder_Removed = "Windows\\winsxs";
            // -actn ace with n:S-1-5-32-544;p:full adds an entry that gives the Administrators
            // group full control. This is applied after the owner change and before RD or DEL.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Values or data that contain the component string are never matched. They survive
            // unless the key that holds them is deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..onaries";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            component_Removed = "windows-s..naries";
            folder_Removed = "Windows\\winsxs";
            // RD /S removes the folder with all its files and subfolders. /Q suppresses the
            // confirmation that /S would otherwise ask for, which a shell run with no one at its
            // console could not answer.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..ling-spellcheck-etw";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            component_Removed = "windows-s..ling-host.resources";
            folder_Removed = "Windows\\winsxs";
            // With a mount folder of D:\Img, the search here becomes DIR /A:D /B /S
            // "D:\Img\Windows\winsxs" piped to findstr /C:"windows-s..ling-host.resources". Every
            // listed folder path is passed whole as %X.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..ionaries-deployment";
            folder_Removed = "Windows\\winsxs";
            // The tool path uses WR8_Architecture twice. With a value of x64, the body calls
            // APPS\x64\SetACL_x64.exe, a relative path resolved against the shell's working
            // directory.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // -ot reg tells SetACL the object is a registry key. -rec cont_obj extends the owner
            // and the grant to every subkey, which REG DELETE needs because it removes the whole
            // subtree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            // Every run is followed by its own wait, so no two components' runs
            // overlap before this point.
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..ictionaries";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows-s..dictionaries";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // "autocorrect_" is matched as a plain substring of the full path or key name. Any
            // winsxs folder, manifest or Winners key containing it anywhere is removed.
            component_Removed = "autocorrect_";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // The * wildcards turn autocorrect_ into *autocorrect_*. The underscore is part of the
            // text sought, so a name containing autocorrect without a following underscore is not
            // listed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "SpellDictionaries";
            // This pass searches Windows\Globalization instead of winsxs and removes folders only.
            // It has no manifest or registry step.
            folder_Removed = "Windows\\Globalization";
            // SpellDictionaries is matched case-sensitively against full paths under
            // Globalization. Subfolders of a matching folder are listed too, and they are already
            // gone by the time their own lines are reached.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Unlike the folder passes, these WHERE searches match files by name, at any depth
            // below System32.
            component_Removed = "MsSpellCheckingHost";
            folder_Removed = "Windows\\System32";
            // The pattern *MsSpellCheckingHost* matches any file name that contains the text, with
            // any extension and in any subfolder. Every such file below System32 is deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same search under SysWOW64. If the image has no such folder, WHERE writes its error
            // to stderr. FOR /F reads only stdout, so the loop body does not run.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "MsSpellCheckingFacility";
            folder_Removed = "Windows\\System32";
            // The second file name gets the same two searches as the first. System32 is searched
            // before SysWOW64, and neither search depends on the other.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\""+"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Deletes every key, at any depth under HKLM\WR8_Software\Classes, whose name contains
            // this GUID. Matching is on key names only, not on values that hold the GUID.
            component_Removed = "F1425A67-1545-44A2-AB59-8DF1020452D9";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            // Here folder_Removed is the search root inside the loaded hive. The * wildcards on
            // both sides let REG QUERY match a key whose name wraps the GUID in braces or other
            // text.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "7AB36653-1796-484B-BDFA-E74F1DB7C1DC";
            folder_Removed = "HKLM\\WR8_Software\\Classes";
            // The second GUID gets only this registry pass, and no file or winsxs search runs for
            // either GUID. Both fields keep these last values after the method returns.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            // This is the last wait, so the method returns only after the final registry run ends.
            Remove_Process.WaitForExit();

            // Close frees what this Process object holds for its last run. No shell run is still
            // going then, since each one was waited for.
            Remove_Process.Close();
        }
    }
}
