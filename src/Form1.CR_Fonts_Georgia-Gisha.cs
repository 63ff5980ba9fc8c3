/*
 * Strips the Georgia and Gisha fonts from the Windows tree under WR8_MountFolder by running one
 * shared process object through a fixed series of cmd command lines. Each step puts a search name
 * in component_Removed and a folder or registry path in folder_Removed, builds Arguments from
 * them, then starts the process and waits for it to exit. For each match, the SetACL executable
 * under APPS\<WR8_Architecture> makes the built-in Administrators group (S-1-5-32-544) the owner
 * with full access, and then RD, DEL or REG DELETE removes the match. Each method clears the
 * winsxs folders, manifests and SideBySide Winners keys first, then files in Windows\Fonts, then
 * named values under the Fonts registry key.
 */
using System.Resources;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs eight passes in order for Georgia: three winsxs passes for names containing
        /// windows-font-truetype-georgia, one pass for font files containing georgia, and one pass
        /// for each of four registry values. Each pass exits before the next Arguments string is
        /// built, and the process object is closed at the end.
        /// </summary>
        private void CR_Fonts_Georgia()
        {

            // Removing key folders (winsxs)
            component_Removed = "windows-font-truetype-georgia";
            // folder_Removed is read only when Arguments is built on the next line, so changing it
            // after that point has no effect on this run.
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S lists every folder below winsxs as a full path, and findstr /C: keeps
            // the lines that contain the name as literal text. Because /I is absent, that match is
            // case-sensitive. The pipe is escaped as ^| so that it runs inside the FOR's quoted
            // command. FOR /F with tokens=* passes each whole line, spaces included, to %X. A
            // single % is correct here because the command is not in a batch file.
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "DIR /A:D /B /S " + '"' + WR8_MountFolder  + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
            // Start returns immediately, so WaitForExit follows it, and the next Arguments
            // assignment only affects the following Start. These runs do not overlap.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // component_Removed keeps the name from the folder pass, so manifest files are
            // searched for the same component.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches recursively and matches file names against the wildcard pattern,
            // so every manifest whose name contains the component name is found. Here the owner
            // and the ACE are set in two separate SetACL calls rather than one. DEL /A takes
            // the matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // REG QUERY reads the live registry, so this pass needs a key at this path. If the key
            // is missing, the error goes to stderr, which FOR /F does not read, so no key is
            // deleted.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // /K limits the search to key names and /S makes it recursive, so each matching subkey
            // path becomes %X. SetACL then uses -ot reg for registry objects, and REG DELETE /F
            // removes that key with its subkeys and values without prompting.
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
            Remove_Process.Start();
            // Waits for the process object's latest start, the Winners key pass, before the
            // Fonts steps reuse the same object.
            Remove_Process.WaitForExit();

            // Removing font files and registry values (Fonts)
            component_Removed = "georgia";
            // The shorter name georgia matches every file under Fonts whose name contains it, in
            // any letter case, because file name wildcards ignore case. WHERE /r also descends
            // into any subfolders of Fonts.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // REG DELETE /V takes an exact value name, not a pattern, so each of the four Georgia
            // values needs its own pass, with the name spelled exactly as stored.
            component_Removed = "Georgia (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // This pass has no FOR loop because the Fonts key itself is the target. SetACL sets
            // the owner and full access on the key, recursing through its subkeys, and then REG
            // DELETE /V removes just the one value, with /F suppressing the confirmation.
            Remove_Process.StartInfo.Arguments = "/C" + @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + @""" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only component_Removed differs from the previous pass; folder_Removed is reassigned
            // to the same key, and the command text is otherwise identical.
            component_Removed = "Georgia Bold (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C" + @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + @""" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "Georgia Bold Italic (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C" + @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + @""" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "Georgia Italic (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C" + @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + @""" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Frees the resources held for the last started process after all eight passes have
            // exited.
            Remove_Process.Close();

        }

        /// <summary>
        /// Follows the same pattern as CR_Fonts_Georgia with nine passes. The three winsxs passes
        /// run twice, first for windows-font-truetype-gisha and then for
        /// windows-f..-truetype-gishabold. After that, one pass deletes font files containing
        /// gisha, and two passes delete the Gisha and Gisha Bold registry values.
        /// </summary>
        private void CR_Fonts_Gisha()
        {
            // Removing key folders (winsxs)
            component_Removed = "windows-font-truetype-gisha";
            // As a literal substring, windows-font-truetype-gisha also matches longer folder names
            // that continue with bold, so a full-length ...gishabold folder is removed in this
            // pass as well as in the later bold passes.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The Winners keys are searched with the full gisha component name, which is still
            // held in component_Removed.
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // findstr /C: and the WHERE wildcard treat the two dots as ordinary characters, so
            // only names containing exactly windows-f..-truetype-gishabold match. REG QUERY /F
            // likewise matches the text around its asterisks literally.
            component_Removed = "windows-f..-truetype-gishabold";
            // folder_Removed must be reset to the winsxs root, because the previous pass left it
            // pointing at the Winners registry key.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The manifest search uses the gishabold name set for the folder pass just before it.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Matching Winners subkeys for the bold component are deleted with their whole
            // subtrees, as in the first Winners pass.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Removing font files and registry values (Fonts)
            component_Removed = "gisha";
            // A single pattern pass covers every file under Fonts whose name contains gisha, while
            // the registry values below still need one pass per exact name.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = "/C" + @" FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + "'" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*" + '"' + "'" + ") DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only two values are removed here; another Gisha value name would need its own pass
            // in the same form.
            component_Removed = "Gisha (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // The same owner and access change is reapplied to the whole Fonts key for each value,
            // so each pass can run even if an earlier one failed.
            Remove_Process.StartInfo.Arguments = "/C" + @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + @""" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "Gisha Bold (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = "/C" + @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + @""" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Closes the process object after the ninth pass, as CR_Fonts_Georgia does after its
            // eighth.
            Remove_Process.Close();
        }
    }
}
