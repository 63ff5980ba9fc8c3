/*
 * Removes System Restore folders, files and registry entries by running a fixed sequence of cmd
 * command lines through the shared Remove_Process, against the Windows tree under WR8_MountFolder
 * and keys under HKLM\WR8_Software and HKLM\WR8_System. Each step sets the shared fields
 * component_Removed and folder_Removed, builds an argument string from them, starts the process
 * and waits for it, so every step ends before the next begins. Most steps search for matches (DIR
 * piped into findstr for folders, WHERE for files, REG QUERY for keys), and for each hit give
 * ownership to the local Administrators group, grant it full control, then delete. A few steps
 * instead delete one named value from a fixed key, and Remove_Process is closed once the last step
 * has exited.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region System Restore

        /// <summary>
        /// Takes no arguments and returns nothing; all of its work is done by the child cmd
        /// processes. No exit code is read, so when a search finds nothing or a command fails, the
        /// next step still runs as usual.
        /// </summary>
        private void CR_Accessories_SystemRestore()
        {
            // The command lines below assume a cmd shell. Each Start() launches a new process with
            // the current Arguments, and Remove_Process then refers to that newest process.
            // WaitForExit, called right after each Start, waits for that newest process, so no two
            // commands run side by side.
            component_Removed = "windows-systemrestore";
            // This path is relative to WR8_MountFolder, and the command joins the two with a
            // backslash. For example, a mount folder of X:\img makes DIR search
            // X:\img\Windows\winsxs.
            folder_Removed = "Windows\\winsxs";

            // FOR /F runs the quoted inner command and reads its standard output. It then runs the
            // DO body once for each non-empty line, with %X set to that line. tokens=* with a
            // space delimiter drops leading spaces but keeps the whole path, spaces included. The
            // pipe is written ^| so that it belongs to the inner command instead of piping the FOR
            // itself. DIR /A:D /B /S lists every folder below winsxs as a full path. findstr /C:
            // keeps only the paths that contain the component text, and it is case-sensitive
            // because /I is absent.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // In the DO body, & runs each command after the one before, whatever that command's
            // result. Ownership goes first to the Administrators group (well-known SID
            // S-1-5-32-544), so that the group can then be granted full control. Only after that
            // does RD /S /Q remove the folder tree without prompting. -rec cont_obj carries both
            // ACL changes down to the items below %X. %X takes a single percent sign, the form cmd
            // accepts on its command line; a batch file would need %%X.
            Remove_Process.Start();
            // FOR /F gathers the DIR output before the loop starts. A subfolder of a match
            // therefore still comes up after its parent has been removed, and by then its commands
            // find nothing to act on.
            Remove_Process.WaitForExit();

            // The folder pass above lists folders only (/A:D), so files under Manifests are never
            // handed to it. They get this separate file pass, which uses the same component text.
            folder_Removed = "Windows\\winsxs\\Manifests";

            // WHERE /r searches the folder and all its subfolders for file names matching
            // *component*, printing full paths. DEL /A takes a matching file whatever its
            // attributes.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            // With component_Removed set to windows-systemrestore, the pattern is
            // *windows-systemrestore*. Any file below Manifests whose name contains that text is
            // handed to the loop. DEL /F also removes read-only files.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // folder_Removed now holds a registry key path, which is used as is. WR8_MountFolder
            // is not prefixed, and REG accepts the short HKLM root. The command therefore needs a
            // key named WR8_Software to exist under HKLM when it runs.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            // REG QUERY /S /K /F searches the names of all subkeys below Winners, with the text
            // wrapped in wildcards. Each matching key is printed as a full path, and FOR /F skips
            // the blank lines in that output. The ACL steps use -ot reg so that the tool treats %X
            // as a registry key. REG DELETE /F removes that key with all its subkeys and values
            // without asking.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            // When this returns, all three passes for windows-systemrestore are done. The same
            // three-pass block then repeats for each further component name, up to the deployment
            // entry.
            Remove_Process.WaitForExit();

            // Only component_Removed changes from group to group. folder_Removed must be set back
            // to winsxs on the next line because the registry pass left it holding the Winners key
            // path. Without that reset the folder command would search
            // WR8_MountFolder\HKLM\WR8_Software\....
            component_Removed = "windows-s..-srhelper.resources";
            folder_Removed = "Windows\\winsxs";

            // The command text is the same as in the first folder pass; only the component
            // substituted into the findstr filter differs. A change to the removal steps therefore
            // has to be made in every copy.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Reset from the folder pass so that the WHERE search again starts at Manifests for
            // the new component text.
            folder_Removed = "Windows\\winsxs\\Manifests";

            // The pattern becomes *windows-s..-srhelper.resources*. In a WHERE pattern only * and
            // ? act as wildcards, so the dots are ordinary characters that must appear in the file
            // name.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            // This is the same key search, so any key under Winners whose name contains this text
            // is deleted along with its whole subtree.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            // Waits for the registry pass just started. The winsxs and Manifests passes
            // launched before it in this group were each waited for already.
            Remove_Process.WaitForExit();

            // The third component group follows the same order: folders in winsxs, then files in
            // Manifests, then keys under Winners.
            component_Removed = "windows-s..tore-main.resources";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only the text differs from the groups above. The folder pass matches it anywhere in
            // the full path, so a folder whose own name lacks the text is still caught if a parent
            // folder contains it.
            component_Removed = "windows-s..store-adm.resources";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A REG QUERY /F pattern wrapped in * matches the text anywhere in a key name. The
            // same string therefore reaches keys that add other characters on either side of it.
            component_Removed = "windows-s..restore-wmiprovider";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This group uses the same three passes and resets; folder_Removed is again set to
            // winsxs first.
            component_Removed = "windows-s..iprovider.resources";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Another group in the same shape. Each pass waits for the previous one, so the
            // Manifests and Winners searches run only after the folder deletions for this text
            // have ended.
            component_Removed = "windows-s..estore-propertypage";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same pattern as the groups above, applied to this component text.
            component_Removed = "windows-s..pertypage.resources";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last of the three-pass groups. After its registry pass the method moves
            // on to plain file passes outside winsxs.
            component_Removed = "windows-s..mrestore-deployment";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is a single file pass with no winsxs or Winners step. WHERE /r walks
            // PolicyDefinitions and all its subfolders, so with the pattern *SystemRestore* a
            // matching file is deleted whether it sits at the top or in any subfolder.
            component_Removed = "SystemRestore";
            folder_Removed = "Windows\\PolicyDefinitions";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here each name gets two file passes, System32 and then SysWOW64, both below
            // WR8_MountFolder. The pattern *srhelper* matches any file name that contains
            // srhelper, including names with other text before or after it.
            component_Removed = "srhelper";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // If the tree has no SysWOW64 folder, WHERE prints nothing on standard output, which
            // is the only stream FOR /F reads. The loop body then does not run and nothing is
            // deleted.
            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // folder_Removed is reassigned to System32 at the start of each pair because the pass
            // before left it at SysWOW64.
            component_Removed = "srclient";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same System32-then-SysWOW64 pair, now for names containing srcore.
            component_Removed = "srcore";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // rstrui is matched the same way: a file is deleted whenever its name contains the
            // text, wherever it sits below each folder.
            component_Removed = "rstrui";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same pair of passes for names containing srwmi.
            component_Removed = "srwmi";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here the dot is part of the searched text. *sr.mof* matches a file named sr.mof and
            // also any name with other characters before sr or after mof, for example xsr.mof.
            component_Removed = "sr.mof";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last System32/SysWOW64 pair. After it, folder_Removed switches to
            // registry paths.
            component_Removed = "srrstr";
            folder_Removed = "Windows\\System32";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The next three steps have no search loop: each runs once against a fixed key and
            // deletes one named value from it. component_Removed is that value name, slashes and
            // spaces included, and REG takes it literally inside the quotes.
            component_Removed = "COMMONSTART/Programs/Accessories/System Tools/System Restore.lnk";
            // This path uses the long HKEY_LOCAL_MACHINE root, which REG accepts the same as HKLM.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Management\\WindowsFeatureCategories";

            // The ACL tool changes the owner and grants full control on the whole
            // WindowsFeatureCategories key and, through -rec cont_obj, on everything below it,
            // even though only one value is then deleted. REG DELETE /V removes just that value,
            // and /F skips the prompt. If the value is absent, REG reports an error and the ACL
            // changes stay in place.
            Remove_Process.StartInfo.Arguments = ("/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "System Restore";
            // ControlSet001 is named directly under the WR8_System key. The value removed is the
            // one named System Restore, and the quotes keep its space.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\Application";

            Remove_Process.StartInfo.Arguments = ("/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "SystemRestore";
            // /V on the following command limits the deletion to the value named SystemRestore on
            // the Windows key itself.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tree\\Microsoft\\Windows";

            Remove_Process.StartInfo.Arguments = ("/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The trailing dot is part of the searched text. A key whose name contains
            // SrDrvWuHelper followed by a dot matches, but a key named just SrDrvWuHelper does
            // not.
            component_Removed = "SrDrvWuHelper.";
            folder_Removed = "HKLM\\WR8_Software\\Classes";

            // This searches the whole Classes tree below WR8_Software and removes every key whose
            // name contains the text, each with its subkeys.
            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same trailing-dot rule applies: only names containing SrControl immediately
            // followed by a dot match.
            component_Removed = "SrControl.";
            folder_Removed = "HKLM\\WR8_Software\\Classes";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            // Waits for the SrControl. pass. The SrDrvWuHelper. pass started just before was
            // already waited for.
            Remove_Process.WaitForExit();

            // The text is searched without braces. Because /F wraps it in *, a key whose name
            // holds it inside braces still matches. Each match anywhere below Classes is removed
            // with its subtree.
            component_Removed = "0D41EBA2-17EA-4B0D-9172-DBD2AE0CC97A";
            folder_Removed = "HKLM\\WR8_Software\\Classes";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /F is case-insensitive unless /C is given, so the lowercase letters in
            // this text match keys written in either case.
            component_Removed = "883FF1FC-09E1-48e5-8E54-E2469ACB0CFD";
            folder_Removed = "HKLM\\WR8_Software\\Classes";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last Classes search, under the same rules as the two before it.
            component_Removed = "a47401f6-a8a6-40ea-9c29-b8f6026c98b8";
            folder_Removed = "HKLM\\WR8_Software\\Classes";

            Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close runs only after the final WaitForExit and releases what the Process object
            // holds for the last child. By then every child has exited, so nothing is stopped or
            // undone.
            Remove_Process.Close();
        }

        #endregion
    }
}
