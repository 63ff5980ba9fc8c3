/*
 * Strips Russian language folders, files and registry entries from a Windows tree under
 * WR8_MountFolder and from hives loaded under HKEY_LOCAL_MACHINE as WR8_Software and WR8_System,
 * by running a long series of cmd command lines through one shared Process object. For each step
 * CR_Languages_Russian sets component_Removed (the text to match) and folder_Removed (where to
 * look), builds an Arguments string from them plus WR8_MountFolder and WR8_Architecture, then
 * starts the process and waits before setting up the next step. Each matched item first gets a new
 * owner and a full-control entry through the SetACL tool under APPS, then is removed. Extra steps
 * for a TEMP_Boot folder and a WR8_Boot_Software hive run only when boot_Wim is "1", and
 * keyboard-layout and locale removal runs only when the boot language combo box shows something
 * other than "Russian (Russia)".
 */
namespace Win8Reducer
{
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs every step in a fixed order on the calling thread and returns only after the last
        /// one has exited. It relies on Remove_Process already being set up to run cmd, on
        /// WR8_MountFolder and WR8_Architecture being set, and on the hives being loaded under the
        /// HKEY_LOCAL_MACHINE names used below. If a hive is not loaded, the queries find nothing
        /// and those steps do nothing. Exit codes are never read, so a failing step does not stop
        /// the later ones.
        /// </summary>
        private void CR_Languages_Russian()
        {
            // findstr /C: matches its text literally and, without /I, case-sensitively, so this
            // pass finds only paths that contain "ru-RU" in exactly that case; the lower-case
            // spelling gets its own pass on winsxs further down.
            this.component_Removed = "ru-RU";
            // For file steps folder_Removed is a path relative to WR8_MountFolder, joined with a
            // backslash; for registry steps it holds a full key path instead.
            this.folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
            // FOR /F runs the quoted command and hands each output line to %X; tokens=* keeps the
            // whole line, so paths with spaces stay intact. DIR /A:D /B /S prints the full path of
            // every directory below the start folder, and the caret escapes the pipe so that
            // findstr runs inside the FOR's command and is not taken by the outer cmd. The match
            // is made on the whole path, so a directory counts when any part of its path contains
            // the text. If nothing matches, or the folder does not exist, the DO part never runs.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start on the same Process object launches a new cmd.exe each time, using whatever
            // Arguments holds at that moment. Each step is waited for before the next is set up,
            // so no steps run side by side. Each Arguments string must be complete before its
            // Start, because the fields are overwritten right after.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // component_Removed is still "ru-RU" from the step before, so only folder_Removed
            // needs setting for the Windows\Boot search.
            this.folder_Removed = @"Windows\Boot";
            // Inside DO, each & runs the next command whatever the previous one returned. SetACL
            // is given the match with -ot file and makes S-1-5-32-544, the well-known SID of the
            // built-in Administrators group, the owner and grants it full control; -rec cont_obj
            // carries both to every folder and file below. RD /S /Q then removes the whole tree
            // without prompting, and the second RD runs on the same path whether or not the first
            // succeeded.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // System32 and SysWOW64 get the same directory pass. If the image has no SysWOW64
            // folder, DIR prints nothing to its output, so that step removes nothing.
            this.folder_Removed = @"Windows\System32";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\SysWOW64";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            this.Remove_Process.Start();
            // WaitForExit waits for the most recently started command, here SysWOW64. Earlier
            // commands in the same group were each waited for already, so none is still running
            // when the next group begins.
            this.Remove_Process.WaitForExit();
            // The winsxs passes match the lower-case "ru-ru" instead. Because findstr compares
            // case-sensitively, a path containing only "ru-RU" is not picked up here, and "ru-ru"
            // paths under System32, SysWOW64 or Boot were not picked up by the passes above.
            this.component_Removed = "ru-ru";
            // Windows paths compare without regard to case, so "winsxs" here and "WinSxS" below
            // name the same folder.
            this.folder_Removed = @"Windows\winsxs";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Directories removed here take their contents with them, so the file searches that
            // follow only find files left in folders whose own path has no "ru-ru".
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // From here on the "ru-ru" text goes to file and registry searches; component_Removed
            // keeps that value until it is set to "russian".
            this.folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
            // File targets use WHERE /r with "*token*", a recursive wildcard search over file
            // names only. Here owner and ACE are set in two SetACL calls, not one. DEL /F /Q /A
            // deletes matching files whatever their attributes, so a matching file without the
            // archive attribute is deleted too.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Backup, FileMaps and Manifests sit under winsxs, but the directory pass only deleted
            // matching folders; these passes remove single files whose names carry the text inside
            // folders that did not match.
            this.folder_Removed = @"Windows\WinSxS\Backup";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\winsxs\FileMaps";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"Windows\winsxs\Manifests";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Registry steps leave out WR8_MountFolder and put folder_Removed straight into the
            // command as a full key path.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // REG QUERY with /S /K /F "*ru-ru*" walks every subkey and prints the full path of
            // each key whose name matches; /F without /C compares case-insensitively, so keys
            // spelled "ru-RU" are caught too. SetACL runs with -ot reg on each key, and REG DELETE
            // /F removes that key together with its subkeys without prompting.
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            // This wait covers the last Start, the SideBySide\Winners query. Every "ru-ru"
            // step before it was already waited for.
            this.Remove_Process.WaitForExit();
            // For "russian", findstr in the directory pass is case-sensitive, so a folder whose
            // path has only "Russian" with a capital R does not match there, while the REG QUERY
            // pass with the same text compares without regard to case.
            this.component_Removed = "russian";
            this.folder_Removed = @"Windows\winsxs";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // This "russian" directory pass runs on winsxs alone, after the "ru-ru" passes, so
            // directories already removed there are not listed again.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Only Manifests and SideBySide\Winners get the "russian" file and key passes; the
            // other folders searched for "ru-ru" are not searched for this text.
            this.folder_Removed = @"Windows\winsxs\Manifests";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // In ELS only files are searched, and the pattern becomes "*7ru.*", so any file name
            // containing that text, followed by anything, matches.
            this.component_Removed = "7ru.";
            this.folder_Removed = @"Windows\Globalization\ELS";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // From this point some steps act on one fixed key rather than searching: SetACL and
            // REG DELETE get folder_Removed directly, with no FOR /F loop.
            this.component_Removed = "0419";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            // REG DELETE with /V removes only the value named by component_Removed, here "0419",
            // and leaves the key itself; SetACL still changes the owner of the whole Rfc1766 key
            // and, through -rec cont_obj, of every subkey below it. If the value is absent, REG
            // DELETE fails, but the owner and ACE changes made just before stay.
            this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Without /V, REG DELETE /F removes the Russian_Default key and all its subkeys.
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Russian_Default";
            this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The GUID text is matched as a substring of key names across the whole Classes key.
            // Because the pattern is "*...*", keys that have the GUID inside surrounding braces
            // match as well.
            this.component_Removed = "E06A0DDD-E81A-4E93-8A8D-F386C3A1B670";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // folder_Removed is set again to the same Classes key; only component_Removed changes
            // for this second search.
            this.component_Removed = "2CB6CDA4-1C14-4392-A8EC-81EEF1F2E079";
            this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // boot_Wim is compared as a string, so only the exact value "1" enables these steps;
            // null, "0" or any other text skips them.
            if (this.boot_Wim == "1")
            {
                // These steps search TEMP_Boot under the process's current directory at the moment
                // they run, not under WR8_MountFolder. The APPS\ tool path is relative as well and
                // resolves against the directory cmd starts in.
                this.component_Removed = "ru-RU";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // "ru-ru" runs through the case-sensitive findstr filter here too, catching the
                // lower-case directories that the "ru-RU" pass before it skipped.
                this.component_Removed = "ru-ru";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // component_Removed still holds "ru-ru" from the step before, so this file search
                // uses "*ru-ru*" without the field being set again.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This key lives in a hive loaded as WR8_Boot_Software, separate from the
                // WR8_Software hive used above; the query finds nothing unless that hive is
                // loaded.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
            }
            // The comparison is ordinal and case-sensitive against the combo box's displayed text,
            // so the keyboard and locale steps are skipped only when it reads exactly "Russian
            // (Russia)"; an empty selection or any other text runs them.
            if (this.Unattended_Boot_ComboBox_Language_2.Text != "Russian (Russia)")
            {
                // findstr matches "0419_" literally, trailing underscore included: a path with
                // "...0419_..." matches, while one where "0419" is followed by any other character
                // does not.
                this.component_Removed = "0419_";
                this.folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The same "0419_" text is searched as key names under PackageDetect and then
                // under SideBySide\Winners, the two keys searched for "ru-ru" earlier.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This WHERE pattern has no added wildcards, so only files named exactly KBDRU.DLL
                // match, anywhere below System32; KBDRU1.DLL is handled by its own pair of steps.
                this.component_Removed = "KBDRU.DLL";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The same name is searched again under SysWOW64, since System32 and SysWOW64 are
                // separate trees under the mount folder.
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "KBDRU1.DLL";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The 00000419 Keyboard Layouts key is deleted whole in both ControlSet001 and
                // ControlSet002 of the WR8_System hive. If one control set is missing from the
                // hive, only its step fails and the other is still deleted.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000419";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000419";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here on component_Removed is a value name. Each DosKeybCodes and Nls\Locale
                // step deletes only that value with /V, while SetACL still changes ownership
                // recursively on the whole parent key.
                this.component_Removed = "00000419";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The same sequence repeats for 00010419: first both Keyboard Layouts keys are
                // deleted whole, then the value of that name in both DosKeybCodes keys and both
                // Nls\Locale keys.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00010419";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00010419";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // component_Removed must change before the value steps, because the two Keyboard
                // Layouts steps above took their key path from folder_Removed alone and never read
                // it.
                this.component_Removed = "00010419";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Remove_Process.StartInfo.Arguments = @"/C APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Nested check: the boot-image keyboard steps run only when boot_Wim is "1" and
                // the combo box text is not "Russian (Russia)".
                if (this.boot_Wim == "1")
                {
                    // These steps repeat the "0419_" directory, file and SideBySide\Winners passes
                    // for TEMP_Boot and the WR8_Boot_Software hive; the file and key steps reuse
                    // the value without setting it again.
                    this.component_Removed = "0419_";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + this.component_Removed + @"""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Unlike the System32 and SysWOW64 steps, the boot search wraps the name as
                    // "*KBDRU.DLL*", so any file name that contains it matches; KBDRU1.DLL does
                    // not match, because "KBDRU.DLL" is not part of that name.
                    this.component_Removed = "KBDRU.DLL";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "KBDRU1.DLL";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + this.component_Removed + @"*""') DO APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                    this.Remove_Process.Start();
                    // The final wait covers the KBDRU1.DLL search, the last step. Close runs next.
                    this.Remove_Process.WaitForExit();
                }
            }
            // Releases the Process handle once every step has run and been waited for, so no
            // command is still running; Close only drops this object's link to the last one.
            this.Remove_Process.Close();
        }
    }
}
