/*
 * Removes four fonts (Aldhabi, Andalus, Angsana and Aparajita) from the Windows image under
 * WR8_MountFolder. It does this by building cmd.exe command lines and running them one at a time
 * on the shared Remove_Process component. Each method takes the same steps in the same order:
 * component folders under winsxs, matching files under winsxs\Manifests, matching keys under
 * SideBySide\Winners, font files under Windows\Fonts, and then each named value under the Fonts
 * registry key. Before each delete, the SetACL tool bundled for WR8_Architecture makes the
 * Administrators group owner and grants it full control. The shared fields component_Removed and
 * folder_Removed carry the search text and the target from one step to the next.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs five removal commands for Aldhabi in a fixed order and waits for each one. Every
        /// step overwrites the same StartInfo.Arguments and the same fields, and the next Start
        /// replaces the process that Remove_Process tracks.
        /// </summary>
        void CR_Fonts_Aldhabi()
        {
            // Remove Aldhabi Container
            component_Removed = ("windows-font-truetype-aldhabi");
            // folder_Removed is relative here and is joined to WR8_MountFolder with a backslash,
            // so a mount folder of C:\Mount gives C:\Mount\Windows\winsxs. The component_Removed
            // value set just above stays in place through the Manifests and Winners steps and
            // changes only at the font file step, so moving that assignment earlier would make
            // those steps search for other text.
            folder_Removed = ("Windows\\winsxs");
            // FOR /F runs the quoted listing and passes each output line, kept whole by tokens=*
            // with a space-only delimiter, into %X. DIR /A:D /B /S prints the full path of every
            // folder in the tree, and findstr keeps the lines that contain the component text. The
            // caret makes the pipe part of the inner command, not the outer line. One SetACL call
            // then makes S-1-5-32-544, the Administrators group, owner and grants it full control
            // down the tree, before RD /S /Q removes the folder without prompting.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " RD /S /Q \"%X\"" + " &" + " RD /S /Q \"%X\"";
            // Start only launches cmd.exe and returns at once. In this method a call to
            // WaitForExit follows every Start, and each one waits for the process started most
            // recently on Remove_Process.
            Remove_Process.Start();
            // If no folder matches, the loop body never runs and cmd exits at once, so this wait
            // returns with nothing changed.
            Remove_Process.WaitForExit();

            // Only folder_Removed changes here. The component text from the winsxs step is wrapped
            // in asterisks to form the WHERE pattern, for example *windows-font-truetype-aldhabi*.
            // Owner and ACE are set in two separate SetACL runs joined by &, which runs the next
            // command whether or not the previous one succeeded.
            folder_Removed = ("Windows\\winsxs\\Manifests");
            // WHERE /r searches the folder tree for names that match the *text* pattern, ignoring
            // case, and prints full paths. Unlike the winsxs step, it matches files, not folders.
            // DEL /F removes read-only files. /A with no attribute lets the delete take files
            // whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // Because of this wait, the manifest deletes finish before the registry step starts.
            Remove_Process.WaitForExit();

            // This path is not joined to the mount folder, so the step finds matches only when a
            // key at this path exists when the command runs. If REG QUERY fails, its error goes to
            // stderr, FOR /F reads only stdout, and the loop body is skipped.
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners");
            // REG QUERY /S /K /F searches only key names, not values or data, through the whole
            // subtree for the *component* pattern, and prints each matching key's full path.
            // SetACL is given -ot reg so it acts on registry keys. REG DELETE without /V removes
            // the whole key with its subkeys, and /F skips the confirmation prompt.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // The SideBySide key deletes finish here, before component_Removed is overwritten for
            // the font files.
            Remove_Process.WaitForExit();

            // The file pattern is shorter than the component name. WHERE matches it anywhere in a
            // file name, so *Aldhabi* takes every file under Windows\Fonts, and under its
            // subfolders because of /r, whose name contains that text.
            component_Removed = ("Aldhabi");
            folder_Removed = ("Windows\\Fonts");
            // This uses the same WHERE, SetACL and DEL chain as the Manifests step, now aimed at
            // the Fonts folder of the mounted image.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The value name must match exactly, including the (TrueType) suffix, because REG
            // DELETE /V takes a literal value name, not a pattern.
            component_Removed = ("Aldhabi (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            // There is no FOR loop here because the key path is fixed. SetACL runs directly on the
            // whole Fonts key and its subkeys, then the single named value is removed. If the
            // value is absent, REG DELETE only reports an error and cmd still exits, so the wait
            // returns normally.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Close releases the resources tied to the last process started on Remove_Process. It
            // runs only after that process's wait, and all four methods end this way.
            Remove_Process.Close();
        }

        /// <summary>
        /// Takes the same five steps as CR_Fonts_Aldhabi, with Andalus names. The file pattern
        /// andlso differs from both the component name and the registry value name, so the three
        /// strings are matched separately and each has to fit its own target.
        /// </summary>
        void CR_Fonts_Andalus()
        {
            // Remove Andalus Container
            component_Removed = ("windows-font-truetype-andalus");
            // component_Removed keeps windows-font-truetype-andalus from here through the Winners
            // step.
            folder_Removed = ("Windows\\winsxs");
            // The folder listing walks the whole winsxs tree of the image, so this scan covers
            // every folder once per method.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " RD /S /Q \"%X\"" + " &" + " RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifest files are matched with the pattern *windows-font-truetype-andalus*, built
            // from the unchanged component_Removed.
            folder_Removed = ("Windows\\winsxs\\Manifests");
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // As in the Aldhabi method, this step acts only if this key path exists in the
            // registry when the command runs.
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners");
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE matches *andlso* anywhere in file names under Windows\Fonts, so every file
            // containing that text is deleted in this one step.
            component_Removed = ("andlso");
            folder_Removed = ("Windows\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A single value name is removed for Andalus, so this is the only step that targets
            // the Fonts key in this method.
            component_Removed = ("Andalus (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // All of this method's processes have been waited for by this point, so Close follows
            // the final value delete.
            Remove_Process.Close();
        }

        /// <summary>
        /// Angsana differs from the first two methods only in its font values. One WHERE step
        /// removes the files, then eight separate REG DELETE calls remove eight value names, each
        /// after its own SetACL pass over the Fonts key.
        /// </summary>
        void CR_Fonts_Angsana()
        {
            // Remove Angsana Container
            component_Removed = ("windows-f..truetype-angsana");
            // component_Removed, set just above with its two dots, is used unchanged between the
            // asterisks of the WHERE and REG QUERY patterns, so matching names must contain that
            // exact sequence.
            folder_Removed = ("Windows\\winsxs");
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " RD /S /Q \"%X\"" + " &" + " RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = ("Windows\\winsxs\\Manifests");
            // This has the same shape as the Aldhabi Manifests command, so both SetACL runs and
            // DEL repeat for each matching file.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners");
            // Each matching key is deleted with all its subkeys, so a match high in the tree
            // removes everything below it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"%X\" /F";
            // As in Aldhabi and Andalus, a WaitForExit follows the Winners step here. In this
            // method every step, the font file delete included, is waited for.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // angsa as the file pattern can catch files of several styles in one step, while the
            // registry values below need one step each.
            component_Removed = ("angsa");
            folder_Removed = ("Windows\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each value step is self-contained: it sets owner and ACE on the Fonts key itself
            // before its REG DELETE, so any one step can be removed or moved without taking away
            // the others' access.
            component_Removed = ("Angsana New (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // folder_Removed is set to the same key in every value step. Only component_Removed
            // changes between these calls.
            component_Removed = ("Angsana New Italic (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The value names differ only in their style words, and REG DELETE /V needs each one
            // spelled exactly as stored.
            component_Removed = ("Angsana New Bold (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the fourth of the plain Angsana New values. The AngsanaUPC values follow.
            component_Removed = ("Angsana New Bold Italic (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The UPC names are separate registry values, so four more deletes follow for them,
            // giving eight value steps in this method.
            component_Removed = ("AngsanaUPC (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same two SetACL runs and one REG DELETE repeat here, now with the AngsanaUPC
            // Italic name.
            component_Removed = ("AngsanaUPC Italic (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A missing value only makes REG DELETE report an error. The wait still returns and
            // the next step runs.
            component_Removed = ("AngsanaUPC Bold (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last of the eight value names. The wait after its Start ends the
            // method's work before Close.
            component_Removed = ("AngsanaUPC Bold Italic (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            // This waits for the last value delete started on Remove_Process, the AngsanaUPC
            // Bold Italic entry.
            Remove_Process.WaitForExit();

            // Close runs after that final wait, ending this method the same way as the others.
            Remove_Process.Close();
        }

        /// <summary>
        /// Aparajita follows the Angsana layout with four value names: regular, bold, bold italic
        /// and italic. Each delete targets a different value and is waited for in turn.
        /// </summary>
        void CR_Fonts_Aparajita()
        {
            // Remove Aparajita Container
            component_Removed = ("windows-f..-truetype-aparajita");
            // component_Removed, set just above, has a hyphen after its dots, unlike the Angsana
            // string. The patterns built from it need that exact sequence in the names they match.
            folder_Removed = ("Windows\\winsxs");
            // This is the same folder search and removal as in the other methods. Only the
            // component text has changed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " RD /S /Q \"%X\"" + " &" + " RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = ("Windows\\winsxs\\Manifests");
            // Files under winsxs\Manifests are matched with *windows-f..-truetype-aparajita*.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners");
            // Winners keys whose names contain that same text are deleted with their subkeys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // aparaj as the file pattern matches any Fonts file whose name contains that text, so
            // files of all four styles can go in this one step.
            component_Removed = ("aparaj");
            folder_Removed = ("Windows\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + " DO" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here on, each step removes one named value from the Fonts key after its own
            // SetACL pass.
            component_Removed = ("Aparajita (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The value names are literal, so each style needs its own step.
            component_Removed = ("Aparajita Bold (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here component_Removed is the bold italic value name. The key path and the SetACL
            // runs stay the same as in the steps above.
            component_Removed = ("Aparajita Bold Italic (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The italic value comes last. After it, the method waits once more and then closes
            // the process component.
            component_Removed = ("Aparajita Italic (TrueType)");
            folder_Removed = ("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " &" + " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " &" + " REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            // As in the other methods, this is the last wait after the font values, and it follows
            // the last one started.
            Remove_Process.WaitForExit();

            // Close runs after the italic value's wait, leaving no process from this method
            // running.
            Remove_Process.Close();
        }
    }
}
