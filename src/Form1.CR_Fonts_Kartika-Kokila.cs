/*
 * Removes four font families, one per method, from a Windows image under WR8_MountFolder by
 * running cmd command lines through the shared Remove_Process field. Each method keeps one fixed
 * order: component folders in winsxs, matching files in winsxs\Manifests, matching keys under
 * SideBySide\Winners, matching files in Windows\Fonts, and last the named font values under the
 * Fonts registry key. Before each deletion, the SetACL tool under APPS\<WR8_Architecture> makes
 * S-1-5-32-544 (the well-known SID of the built-in Administrators group) the owner and grants it
 * full control. The fields component_Removed and folder_Removed carry the match text and target
 * from step to step, and each method ends by calling Close() on the shared process object.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the Kartika family. Only StartInfo.Arguments is set here, and the lines are
        /// written for cmd.exe, where /C runs the line and then exits. The program file and any
        /// other start settings come from Remove_Process as set elsewhere. No exit code is read
        /// anywhere, so a pass that finds nothing looks the same to this method as one that deleted
        /// everything it matched.
        /// </summary>
        private void CR_Fonts_Kartika()
        {
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ]
            component_Removed = "windows-font-truetype-kartika"; folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every directory below winsxs, one per line.
            // findstr /C: keeps only the lines that contain the component text. Because tokens=*
            // is used with empty delims, each whole line, spaces included, reaches %X. The
            // commands joined by & after DO run once for each path. Example: with WR8_MountFolder
            // set to C:\Mount the search root is C:\Mount\Windows\winsxs, and a folder named
            // amd64_windows-font-truetype-kartika_x below it would be selected and removed with RD
            // /S /Q.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\"
                + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // This call does not wait, so WaitForExit follows it and the next Start() runs only
            // after this deletion has finished with the same tree.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ]
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches recursively with a *name* wildcard. DEL /A with no attribute
            // selects files whatever their attributes. component_Removed still holds the winsxs name
            // from the first pass; only the folder changes here.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // The first pass listed directories only and removed them with RD, so manifest files
            // whose names contain the component text are left for this WHERE/DEL pass. Example:
            // the pattern becomes *windows-font-truetype-kartika*, which matches that text
            // anywhere in a file name under Manifests.
            Remove_Process.Start();
            // In this pass, owner and ACE are set in two separate SetACL runs, each with -rec
            // cont_obj, before DEL runs, so the delete is not refused by the file's existing
            // permissions. /F lets DEL remove read-only files, and /Q stops it from asking for
            // confirmation.
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Registry ] -> [ Owner ] -> [ Delete ]
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names only, not value names or data, at any depth
            // under Winners. The pattern is the winsxs component text wrapped in * wildcards. Each
            // match is printed as a full path starting with HKEY_LOCAL_MACHINE, and SetACL -ot reg
            // and REG DELETE take that path as it is. If the WR8_Software tree is absent, REG
            // QUERY writes only to stderr, which FOR /F does not read, so the loop body never
            // runs.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """
                + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            // REG DELETE with /F removes the whole matched key, with its subkeys and values,
            // without asking.
            Remove_Process.Start();
            // WaitForExit applies to the most recently started process, the registry pass. The
            // two file passes started before it were already waited for.
            Remove_Process.WaitForExit();
            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] - Enough!
            // Remove [ Files-and-Registry from winsxs folder ] - Enough!

            // [ Remove Fonts Family ]
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ For-Searching-SUBFILES ]
            component_Removed = "kartika"; folder_Removed = @"Windows\Fonts";
            // The Fonts pass reuses the WHERE/DEL form but with the family's short name, so files
            // are picked by a substring of their name. Example: *kartika* selects every file under
            // Windows\Fonts, subfolders included, whose name contains kartika.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] -> [ MATCH-SUBKEY-if-Exists ] & [ MATCH-WORD-if-Exists ] - 2 IN 1 in here!
            component_Removed = "Kartika (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // This registry step does not search. SetACL sets the owner and a full-control ACE on
            // the Fonts key itself, recursively, and then REG DELETE /V removes a single value,
            // named exactly by component_Removed. The key and its other values stay in place. If
            // no value has that exact name, REG DELETE fails and nothing changes.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each style is a separate value, so the same three-command line is rebuilt for the
            // Bold name. folder_Removed is assigned the same Fonts key again, so this step does
            // not rely on what the previous step left in the field.
            component_Removed = "Kartika Bold (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            // Waits for the last value deletion before the handle is released below.
            Remove_Process.WaitForExit();
            // [ Remove Fonts Family ] - Enough!
            // Kick out of all process
            Remove_Process.Close();
        }
        /// <summary>
        /// Removes the Khmer UI family in the same five stages and order as the Kartika method.
        /// Only the match texts differ: KhmerUI without a space for file names, and Khmer UI with a
        /// space for the registry value names.
        /// </summary>
        private void CR_Fonts_KhmerUI()
        {
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ]
            component_Removed = "windows-font-truetype-khmerui"; folder_Removed = @"Windows\winsxs";
            // DIR /S lists a folder before its subfolders. If a matched folder contains another
            // matched folder, the inner path is already gone when its turn comes, so its SetACL
            // and RD commands have nothing to act on. This first SetACL run takes both -actn
            // options, owner and then ACE, in one call.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\"
                + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ]
            folder_Removed = @"Windows\winsxs\Manifests";
            // Manifests is searched with the same component text as the winsxs folders. The text
            // still sits in component_Removed, because only folder_Removed was reassigned above.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Registry ] -> [ Owner ] -> [ Delete ]
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The pattern here is *windows-font-truetype-khmerui*. A Winners subkey whose name
            // contains that text anywhere is found at any depth because of /S. REG QUERY compares
            // without regard to case, since /C is not given.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """
                + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Blocks until the SideBySide registry pass exits; the earlier file passes were
            // already waited for.
            Remove_Process.WaitForExit();
            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] - Enough!
            // Remove [ Files-and-Registry ] at WINSXS folder - Enough!

            // [ Remove Fonts Family ]
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ For-Searching-Subfiles ]
            component_Removed = "KhmerUI"; folder_Removed = @"Windows\Fonts";
            // Here the file search uses KhmerUI, the text with no space, while the registry steps
            // below use value names that contain a space. The two are independent strings, and
            // each must match its own target.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
                        // Remove [ Registry ] -> [ Owner ] -> [ Delete ] -> [ MATCH-SUBKEY-if-Exists ] & [ MATCH-WORD-if-Exists ] - 2 IN 1 in here!
            component_Removed = "Khmer UI (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // Example: this line deletes the value named Khmer UI (TrueType) from ...\Windows
            // NT\CurrentVersion\Fonts. The quotes around the /V argument keep the spaces and
            // parentheses inside one argument.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The Bold value is a separate name in the same key and needs its own call, because
            // REG DELETE /V removes one value per run.
            component_Removed = "Khmer UI Bold (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // [ Remove Fonts Family ] - Enough!
            // Kick out of all process
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes the KodchiangUPC family. It differs from the other three methods in three ways:
        /// its winsxs match text contains two dots, its Fonts file pattern is not the family name,
        /// and it deletes four registry values (regular, Bold, Bold Italic, Italic) instead of two.
        /// </summary>
        private void CR_Fonts_Kodchiang()
        {
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ]
            component_Removed = "windows-f..uetype-kodchiangupc"; folder_Removed = @"Windows\winsxs";
            // As in the other methods, this pass acts on directories whose full path contains the
            // component text. The Manifests and Winners passes below put the same text inside *
            // wildcards, where each dot stands for a literal dot character.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\"
                + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ]
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Registry ] -> [ Owner ] -> [ Delete ]
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // This is the same Winners search as in the other methods. Each matched key is deleted
            // with its whole subtree, so a match near the top also takes any deeper entries that
            // would have matched.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """
                + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] - Enough!
            // Remove [ Files-and-Registry ] at WINSXS folder - Enough!

            // [ Remove Fonts Family ]
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ For-Searching-SUBFILES ]
            component_Removed = "upck"; folder_Removed = @"Windows\Fonts";
            // Example: *upck* selects any file under Windows\Fonts whose name contains upck. What
            // this pass removes is set by that substring, not by the KodchiangUPC family name.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] -> [ MATCH-SUBKEY-if-Exists ] & [ MATCH-WORD-if-Exists ] - 2 IN 1 in here!
            component_Removed = "KodchiangUPC (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // Four value deletions follow, one per name. Each is its own cmd run, so a missing
            // value makes only its own step fail, and the rest still run.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "KodchiangUPC Bold (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG DELETE /V does no pattern matching. The value is removed only if its name equals
            // this string exactly, including the word order Bold Italic and the space before
            // (TrueType).
            component_Removed = "KodchiangUPC Bold Italic (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "KodchiangUPC Italic (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            // The Italic value deletion, the last one started, is waited on like the others.
            Remove_Process.WaitForExit();
            // [ Remove Fonts Family ] - Enough!
            // Kick out of all process
            Remove_Process.Close();
        }

        /// <summary>
        /// Removes the Kokila family with the same stage order as KodchiangUPC, including four
        /// value deletions. All these methods overwrite the Arguments of the one Remove_Process
        /// field, so calls into them must not overlap.
        /// </summary>
        private void CR_Fonts_Kokila()
        {
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ]
            component_Removed = "windows-font-truetype-kokila"; folder_Removed = @"Windows\winsxs";
            // Example: if WR8_Architecture held x86, each loop body would run
            // APPS\x86\SetACL_x86.exe. That path is relative to the working directory of the
            // started process, so the APPS folder has to be found from there.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\"
                + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ]
            folder_Removed = @"Windows\winsxs\Manifests";
            // The pattern *windows-font-truetype-kokila* comes from the value the first pass left
            // in component_Removed. Assigning the Fonts name before this step would change what
            // both Manifests and Winners match.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ LIFO ] - Enough!

            // Remove [ Registry ] -> [ Owner ] -> [ Delete ]
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Only Winners keys whose names match are removed. Values inside other keys that
            // mention kokila are not touched by this pass.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """
                + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // This is the last wait in the winsxs stage.
            Remove_Process.WaitForExit();
            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] - Enough!
            // Remove [ Files-and-Registry ] at WINSXS folder  - Enough!

            // [ Remove Fonts Family ]
            // Remove [ Files ] -> [ Owner ] -> [ Delete ] -> [ For-Searching-SUBFILES ]
            component_Removed = "kokila"; folder_Removed = @"Windows\Fonts";
            // *kokila* selects every file under Windows\Fonts with kokila in its name. Owner and
            // ACE are applied to each path before DEL, so a file the current account could not
            // delete can still be removed.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """
                + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr """
                + @"n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture
                + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Remove [ Registry ] -> [ Owner ] -> [ Delete ] -> [ MATCH-SUBKEY-if-Exists ] & [ MATCH-WORD-if-Exists ] - 2 IN 1 in here!
            component_Removed = "Kokila (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            // The owner and ACE are applied to the Fonts key before the delete so that REG DELETE
            // is not blocked by the key's permissions. With -rec cont_obj they also extend to any
            // subkeys.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "Kokila Bold (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The name is compared exactly, so this step deletes a value only if its stored name
            // has the same spacing as this string, with no space before (TrueType).
            component_Removed = "Kokila Bold Italic(TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last value deletion for the family. The Italic name is set here in the
            // same way as the regular, Bold and Bold Italic names, against the same Fonts key.
            component_Removed = "Kokila Italic (TrueType)"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """
                + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture
                + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE "
                + @"""" + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            // Waits for the Italic deletion, the last one. Close() then releases this Process
            // object's handle and resources; no process is still running by then.
            Remove_Process.WaitForExit();
            // [ Remove Fonts Family ] - Enough!
            // Kick out of all process
            Remove_Process.Close();
        }
    }
}
