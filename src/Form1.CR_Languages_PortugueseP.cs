/*
 * Strips Portuguese (Portugal) language content from a mounted Windows image and, when boot_Wim is
 * "1", from the extracted boot files under TEMP_Boot. Each step writes a search root into the
 * shared folder_Removed and a match string into component_Removed, builds a command line from
 * them, then starts the shared Remove_Process and blocks until it exits, so steps run strictly one
 * after another. Folder, file and registry-key steps list matches with DIR, WHERE or REG QUERY,
 * take ownership and grant full control through the architecture-specific SetACL executable, then
 * delete with RD, DEL or REG DELETE. Keyboard layout and locale entries are removed only when the
 * second unattended boot language is not Portuguese (Portugal), and Remove_Process is closed at
 * the end.
 */
using System;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Needs WR8_MountFolder, WR8_Architecture, boot_Wim and Remove_Process set up before the
        /// call, because only StartInfo.Arguments is changed here and the other start settings come
        /// from that earlier setup. Returns nothing and reports no outcome. The exit code of each
        /// run is never read, so a pass that finds no matches or cannot delete leaves things as
        /// they were, and the next pass still runs.
        /// </summary>
        private void CR_Languages_PortugueseP()
        {
            // findstr /C: below is given no /I, so it matches case-sensitively. This mixed-case
            // form catches names containing "pt-PT" but not "pt-pt", and the lower-case form is
            // set separately for winsxs and the registry passes.
            component_Removed = @"pt-PT";
            // The path is relative to the image root. It is appended to WR8_MountFolder after a
            // backslash, so it must not start with one.
            folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
            // With WR8_MountFolder "C:\Mount" and WR8_Architecture "x64", the arguments read: /C
            // FOR /F "tokens=* delims= " %X IN ('DIR /A:D /B /S "C:\Mount\Program Files\Common
            // Files\microsoft shared\ink" ^| findstr /C:"pt-PT"') DO APPS\x64\SetACL_x64.exe -on
            // "%X" ... & RD /S /Q "%X" & RD /S /Q "%X". The caret keeps the pipe inside the quoted
            // FOR command. A single % works because the text runs through /C rather than from a
            // batch file.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            // DIR /B /S prints one full path per line. tokens=* with a space delimiter keeps each
            // whole line as %X, so a path containing spaces, such as one under Program Files,
            // reaches SetACL and RD as one quoted argument.
            Remove_Process.Start();
            // Everything after DO, including the & chain, forms the loop body. For each matched
            // folder, SetACL sets ownership and a full-control ACE for S-1-5-32-544 (the built-in
            // Administrators group) recursively through -rec cont_obj, and then RD removes the
            // tree.
            Remove_Process.WaitForExit();
            // This is the same folder pass with only the search root changed, and
            // component_Removed still holds "pt-PT".
            folder_Removed = @"Windows\Boot";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // System32 is scanned at every depth. A matching path anywhere below it, not only a
            // direct child, is passed to SetACL and RD.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // If this folder does not exist in the image, DIR writes its error to standard error,
            // which FOR /F does not read. findstr then gets no input and the loop body never runs.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here until the next assignment, every pass matches the lower-case "pt-pt", for
            // folders, files and registry keys alike.
            component_Removed = @"pt-pt";
            // Matching is done on the full path, not only on the last folder name. Any directory
            // whose path contains "pt-pt", including subfolders of an already matched folder, is
            // handed to RD.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
            // Files are handled here rather than folders. WHERE /r searches recursively with a
            // wildcard pattern, for example *pt-pt*. Ownership and the ACE are set in two separate
            // SetACL calls, then DEL /F /A removes each match.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            // BitLockerDiscoveryVolumeContents lies outside winsxs but reuses the lower-case
            // string set for the winsxs pass.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE /r lists every file under Backup and its subfolders whose name fits *pt-pt*.
            // The FileMaps and Manifests passes that follow differ only in their root.
            folder_Removed = @"Windows\WinSxS\Backup";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This value is a registry path, not a folder. REG QUERY uses it as it stands without
            // joining it to WR8_MountFolder, so the image's software hive must be reachable under
            // HKEY_LOCAL_MACHINE\WR8_Software while this runs.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // REG QUERY /S /K /F "*pt-pt*" compares key names only, recursively, and prints each
            // match as a full key path. That path becomes %X, SetACL acts on it with -ot reg, and
            // REG DELETE /F removes the key and its subkeys without a prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Winners is searched with the same lower-case string as PackageDetect, so both
            // locations are cleared of keys whose names contain "pt-pt".
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
            Remove_Process.Start();
            // Waits for the Winners pass before the next substring is set. All passes read
            // component_Removed and folder_Removed when their argument strings are built, so
            // changing them afterwards does not affect passes already started.
            Remove_Process.WaitForExit();

            // A name such as "Portuguese" contains this string, so the case-sensitive findstr
            // folder pass below still matches it. An all-capitals "PORTUGUESE" would not match.
            component_Removed = @"tuguese";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The only file pass for this string is under Manifests, and the Winners key pass
            // follows it with the same string.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE receives the pattern *7pt-PT.* under Windows\Globalization\ELS. The string is
            // used exactly as it stands, including its leading digit and trailing dot.
            component_Removed = @"7pt-PT.";
            folder_Removed = @"Windows\Globalization\ELS";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // No search is done here. A single known key under the image's system hive is taken
            // over and deleted by its full name.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Portuguese_Portugal";
            // The three commands are joined with & rather than &&, so REG DELETE is attempted even
            // when a SetACL step fails, for example because the key is missing.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // These identifiers are matched as substrings of key names anywhere under Classes.
            // Each pass is waited for before the next one starts.
            component_Removed = @"7AE7416D-AD97-4A4B-B5AC-B3CA7865AFBE";
            // Both identifier passes search the whole Classes tree recursively. Each matching key
            // is deleted together with all of its subkeys.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only component_Removed differs from the previous pass. folder_Removed is assigned
            // the same Classes path again.
            component_Removed = @"C4BF21DA-F1E5-4C7F-A611-2698645B19EF";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here the string is a value name, not a search pattern.
            component_Removed = @"0816";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            // REG DELETE with /V removes only the value named "0816" from the Rfc1766 key and
            // leaves the key itself in place. The SetACL calls before it still act on the whole
            // key, recursing with cont_obj.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F /V " + '"' + component_Removed + '"';
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // boot_Wim is compared with the string "1". Any other value, including null, skips
            // every TEMP_Boot pass in this block.
            if (boot_Wim == @"1")
            {
                // The boot passes search Environment.CurrentDirectory plus "\TEMP_Boot", so they
                // depend on the working directory at call time. For example, with C:\Tool as the
                // current directory, they scan C:\Tool\TEMP_Boot.
                component_Removed = @"pt-PT";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + Environment.CurrentDirectory + @"\TEMP_Boot" + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Both case forms are run over the boot folders because findstr matches
                // case-sensitively.
                component_Removed = @"pt-pt";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + Environment.CurrentDirectory + @"\TEMP_Boot" + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed still holds "pt-pt", so this file pass looks for *pt-pt*
                // anywhere under TEMP_Boot.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + Environment.CurrentDirectory + @"\TEMP_Boot" + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The boot image's software hive is addressed as WR8_Boot_Software, separate from
                // WR8_Software used for the main image.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            // The test compares against the exact display text. Any other selection, or an empty
            // combo box, leads to removal of the keyboard layout and locale data below.
            if (Unattended_Boot_ComboBox_Language_2.Text != @"Portuguese (Portugal)")
            {
                // The trailing underscore narrows the match. A path has to contain "00000816_", so
                // "00000816" followed by any other character is not picked.
                component_Removed = @"00000816_";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A fixed file name replaces the substring here. The two WHERE passes below quote
                // it without * wildcards, so only files named exactly KBDPO.DLL match in System32,
                // SysWOW64 and their subfolders.
                component_Removed = @"KBDPO.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + "\" " + '"' + component_Removed + '"' + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ControlSet001 and ControlSet002 are handled by separate passes. Each deletes its
                // own Keyboard Layouts\00000816 key together with its subkeys.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000816";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // If ControlSet002 is absent from the loaded hive, this pass deletes nothing and
                // the method carries on.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000816";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on, REG DELETE /V removes a single value named "00000816" from the
                // DosKeybCodes and Nls\Locale keys and keeps the keys themselves.
                component_Removed = @"00000816";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Locale passes reuse the value name set for DosKeybCodes, and only
                // folder_Removed changes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + '"' + folder_Removed + @""" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\" /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This block is nested inside the language check. The boot-image keyboard passes
                // run only when boot_Wim is "1" and the second boot language is not Portuguese
                // (Portugal).
                if (boot_Wim == @"1")
                {
                    // The shorter "0816_" string is used for the boot folders, file names and
                    // Winners keys.
                    component_Removed = @"0816_";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S " + '"' + Environment.CurrentDirectory + @"\TEMP_Boot" + @""" ^| findstr /C:" + '"' + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // WHERE receives the pattern *0816_* and searches all of TEMP_Boot
                    // recursively.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + Environment.CurrentDirectory + @"\TEMP_Boot" + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "REG QUERY " + '"' + folder_Removed + @""" /S /K /F " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Unlike the System32 and SysWOW64 passes, the boot pass wraps the name in *
                    // wildcards. Any file whose name contains KBDPO.DLL under TEMP_Boot is
                    // matched.
                    component_Removed = @"KBDPO.DLL";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('" + "WHERE /r " + '"' + Environment.CurrentDirectory + @"\TEMP_Boot" + "\" " + '"' + "*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
            }
            // Reached on every path that does not throw, after the last WaitForExit, to free the
            // resources held by Remove_Process.
            Remove_Process.Close();
        }
    }
}
