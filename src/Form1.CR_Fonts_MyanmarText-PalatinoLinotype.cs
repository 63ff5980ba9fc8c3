/*
 * Removes five font families from the Windows image mounted under WR8_MountFolder by running one
 * command line at a time on Remove_Process. Each method runs the same stages in the same order:
 * component folders under winsxs, matching manifest files, matching keys under SideBySide\Winners
 * in the loaded software hive, matching files under Windows\Fonts, and last the family's named
 * values under the Fonts registry key. The shared fields component_Removed and folder_Removed
 * carry the search text and the target path into each command string. They are read when that
 * string is built, so each must be assigned before the Arguments line that uses it.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Uses three different search texts for one family. The winsxs component name drives the
        /// folder, manifest and Winners stages, a short file-name fragment drives the Windows\Fonts
        /// stage, and the exact value name drives the Fonts key stage. When a search finds nothing,
        /// its FOR loop body does not run and the method simply goes on to the next stage. A family
        /// that is already partly removed therefore passes through without any step stopping the
        /// method.
        /// </summary>
        private void CR_Fonts_MyanmarText()
        {
            // The winsxs pass lists folders with DIR /A:D /B /S and keeps every line whose full
            // path contains this text. The whole path is tested, so a subfolder of a matching
            // folder is listed too. By the time that subfolder's turn comes, the parent has
            // already been removed along with it, so RD on it just fails and the & chain moves on.
            this.component_Removed = "windows-font-truetype-mmrtext";
            // folder_Removed holds a path relative to the image root here. It is joined as
            // WR8_MountFolder, a backslash, then folder_Removed, so a mount folder of C:\Mount
            // gives the DIR root C:\Mount\Windows\winsxs. Later in the method the same field holds
            // a full registry path, which is used without the mount folder.
            this.folder_Removed = "Windows\\winsxs";
            // The caret escapes the pipe so it belongs to the DIR command inside the FOR
            // subcommand rather than to the outer cmd line. A single %X is correct because the
            // text runs through cmd /C, not from a batch file.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Every Start call is followed by WaitForExit, so this thread blocks until each cmd
            // instance has ended before the next one is set up.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // component_Removed still holds the component name from the first step, so the
            // manifest search uses the same text, as the pattern *windows-font-truetype-mmrtext*.
            // The folder pass above touches only directories, so manifest files need this separate
            // WHERE pass.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches recursively, and the name is wrapped in wildcards on both sides.
            // Every manifest whose file name contains the component text is matched.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // FOR /F runs the WHERE command to the end and collects its output before the loop
            // starts, so deleting files inside the loop does not change the list being walked.
            // With no match, WHERE prints no path on standard output, FOR /F gets no lines and the
            // loop body does not run.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The WR8_Software key must already be the image's software hive, loaded under HKLM
            // before this runs. Otherwise REG QUERY finds nothing and the loop body never
            // executes.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F restricts matches to key names, not values or data, searched
            // recursively under Winners. Each matching key gets its owner and ACL reset before REG
            // DELETE /F removes it without a prompt.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // The & operator runs each command whatever the one before it returned. So REG DELETE
            // is attempted even if a SetACL call fails, and a failure on one key does not keep the
            // loop from going on to the next key.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Font file names use their own short form rather than the component name, so the
            // search text changes here.
            this.component_Removed = "mmrtext";
            // Windows\Fonts is searched with WHERE /r, so matching files in any subfolder below it
            // are deleted too, not only files directly in Fonts.
            this.folder_Removed = "Windows\\Fonts";
            // With component_Removed set to mmrtext, the WHERE pattern is *mmrtext*. It matches
            // any file name containing that text, in any letter case, so a file named mmrtext.ttf
            // and one named mmrtextb.ttf would both be taken.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Registry value names must match exactly, including the "(TrueType)" suffix. A value
            // whose name differs only slightly is left in place.
            this.component_Removed = "Myanmar Text (TrueType)";
            // Unlike the earlier stages, this command has no FOR loop. The key path and the value
            // name are both fixed, so one cmd run sets the key's owner and access and then deletes
            // the value directly.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            // Here ownership and the ACL are set on the whole Fonts key, not on the value, because
            // values carry no security of their own. REG DELETE /V then removes only the named
            // value.
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Close frees the resources of the last started process. The same Process object is
            // configured and started again by the next removal method.
            this.Remove_Process.Close();
        }

        /// <summary>
        /// Runs the same five stages as CR_Fonts_MyanmarText, using the narkisim component text,
        /// the nrkis file fragment and a single Fonts value. The component text here is the full
        /// form, not a shortened one with dots as in the Nirmala UI and Palatino Linotype methods.
        /// </summary>
        private void CR_Fonts_Narkisim()
        {
            // Each method starts by assigning component_Removed and does not rely on what the
            // previous method left there. The field is shared by all the removal methods, and
            // after CR_Fonts_MyanmarText, for example, it still holds Myanmar Text (TrueType).
            this.component_Removed = "windows-font-truetype-narkisim";
            this.folder_Removed = "Windows\\winsxs";
            // This folder pass gives SetACL both actions, setowner and ace, in one call. The file
            // and registry passes below call SetACL twice, once per action. In both forms
            // ownership and access are changed before the delete command in the same chain runs.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Only folder_Removed changes here. component_Removed keeps the narkisim component
            // text for both the manifest search and the Winners search that follow.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // This text matches any Fonts file whose name contains "nrkis", so every style file of
            // this family is removed by one pattern.
            this.component_Removed = "nrkis";
            this.folder_Removed = "Windows\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The value name is passed to REG DELETE /V in quotes, so its spaces and parentheses
            // stay one argument. The match is against the whole value name, with no wildcard.
            this.component_Removed = "Narkisim (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// <summary>
        /// Removes the Nirmala UI family. The winsxs, manifest and Winners searches use the
        /// shortened component text, the Fonts search uses the family fragment, and two fixed value
        /// deletions follow, one for each registered style.
        /// </summary>
        private void CR_Fonts_NirmalaUI()
        {
            // Long component names appear in winsxs shortened with "..". The literal has to use
            // that shortened form, or the folder, manifest and key searches match nothing.
            this.component_Removed = "windows-f..-truetype-nirmalaui";
            // Joined with a mount folder such as C:\Mount, the DIR root is
            // C:\Mount\Windows\winsxs. findstr then keeps each listed path that contains
            // windows-f..-truetype-nirmalaui as one run of characters.
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The stars around the shortened text let it sit anywhere in a key name. Keys that
            // carry extra text before and after the component text are therefore found by REG
            // QUERY /F.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // "Nirmala" matches every file of this family, both regular and bold. Each registry
            // value still has to be deleted separately below.
            this.component_Removed = "Nirmala";
            // folder_Removed goes back to a path relative to the image root. It had held the
            // Winners registry path, which is not joined to WR8_MountFolder.
            this.folder_Removed = "Windows\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "Nirmala UI (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // One REG DELETE removes only one value name, so each style of the family needs its
            // own entry.
            this.component_Removed = "Nirmala UI Bold (TrueType)";
            // The assignment repeats the path the previous step set. So this block does not depend
            // on what the block before it left in the field and still works if that block is
            // removed.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// <summary>
        /// Removes the Nyala family with the same five stages and one Fonts value. The file
        /// fragment here is simply the family name written in lower case.
        /// </summary>
        private void CR_Fonts_Nyala()
        {
            this.component_Removed = "windows-font-truetype-nyala";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // WHERE matches names without regard to case, so the lower-case fragment nyala also
            // finds a file spelled Nyala.ttf. Any other file in Windows\Fonts with nyala anywhere
            // in its name is deleted as well.
            this.component_Removed = "nyala";
            this.folder_Removed = "Windows\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "Nyala (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// <summary>
        /// Removes the Palatino Linotype family. It uses the shortened component text for the
        /// winsxs, manifest and Winners stages and the fragment pala for font files. Four value
        /// deletions follow, one each for the regular, bold, bold italic and italic styles.
        /// </summary>
        private void CR_Fonts_PalatinoLinotype()
        {
            // This is the shortened winsxs form of the component name. It differs from the full
            // font name, so it must be copied exactly as it appears on disk.
            this.component_Removed = "windows-f..pe-palatinolinotype";
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The manifest pattern becomes *windows-f..pe-palatinolinotype*. Each star may stand
            // for any run of characters, while the two dots are matched as part of the name.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The Winners search uses the same shortened text as the folder and manifest searches.
            // A key whose name holds the full, unshortened component name would not match this
            // pattern.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // "pala" is a short substring, and every file in Windows\Fonts whose name contains it
            // is deleted, for example pala.ttf and palab.ttf.
            this.component_Removed = "pala";
            this.folder_Removed = "Windows\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The first of the four value deletions covers the regular style. The three after it
            // differ only in the value name.
            this.component_Removed = "Palatino Linotype (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Every style of this family registered in the hive needs its own value deletion. A
            // style left out of this list keeps a value that points to a file already deleted
            // above.
            this.component_Removed = "Palatino Linotype Bold (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "Palatino Linotype Bold Italic (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "Palatino Linotype Italic (TrueType)";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + this.WR8_Architecture + "\\SetACL_" + this.WR8_Architecture + ".exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }
    }
}
