/*
 * Deletes the folders, files and registry entries whose names match Notepad and On-Screen Keyboard
 * patterns, inside the folder tree under WR8_MountFolder and in keys under HKLM\WR8_Software. It
 * does this by running a series of cmd /C command lines through the shared Remove_Process. Each
 * step sets the shared fields component_Removed (a name or substring) and folder_Removed (where to
 * look), builds the Arguments string from them, then calls Start and WaitForExit before the next
 * step overwrites both fields. Most steps use FOR /F to turn the output of DIR, WHERE or REG QUERY
 * into one path per line. For each path they run SetACL_<WR8_Architecture> twice, to set the owner
 * and then add a full-control entry, before RD, DEL or REG DELETE removes the item.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region Notepad
        /// <summary>
        /// Runs nine removal steps in a fixed order, each one waiting for the previous to exit,
        /// then closes Remove_Process. The fields component_Removed and folder_Removed are left
        /// holding the last step's values when it returns.
        /// </summary>
        private void CR_Accessories_Notepad()
        {
            // A substring, not a whole name: in the first three steps anything whose path or key
            // name contains it anywhere is matched.
            component_Removed = "windows-notepad";
            // File-system locations are stored relative to the mount root; each command prefixes
            // WR8_MountFolder and a backslash.
            folder_Removed = @"Windows\winsxs";

            // Worked example with WR8_MountFolder = C:\Mount: the inner command is DIR /A:D /B /S
            // "C:\Mount\Windows\winsxs" | findstr /C:"windows-notepad". It prints the full path of
            // every directory whose path contains the substring. The pipe is written as ^| so it
            // belongs to the quoted inner command rather than to FOR itself. "tokens=*" hands each
            // whole line to %X, so paths with spaces stay in one piece. Each & runs the next
            // command whether or not the one before succeeded. Ownership is set before the ACE is
            // added so that the ACL change is allowed, and the RD only comes after both.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"^| findstr /C:""" + component_Removed + @"""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start is called again on the same Process object once the arguments change.
            // WaitForExit waits for the process started most recently and follows every Start,
            // so no earlier run is still going when the next one begins.
            Remove_Process.Start();
            // No exit code is read, so a step that matches nothing or fails part-way does not stop
            // the later steps.
            Remove_Process.WaitForExit();

            // component_Removed is unchanged here, so this step and the next still search for the
            // substring windows-notepad.
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE /r searches the folder recursively for file names matching the wildcard
            // *windows-notepad* and prints full paths, one per line. DEL /F /Q /A removes each
            // match even when it is read-only, hidden or system, and does so without prompting.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry paths are used as they stand, with no WR8_MountFolder prefix, because they
            // name keys rather than files.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // REG QUERY /S /K /F "*windows-notepad*" searches key names only, recursively below
            // Winners, and prints full key paths. SetACL is called with -ot reg for these. If a
            // listed key lies below one already deleted earlier in the loop, its SetACL and REG
            // DELETE calls find nothing, and the loop simply moves on.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The pattern now narrows to the plain word notepad. It is used for the next two WHERE
            // searches, so any file name containing it is matched, not just one exact name.
            component_Removed = "notepad";
            // The Accessories Start Menu folder of the default user profile, searched for shortcut
            // files whose names contain notepad.
            folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Accessories";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Searching the whole Windows folder of the mounted tree with *notepad* deletes every
            // file under it whose name contains notepad, in any subfolder.
            folder_Removed = @"Windows";

            // This search can return many paths. Each line still gets its own pair of SetACL calls
            // and one DEL.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A single known key, so no FOR loop is used. SetACL and REG DELETE act on this path
            // directly, and -rec cont_obj also reaches its subkeys before the delete.
            folder_Removed = @"HKLM\WR8_Software\Classes\Applications\notepad.exe";

            // REG DELETE without /V removes the whole key with all its values and subkeys. /F
            // suppresses the confirmation prompt.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here component_Removed holds a value name inside the key, not a search pattern.
            component_Removed = "34C79473B74D1D5C_Notepad_lnk_amd64.lnk";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

            // With /V only that one named value is removed and InboxApp itself stays. The SetACL
            // calls still change the owner and ACL of the whole key tree beneath it.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matched as *.txt* against key names under Classes, so every key whose name contains
            // .txt anywhere is deleted along with its subtree.
            component_Removed = ".txt";
            folder_Removed = @"HKLM\WR8_Software\Classes";

            // Same key search and delete as the SideBySide step, but rooted at Classes with the
            // new pattern.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The wildcard *txtfile* matches any key name containing txtfile, not only a key with
            // exactly that name.
            component_Removed = "txtfile";
            folder_Removed = @"HKLM\WR8_Software\Classes";

            // Runs after the .txt step, so keys already deleted by it are no longer listed here.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Close is reached only after the last WaitForExit has returned, so no started run is
            // still going when the Process resources are released.
            Remove_Process.Close();
        }
        #endregion

        #region OnScreenKeyboard
        /// <summary>
        /// Follows the same pattern as the Notepad steps: folders, manifests and SideBySide keys
        /// matched by windows-osk, then files matched by name in System32 and SysWOW64, then
        /// shortcuts, then one registry value. It ends by closing Remove_Process.
        /// </summary>
        private void CR_Accessories_OnScreenKeyboard()
        {
            // Used as a substring for the next three steps: findstr on directory paths, then
            // wildcards for WHERE and REG QUERY.
            component_Removed = "windows-osk";
            folder_Removed = @"Windows\winsxs";

            // Identical in shape to the Notepad folder step. Only the substring passed to findstr
            // differs.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"^| findstr /C:""" + component_Removed + @"""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Still windows-osk, so manifest files whose names contain it are deleted.
            folder_Removed = @"Windows\winsxs\Manifests";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Key names below Winners containing windows-osk are deleted with their subtrees.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The wildcard *osk.exe* matches any file name containing osk.exe, so more files than
            // one exact name may match.
            component_Removed = "osk.exe";
            folder_Removed = @"Windows\System32";

            // Example with WR8_MountFolder = C:\Mount: the inner command is WHERE /r
            // "C:\Mount\Windows\System32" "*osk.exe*".
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same pattern is applied to SysWOW64 as a separate run. Each folder needs its own
            // WHERE because WHERE /r takes one root.
            folder_Removed = @"Windows\SysWOW64";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same two-folder pass as osk.exe, this time for file names containing OskSupport.dll.
            component_Removed = "OskSupport.dll";
            folder_Removed = @"Windows\System32";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\SysWOW64";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This name contains spaces, which is why the pattern is quoted in WHERE. tokens=*
            // keeps each printed path, spaces included, as a single %X.
            component_Removed = "On-Screen Keyboard.lnk";
            folder_Removed = @"Windows\ServiceProfiles";

            // ServiceProfiles is searched recursively, so a shortcut with this name in any profile
            // folder below it is deleted.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The second shortcut location, in the default user's Start Menu Accessibility folder.
            // component_Removed still holds the .lnk name from the ServiceProfiles step.
            folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Accessibility";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X " +
                                                 @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                                                 @"""*" + component_Removed + @"*""') " +
                                                 @"DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" " +
                                                 @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A value name under InboxApp, removed with REG DELETE /V the same way as the Notepad
            // entry.
            component_Removed = "0E5082C2B412155B_On-Screen_Keyboard_lnk_amd64.lnk";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

            // The SetACL calls act on the whole InboxApp key recursively, but only the one named
            // value is deleted.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" " +
                                                 @"-ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                                                 @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" " +
                                                 @"-ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                                                 @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Releases the Process resources after the final step has exited, in the same way the
            // Notepad method ends.
            Remove_Process.Close();
        }
        #endregion
    }
}
