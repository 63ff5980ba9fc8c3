/*
 * Strips Armenian-related entries from a mounted Windows image by running a chain of shell
 * commands through the shared Remove_Process, one at a time. Each command first uses SetACL to
 * make the built-in Administrators group the owner of the target and grant it full control, then
 * deletes a registry key, a registry value, a file or a directory. A MIME database value is
 * removed on every call. The winsxs folders, manifests, servicing and side-by-side keys, keyboard
 * DLLs and keyboard and locale registry entries are removed only when the boot language combo box
 * does not show "Armenian (Armenia)". When boot_Wim is "1", matching items are also removed from
 * the boot image extracted under TEMP_Boot and from its loaded hive.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only its Text is read here. The value "Armenian (Armenia)" keeps the Armenian files and
        /// keys in the image; any other text lets them be removed. If the field is still null when
        /// the method runs, reading Text throws.
        /// </summary>
        private ComboBox Unattended_Boot_ComboBox_Language_2;
        #region Components<<<<<<<<<<<<<<<<<<<<<
        #region Armenian_(Remove_Armenian)
        /// <summary>
        /// Every block sets component_Removed and folder_Removed, rebuilds
        /// Remove_Process.StartInfo.Arguments from them, then calls Start and WaitForExit before
        /// the next block reassigns the arguments. Exit codes and output are not read, so a step
        /// that fails or finds nothing does not stop the steps after it. component_Removed and
        /// folder_Removed are class fields used as scratch values. Each block sets the ones it
        /// reads, so after the call they hold whatever the last step that ran left in them.
        /// </summary>
        private void CR_Languages_Armenian()
        {
            // Here component_Removed is a value name inside the Rfc1766 key, not a path fragment.
            // The REG DELETE below uses /V to delete just that one value and leave the key in
            // place.
            component_Removed = "042B";
            // Registry paths under HKEY_LOCAL_MACHINE\WR8_Software, WR8_System and
            // WR8_Boot_Software only resolve if hives are loaded under those names before this
            // method is called.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            // The arguments follow cmd /C syntax, with & chaining three commands that run in turn.
            // First, SetACL sets the owner of the key and, with -rec cont_obj, its subkeys to
            // S-1-5-32-544, the well-known SID of the built-in Administrators group. Next, a
            // second SetACL call adds a full-control entry for that group. Finally, REG DELETE /F
            // removes the value without prompting. Taking ownership first is what lets the ACL be
            // rewritten. APPS\ is a relative path, so it resolves against the working directory
            // the command runs in.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                 "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                 "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            // WaitForExit blocks until the command finishes. This keeps the next assignment to
            // StartInfo.Arguments from overlapping a command still running, and lets later steps
            // see the deletions already done.
            Remove_Process.WaitForExit();
            // The string comparison is exact and case-sensitive. Any other text, including an
            // empty box, runs every removal below. Only this exact string skips them, leaving the
            // MIME value as the sole removal.
            if (Unattended_Boot_ComboBox_Language_2.Text != "Armenian (Armenia)")
            {
                // The trailing underscore narrows the match. A name must contain the literal text
                // "042b_" to be picked up, so names where those four characters are followed by
                // anything other than an underscore are skipped.
                component_Removed = "042b_";
                // This path is relative to WR8_MountFolder, and the command below joins the two
                // with a backslash. For example, a mount folder of C:\Mount gives
                // C:\Mount\Windows\winsxs.
                folder_Removed = @"Windows\winsxs";
                // FOR /F runs the quoted command and loops over each output line as %X. DIR /A:D
                // /B /S lists every directory under winsxs as a bare full path. findstr /C: keeps
                // only lines containing the literal text, and without /I it is case-sensitive, so
                // 042B_ in upper case would not match. The pipe is written ^| so it belongs to the
                // inner command rather than ending the FOR. For each match, one SetACL call takes
                // ownership and grants full control, then RD /S /Q removes the directory tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed +
                                                     "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests is searched separately for files, because DIR /A:D in the step above
                // listed directories only.
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r searches the folder tree for files matching the wildcard *042b_* and
                // prints each full path. With tokens=* and a space delimiter, each whole line,
                // including any spaces in the path, becomes %X. Ownership and the ACE are set in
                // two separate SetACL calls here. DEL /F /Q /A then deletes the file, with /F
                // forcing read-only files and /A taking files of any attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                                                     component_Removed + "*\"') DO APPS\\" +
                                                     WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture +
                                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // REG QUERY /S /K /F searches the subkey names under PackageDetect recursively for
                // the *042b_* pattern and prints each matching key path. The loop hands each path
                // to SetACL and then to REG DELETE /F, which removes the whole key with its
                // values.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture +
                                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This runs the same key search and delete as the previous step, on the
                // SideBySide\Winners tree.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture +
                                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The keyboard DLL is removed by exact file name, searched recursively under
                // System32 and then, in the next step, under SysWOW64. FOR /F reads only standard
                // output, so a tree with no such file gives no loop iterations and nothing is
                // deleted.
                component_Removed = "KBDARME.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" +
                                                     component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture +
                                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SysWOW64 is handled the same way as System32. If the image has no such folder,
                // the search yields no paths.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" +
                                                     component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture +
                                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same pair of searches repeats for the second keyboard DLL. folder_Removed is
                // set back to System32 because the previous step left it on SysWOW64.
                component_Removed = "KBDARMW.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" +
                                                     component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture +
                                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" +
                                                     component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture +
                                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                     WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Whole keyboard layout keys are deleted here. Without /V, REG DELETE /F removes
                // the key along with all its subkeys and values. Both ControlSet001 and
                // ControlSet002 are edited, so neither control set keeps the entry.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000042b";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000042b";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // From here on, component_Removed names a registry value again. It is deleted with
                // /V from DosKeybCodes and Nls\Locale in both control sets, and the keys
                // themselves stay.
                component_Removed = "0000042b";
                // SetACL still changes the owner and adds the ACE on the whole DosKeybCodes key
                // and its subkeys, even though only one value is removed from it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Locale is handled like DosKeybCodes: the same value name is removed from the
                // Nls\Locale key of each control set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The second layout key, 0001042b, goes through the same whole-key delete in both
                // control sets. Its value is then removed from DosKeybCodes and Locale.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0001042b";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0001042b";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Setting component_Removed here makes each of the four value deletes below remove
                // the 0001042b value. The hive paths are the same ones used in the 0000042b steps.
                component_Removed = "0001042b";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed +
                                                     "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" +
                                                     component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // boot_Wim is compared as a string, and only "1" runs the boot image steps; any
                // other value skips them. This block sits inside the language check, so a boot
                // language of "Armenian (Armenia)" also leaves the boot image untouched.
                if (boot_Wim == "1")
                {
                    component_Removed = "042b_";
                    // The boot image is searched under TEMP_Boot in the process's current
                    // directory, read by Directory.GetCurrentDirectory when the command string is
                    // built. Changing the current directory beforehand would point these steps
                    // elsewhere. folder_Removed is not read in these file steps; it still holds
                    // the last Nls\Locale path until the registry step below reassigns it.
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() +
                        @"\TEMP_Boot" + "\" ^| findstr /C:\"" + component_Removed +
                        "\"') DO APPS\\" + WR8_Architecture +
                        "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Unlike the install image, where only a Manifests folder is searched, this
                    // file search spans the whole TEMP_Boot tree. Any file whose name contains
                    // 042b_ is deleted, wherever it sits.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot" + "\" \"*" +
                                                          component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                          ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                          WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Only SideBySide\Winners is searched in the boot hive. No PackageDetect step
                    // runs for it.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                         WR8_Architecture +
                                                         ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                         WR8_Architecture + "\\SetACL_" +
                                                         WR8_Architecture +
                                                         ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // In the boot image the DLL names are wrapped in wildcards, *KBDARME.DLL*, so
                    // a file whose name merely contains that text also matches. This differs from
                    // the exact-name searches of System32 and SysWOW64 above.
                    component_Removed = "KBDARME.DLL";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot" + "\" \"*" +
                                                         component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                         ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                         WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // After this last boot step exits, control falls through both closing braces
                    // to the Close call.
                    component_Removed = "KBDARMW.DLL";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot" + "\" \"*" +
                                                         component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                         ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" +
                                                         WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
            }
            // Close releases the resources held by the process component once every path has
            // finished. A later Start on Remove_Process reuses the same StartInfo.
            Remove_Process.Close();
        }
        #endregion
        #endregion Components
    }
}
