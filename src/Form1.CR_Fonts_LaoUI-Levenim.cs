/*
 * Strips four font families from an offline Windows image by running shell commands through the
 * shared Remove_Process, one method per font family. Each method writes the fields
 * component_Removed and folder_Removed, joins them with WR8_MountFolder and WR8_Architecture into
 * a cmd-style /C argument string, then calls Start and WaitForExit before building the next
 * string. Each command first gives ownership and full control to the well-known Administrators SID
 * S-1-5-32-544 through the architecture-specific SetACL executable. It then deletes folders,
 * files, registry keys or registry values. Every wait blocks the calling thread until that shell
 * exits, and each method ends with Close.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region Windows 8 Reducer Settings
        // Windows 8 Reducer Common Settings

        // Provider Process

        // Image Remove Settings
        #endregion

        #region Remove Components
        /// <summary>
        /// Removes the Lao UI font from the mounted image in three stages: component store folders,
        /// manifests and side-by-side keys, then the font files, then the font registry values.
        /// Each Start launches a new shell on the reused Remove_Process, and a WaitForExit follows
        /// every Start, so each shell has ended before the next one starts and no two commands run
        /// at the same time.
        /// </summary>
        private void CR_Fonts_LaoUI()
        {
            // The winsxs text is matched as a plain substring of each full directory path, so a
            // directory at any depth whose path contains it is caught.
            component_Removed = "windows-font-truetype-laoui";
            // This relative path is joined to WR8_MountFolder, so DIR searches the mounted image
            // rather than the running system.
            folder_Removed = "Windows\\winsxs";

            // FOR /F with tokens=* and delims set to a space hands each output line to %X whole,
            // with leading spaces dropped, so paths containing spaces stay intact. The caret
            // escapes the pipe so it runs inside the quoted listing command instead of splitting
            // the outer command line. DIR /A:D /B /S prints bare full paths of directories only,
            // and findstr /C: matches the text literally, so its dots are not regex wildcards.
            // Everything after DO, chained with &, runs once per matched path, and each & step
            // runs whether or not the one before it succeeded.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            // The argument string was fixed when Arguments was assigned, so later changes to the
            // two fields do not affect this shell.
            Remove_Process.Start();
            // Waiting here ensures the folder deletion has finished before the manifest pass puts
            // new arguments on the same Process object.
            Remove_Process.WaitForExit();

            // component_Removed is kept from the folder pass, so the manifest and side-by-side
            // passes search for the same text.
            folder_Removed = "Windows\\winsxs\\Manifests";

            // WHERE /r lists every file under Manifests whose name contains the component text.
            // DEL /A selects matching files whatever their attributes, archive set or not.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This key path is not prefixed with WR8_MountFolder because REG works on the live
            // registry, so the query only finds keys if a hive is present under HKLM\WR8_Software
            // when the shell runs.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            // REG QUERY /S /K /F with asterisks on both sides searches key names only, at any
            // depth below Winners, for the component text. Each matched key is taken over and
            // granted full control recursively, then removed with all its subkeys by REG DELETE /F
            // without a prompt. Unlike the folder pass, ownership and the ACE are set in two
            // separate SetACL runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            // Waits for the side-by-side registry shell. The folder and manifest shells
            // started before it were waited for already.
            Remove_Process.WaitForExit();

            // A different, shorter search text is used from here, since this pass matches font
            // file names under Windows\Fonts rather than component names.
            component_Removed = "LaoUI";

            folder_Removed = "Windows\\Fonts";

            // With the pattern *LaoUI*, WHERE /r returns the full path of every file under the
            // mounted Fonts folder whose name contains that text. One shell therefore deletes all
            // matches; for example, if two files contain it, the loop body runs twice. DEL /F also
            // removes read-only files, and /Q suppresses prompts.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here component_Removed holds an exact registry value name, not a search
            // pattern: REG DELETE /V removes only a value whose name equals it.
            component_Removed = "Lao UI (TrueType)";

            // The Fonts key is addressed directly, with no FOR loop, since this stage targets
            // known value names; SetACL still processes the whole key recursively before the
            // delete.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            // If the value is absent, REG DELETE fails inside that shell only; this method never
            // reads an exit code, so the next step runs regardless.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The bold face is a separate value under the same key, so it gets its own shell and
            // its own wait.
            component_Removed = "Lao UI Bold (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

            Remove_Process.Start();

            // Waits for the last registry shell before the handle is released. Earlier shells from
            // this method were each waited on as well.
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        /// <summary>
        /// Latha goes through the same six shells as Lao UI: winsxs folders, manifests,
        /// side-by-side keys, font files matched by "latha", and the regular and bold values under
        /// the Fonts key.
        /// </summary>
        private void CR_Fonts_Latha()
        {
            // Only the texts assigned to the two fields differ from the Lao UI method; the command
            // strings are built the same way.
            component_Removed = "windows-font-truetype-latha";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            // WHERE /r prints full paths, so %X can be handed directly to SetACL and DEL without
            // joining it to the mount folder again.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            // The REG QUERY pattern wraps the component text in asterisks, so a key whose name
            // contains it anywhere matches.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Lowercase "latha" still finds mixed-case file names, because WHERE matching ignores
            // case.
            component_Removed = "latha";

            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The value names carry a (TrueType) suffix and must match exactly, because REG DELETE
            // /V does no wildcard matching.
            component_Removed = "Latha (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Latha Bold (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

            Remove_Process.Start();

            Remove_Process.WaitForExit();
            // Close follows the final wait, so the bold-value shell has ended before the handle is
            // freed.
            Remove_Process.Close();
        }

        /// <summary>
        /// Leelawadee has two winsxs component names, regular and bold, so the folder, manifest and
        /// side-by-side passes run twice. That gives nine shells in total: three per component
        /// name, one font-file pass and two value deletions.
        /// </summary>
        private void CR_Fonts_Leelawadee()
        {
            // The two dots are plain characters in every pass that uses this text: findstr /C:
            // matches them literally, and WHERE and REG QUERY treat only * and ? as wildcards.
            component_Removed = "windows-f..truetype-leelawadee";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            // All three passes for the regular component have finished before component_Removed is
            // replaced below.
            Remove_Process.WaitForExit();

            // The bold component text is not a substring of the regular one, nor the reverse, so
            // the earlier passes leave its folders, manifests and keys in place and it needs its
            // own round.
            component_Removed = "windows-f..type-leelawadeebold";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // The short text "leelaw" matches any file name containing it, so this single pass
            // removes every such file under Fonts, whichever component it came from.
            component_Removed = "leelaw";
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Leelawadee (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Leelawadee Bold (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

            Remove_Process.Start();

            Remove_Process.WaitForExit();
            // Close comes only after the ninth wait, so no shell started by this method is still
            // running when its resources are freed.
            Remove_Process.Close();
        }

        /// <summary>
        /// Levenim follows the Lao UI sequence of six shells, using one winsxs component name, the
        /// file text "lvnm" and two exact value names.
        /// </summary>
        private void CR_Fonts_Levenim()
        {
            // As with Leelawadee, the dots in this text are matched literally by findstr and as
            // plain characters by WHERE and REG QUERY.
            component_Removed = "windows-f..-truetype-levenimmt";
            folder_Removed = "Windows\\winsxs";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // The Fonts pass depends only on "lvnm", which shares no spelling with the component
            // text, so changing the component name above does not change which files are deleted
            // here.
            component_Removed = "lvnm";
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG DELETE /V needs this whole value name exactly, including the spaces and the MT
            // and (TrueType) parts. A mismatch leaves the value in place, even though the SetACL
            // steps have already run on the key.
            component_Removed = "Levenim MT (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Levenim MT Bold (TrueType)";

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            
            Remove_Process.Start();

            Remove_Process.WaitForExit();
            // Close runs after the wait for the bold-value shell, the last of the six waits in
            // this method.
            Remove_Process.Close();
        }
        #endregion
    }
}
