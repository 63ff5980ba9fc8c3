/*
 * Removes a set of TrueType fonts from an offline Windows image mounted at WR8_MountFolder, with
 * one method per font. Each method runs the shared Remove_Process through cmd command lines in a
 * fixed order: winsxs component folders, their manifests, matching SideBySide Winners keys in the
 * loaded software hive, the font files in Windows\Fonts, and then the font's registry values.
 * Every step writes component_Removed and folder_Removed, builds StartInfo.Arguments from them and
 * WR8_Architecture, then starts the process and waits. SetACL from the APPS folder takes ownership
 * and grants full control before each delete.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region ComponentsFCs : Components Removal Methods

        /// <summary>
        /// Removes one font from the mounted image in five steps: winsxs folders, their manifests,
        /// SideBySide Winners keys, the font files, then the value in the Fonts registry key.
        /// component_Removed and folder_Removed are shared fields, and each step overwrites them
        /// before building its command.
        /// </summary>
        private void CR_Fonts_DaunPenh()
        {
            // DAUN PENH
            component_Removed = "windows-font-truetype-daunpenh";
            // Relative to WR8_MountFolder, so the mount folder must already hold an applied image.
            folder_Removed = @"Windows\winsxs";
            // "tokens=* delims= " keeps each whole output line, so paths with spaces stay one %X.
            // The ^ escapes the pipe so it runs inside the FOR subquery instead of splitting the
            // outer cmd line. findstr /C: matches the component name as a substring of each full
            // directory path. RD runs twice; the second pass acts on whatever the first one left
            // behind.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& RD /S /Q ""%X"" & RD /S /Q ""%X""");
            // Start reuses the same Process object; only the StartInfo.Arguments change between
            // steps.
            Remove_Process.Start();
            // Blocks until the whole FOR loop has run. The exit code is never read, so a step that
            // matched nothing or failed does not stop the next one.
            Remove_Process.WaitForExit();

            // DAUN PENH + Manifests
            folder_Removed = @"Windows\winsxs\Manifests";
            // The manifests step keeps the winsxs component name. WHERE /r searches the tree
            // recursively for files whose names contain it anywhere. If nothing matches, the FOR
            // loop runs no commands.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            // S-1-5-32-544 is the built-in Administrators SID. SetACL first makes that group the
            // owner, then grants it full control, so DEL can remove files the image protects.
            Remove_Process.Start();
            // The SetACL calls and DEL are joined with &, which runs each command whatever the
            // previous one returned. DEL is therefore tried even when a SetACL call fails.
            Remove_Process.WaitForExit();

            // DAUN PENH + Keys
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // This path requires the image's SOFTWARE hive to be loaded under HKLM as
            // WR8_Software. REG QUERY /K /F limits matches to key names containing the component.
            // Each matched key path becomes %X for SetACL with -ot reg.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE ""%X"" /F");
            // REG QUERY prints full key paths, and each one is passed whole to SetACL and REG
            // DELETE. /F on REG DELETE suppresses the yes/no prompt, so the loop does not stop to
            // wait for input.
            Remove_Process.Start();
            // Waits for the SideBySide steps before component_Removed is switched to the font file
            // name.
            Remove_Process.WaitForExit();


            // DAUNPENH
            component_Removed = @"daunpenh";
            // Only files are deleted here. The registry value that points to them is removed in
            // the next step under its display name, which differs from this file-name fragment.
            folder_Removed = @"Windows\Fonts";
            // "*daunpenh*" matches every file in Windows\Fonts whose name contains the fragment,
            // so one step covers all of the font's files.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            // DEL /A with no attribute letters selects files whatever their attributes, and /F
            // also removes read-only ones, so hidden or system font files are not skipped.
            Remove_Process.Start();
            // If no file under Windows\Fonts contains the fragment, the FOR loop runs no commands
            // and cmd exits once WHERE reports no match.
            Remove_Process.WaitForExit();

            // DAUNPENH + Keys
            component_Removed = @"DaunPenh (TrueType)";
            // This step has no FOR loop because the key path is fixed. SetACL and REG DELETE are
            // called once each, with folder_Removed quoted directly.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // Ownership and the ACE are set on the whole Fonts key, not on the one value, because
            // registry permissions exist only on keys. REG DELETE /V then removes just the named
            // value.
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""");
            // If the value is already absent, REG DELETE fails, but the method still goes on to
            // WaitForExit and Close because no exit code is checked.
            Remove_Process.Start();

            // Waits for the last command before Close releases the Process object's resources.
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        /// <summary>
        /// Same sequence as the DaunPenh method, plus extra registry values for the other styles.
        /// </summary>
        private void CR_Fonts_David()
        {
            // DAVID
            component_Removed = "windows-font-truetype-david";
            // Same winsxs walk as DaunPenh. The paths and flags are identical, so only
            // component_Removed decides what matches.
            folder_Removed = @"Windows\winsxs";
            // %X takes a single percent sign because the FOR runs straight from the cmd command
            // line; inside a batch file it would have to be written %%X.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& RD /S /Q ""%X"" & RD /S /Q ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DAVID + Manifests
            folder_Removed = @"Windows\winsxs\Manifests";
            // Manifests are single files, so this step uses WHERE and DEL instead of DIR and RD.
            // Any manifest whose name contains windows-font-truetype-david anywhere matches,
            // including longer names that merely begin with it.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DAVID + Keys
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // /S searches every subkey level below Winners, and /K limits the match to key names,
            // so values or data that mention the component are not matched.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // DAVID
            component_Removed = @"david";
            // The fragment david matches any file name that contains it. A file such as
            // davidbd.ttf would be deleted by this one step along with david.ttf.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DAVID + Keys
            component_Removed = @"David (TrueType)";
            // From here on, David needs one step per registry value, because REG DELETE /V removes
            // exactly one named value per call.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Remove Keys
            component_Removed = @"David Bold (TrueType)";
            // This is the same key as the previous step. Ownership and the ACE are set again, so
            // this step does not depend on the earlier one having succeeded.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Remove Keys
            component_Removed = @"David Transparent";
            // FontSubstitutes is a different key, so ownership and the ACE are applied to it
            // separately.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
            // REG DELETE /V matches value names without regard to case but otherwise exactly, so
            // David Transparent must be spelled exactly as stored.
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();

            Remove_Process.WaitForExit();
            // Close runs only after the last WaitForExit, so it never cuts off a delete that is
            // still running.
            Remove_Process.Close();
        }

        /// <summary>
        /// Here the font files are matched as "kaiu", not by the component name, because the file
        /// name differs from the component name.
        /// </summary>
        private void CR_Fonts_DFKaiSB()
        {
            // DFKAI-SB
            component_Removed = "windows-font-truetype-dfkaisb";
            // The component string dfkaisb must appear as one contiguous piece in a folder path
            // for findstr to select it; the winsxs, manifest and SideBySide steps all use this
            // name.
            folder_Removed = @"Windows\winsxs";
            // Here a single SetACL call performs both actions, setowner and then ace. The manifest
            // and key steps split them into two calls joined with &.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& RD /S /Q ""%X"" & RD /S /Q ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DFKAI-SB + Manifests
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DFKAI-SB + Keys
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /F uses the same component string wrapped in *, so Winners keys are
            // matched by substring, just as the folders and manifests were.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // KAIU
            component_Removed = "kaiu";
            // Worked example: a file named kaiu.ttf contains kaiu and matches *kaiu*, while
            // *dfkaisb* would miss it. That is why component_Removed changes before this step.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // KAIU + Keys
            component_Removed = @"DFKai-SB (TrueType)";
            // The Fonts key stores the font under its display name, DFKai-SB (TrueType), so the
            // value step switches back from the file fragment to that name.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            // This is the last command of the method. Its wait and Close end the sequence the same
            // way the other font methods do.
            Remove_Process.Start();

            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes the DilleniaUPC font. It runs the usual winsxs, manifest and SideBySide steps
        /// with a shortened component string, deletes the font files by the upcd fragment, then
        /// removes four Fonts values, one per style.
        /// </summary>
        private void CR_Fonts_Dillenia()
        {
            // DILLENIA
            component_Removed = "windows-f..ruetype-dilleniaupc";
            // folder_Removed is relative to WR8_MountFolder here and in the manifest step, but it
            // becomes a full registry path in the Winners step.
            folder_Removed = @"Windows\winsxs";
            // findstr /C: matches this string as a substring, so the ".." has to appear in the
            // folder names for them to match.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& RD /S /Q ""%X"" & RD /S /Q ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DILLENIA + Manifests
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE uses the same string inside "*...*", so a manifest matches only if its name
            // contains the ".." exactly as written.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DILLENIA + Keys
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The same shortened string feeds REG QUERY /F, so Winners key names must also contain
            // the literal .. in the same place to be deleted.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // UPCD
            component_Removed = "upcd";
            // upcd matches any file in Windows\Fonts whose name contains it. Every style's file is
            // deleted in one step, together with any other file that shares the fragment.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            // WHERE /r returns full paths from Windows\Fonts and all of its subfolders, so a
            // matching file nested below it is deleted as well.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DILLENIA + Keys
            component_Removed = @"DilleniaUPC (TrueType)";
            // Four value steps follow, one each for regular, Bold, Bold Italic and Italic. Each is
            // a separate cmd run against the same Fonts key.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DILLENIA + Keys
            component_Removed = @"DilleniaUPC Bold (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DILLENIA + Keys
            component_Removed = @"DilleniaUPC Bold Italic (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DILLENIA + Keys
            component_Removed = @"DilleniaUPC Italic (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // The order of the four value steps does not matter: each sets ownership and the ACE
            // on its own and deletes only its own value.
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();

            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes the DokChampa font with the same five-step sequence. winsxs items are matched by
        /// a shortened component string, and font files by the dokchamp fragment.
        /// </summary>
        private void CR_Fonts_DokChampa()
        {
            // DOKCHAMPA
            component_Removed = "windows-f..-truetype-dokchampa";
            folder_Removed = @"Windows\winsxs";
            // findstr /C: treats its string literally, so the dots in
            // windows-f..-truetype-dokchampa are plain characters, not wildcards. A folder path
            // must contain that exact text to match.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& RD /S /Q ""%X"" & RD /S /Q ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DOKCHAMPA + Manifests
            folder_Removed = @"Windows\winsxs\Manifests";
            // In a WHERE pattern only * and ? are wildcards, so the dots must appear literally in
            // the manifest file names as well.
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DOKCHAMPA + Keys
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE ""%X"" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // DOKCHAMP
            component_Removed = "dokchamp";
            // The fragment is shorter than the font name, so a file name that contains dokchamp
            // but not dokchampa is still matched and deleted.
            folder_Removed = @"Windows\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
            @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& DEL /F /Q /A ""%X""");
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DOKCHAMP + Keys
            component_Removed = @"DokChampa (TrueType)";
            // The value name keeps the full DokChampa spelling, with the final a that the file
            // fragment leaves out, because REG DELETE /V needs the whole name.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = (@"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""");
            Remove_Process.Start();

            // Nothing runs after this step, so this wait only keeps the method from returning, and
            // from reaching Close, while REG DELETE is still running.
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        #endregion
    }
}
