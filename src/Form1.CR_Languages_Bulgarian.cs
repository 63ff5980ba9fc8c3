/*
 * Removes Bulgarian resources from the image mounted under WR8_MountFolder, and when boot_Wim is
 * "1" also from the TEMP_Boot tree and the WR8_Boot_Software hive. Unless the second unattended
 * language box names Bulgarian, it then removes the 0402_ language pack components, four keyboard
 * DLLs, and five keyboard layout ids with their DosKeybCodes and Nls\Locale values in both control
 * sets. Every step writes the shared fields component_Removed and folder_Removed, builds one cmd
 * line from them and runs it on Remove_Process. The fields carry over between steps, so several
 * steps depend on a value set earlier.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region Languages - BULGARIAN (bg-BG)

        /// <summary>
        /// Removes the Bulgarian (bg-BG) resources from the image mounted under WR8_MountFolder.
        /// When boot_Wim is "1", it does the same in the TEMP_Boot tree under the current
        /// directory. Each step is one command line run through Remove_Process. The arguments start
        /// with /C and use FOR, DIR, RD, DEL and WHERE, so the process has to be a command
        /// interpreter. SetACL is called as
        /// APPS\&lt;architecture&gt;\SetACL_&lt;architecture&gt;.exe, a relative path, so the
        /// working directory must contain the APPS folder. The registry steps address keys under
        /// HKLM\WR8_Software, HKLM\WR8_System and HKLM\WR8_Boot_Software. When a key is absent, the
        /// query prints nothing to standard output and the step removes nothing.
        /// </summary>
        private void CR_Languages_Bulgarian()
        {
            //---- Explorer MUI languages folders ----
            component_Removed = "bg-BG";
            // The first root is a folder under Program Files, not under Windows. DIR /A:D /B /S
            // prints the full path of every folder below the root, one per line, and findstr keeps
            // the lines that contain bg-BG anywhere in the path. So both root\bg-BG and a deeper
            // root\bg-BG\x are listed. After RD removes the first along with its subtree, RD on
            // the second just fails and the & chain goes on.
            folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";
            // Inside the verbatim strings a doubled quote stands for one quote character. With a
            // mount folder C:\Mount and architecture A, the text starts /C FOR /F "tokens=*
            // delims= " %X IN ('DIR /A:D /B /S "C:\Mount\Program Files\Common Files\microsoft
            // shared\ink" ^| findstr /C:"bg-BG"') DO APPS\A\SetACL_A.exe -on "%X" and ends with
            // the RD commands. delims is only a space and tokens=* keeps the rest of the line, so
            // a path with spaces arrives in %X whole.
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                @"^| findstr /C:""" + component_Removed + @"""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& RD /S /Q ""%X"" " +
                @"& RD /S /Q ""%X""";
            // Start returns without waiting, so each Start is followed by WaitForExit. Setting new
            // Arguments and calling Start again launches another process only after the previous
            // one has exited. So the four folder passes run one after another. They search
            // separate folder trees.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Windows\Boot is searched the same way. If a root folder does not exist, DIR lists
            // nothing and findstr passes no line on, so the loop body does not run and nothing is
            // changed.
            folder_Removed = "Windows\\Boot";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                @"^| findstr /C:""" + component_Removed + @"""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& RD /S /Q ""%X"" " +
                @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // All of System32 is walked recursively, so a bg-BG folder at any depth below it is
            // removed, not only the ones directly inside System32.
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                @"^| findstr /C:""" + component_Removed + @"""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& RD /S /Q ""%X"" " +
                @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // FOR /F runs the DIR and findstr pipeline to the end and reads all of its output
            // before the first RD. Removing folders inside the loop therefore does not change the
            // list being walked.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                @"^| findstr /C:""" + component_Removed + @"""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& RD /S /Q ""%X"" " +
                @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            // WaitForExit waits for the process started last, the SysWOW64 pass. The three started
            // before it were each waited for already. It keeps the bg-bg passes below from starting
            // while that pass is still deleting.
            Remove_Process.WaitForExit();

            // findstr without /I compares with case, so the bg-BG passes above skip paths spelled
            // in lower case. This folder pass matches only the lower case "bg-bg". WHERE and REG
            // QUERY /F, used further down with this same value, ignore case, so there it matches
            // either spelling.
            component_Removed = "bg-bg";
            // folder_Removed now points at winsxs, which none of the four bg-BG passes covered.
            // component_Removed keeps the lower-case value through the WHERE and REG QUERY passes
            // until the Rfc1766 step, which is the next step to change it.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                @"^| findstr /C:""" + component_Removed + @"""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& RD /S /Q ""%X"" " +
                @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // BitLockerDiscoveryVolumeContents gets a file pass only. No folder pass is run on
            // this root with either spelling.
            folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
            // WHERE /r lists every file below the root whose name matches the pattern. With
            // *bg-bg* the text may appear anywhere in the name, in any case. Unlike the folder
            // passes, ownership and access are set in two separate SetACL calls before DEL runs.
            // DEL /F also deletes read-only files. /A with no attribute selects files whatever
            // their attributes, so a matching file is deleted whether or not it has the archive bit.
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Backup, FileMaps and Manifests are searched for loose files. The winsxs pass above
            // lists only folders (DIR /A:D), so it never deletes files whose own name contains the
            // text. The path case differs from the lines above. Windows file paths ignore case, so
            // both refer to the same folder.
            folder_Removed = "Windows\\WinSxS\\Backup";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // FileMaps gets the same *bg-bg* pattern and the same ownership, access and DEL
            // sequence as Backup. A file here is deleted as soon as its name contains bg-bg in any
            // letter case. No further check ties it to a particular component.
            folder_Removed = "Windows\\winsxs\\FileMaps";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests is the last of the winsxs file passes. After it the steps move from the
            // file system to the registry hives, which are addressed through HKEY_LOCAL_MACHINE
            // and not through WR8_MountFolder.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /S /K /F searches key names only (/K) through the whole subtree (/S). Each
            // output line with a matching key's full path becomes %X. For a registry key, SetACL
            // -ot reg with -rec cont_obj also applies to every subkey. REG DELETE without /V
            // removes the key together with its subtree. /F skips the confirmation prompt, so the
            // command does not stop and wait for input.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // With bg-bg the inner command is REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_Software\...\PackageDetect" /S /K /F "*bg-bg*". Each key
            // path line it prints, such as ...\PackageDetect\<name containing bg-bg>, becomes %X.
            // The owner change, the access change and REG DELETE then run on that key in that
            // order.
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Winners is searched the same way as PackageDetect, with key names only and the full
            // subtree.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The PackageDetect process was waited for, so its deletions are finished before this
            // query starts. The two searches cover separate subtrees, so neither changes what the
            // other finds.
            Remove_Process.StartInfo.Arguments = "/C " +
                @"FOR /F ""tokens=* delims= "" %X IN " +
                @"('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                @"DO " +
                @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Waits for the Winners pass, the last process started. The PackageDetect pass started
            // just before it was already waited on.
            Remove_Process.WaitForExit();

            // The value name is fixed, so SetACL targets the Rfc1766 key itself, with -rec
            // cont_obj covering its subkeys. REG DELETE /V removes only the value named 0402 and
            // leaves the key in place.
            component_Removed = "0402";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            // This command has no FOR loop. SetACL changes the owner and access of the Rfc1766 key
            // even when no value named 0402 exists. In that case REG DELETE fails and nothing else
            // is affected.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
            @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
            @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
            @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
            @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The whole block uses Directory.GetCurrentDirectory() with TEMP_Boot as its root in
            // place of WR8_MountFolder. folder_Removed plays no part in its file-system commands
            // and is set again only for the Winners registry step.
            if (boot_Wim == "1")
            {
                // component_Removed is set again here because the step before left it at "0402".
                // This block runs only when boot_Wim is exactly the string "1".
                component_Removed = "bg-BG";
                // The boot passes search the whole TEMP_Boot tree under
                // Directory.GetCurrentDirectory() rather than named subfolders. Both that path and
                // the relative APPS path depend on the current working directory.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" " +
                    @"^| findstr /C:""" + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& RD /S /Q ""%X"" " +
                    @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the same case split as in the mounted image. This folder pass finds only
                // lower case. The WHERE and REG QUERY passes below reuse "bg-bg" and ignore case.
                component_Removed = "bg-bg";
                // findstr is given one fixed spelling each time, which is why two DIR passes run.
                // A path spelled in a third way, for example BG-BG, would match neither of them.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" " +
                    @"^| findstr /C:""" + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& RD /S /Q ""%X"" " +
                    @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE walks TEMP_Boot for files whose names contain bg-bg in any case. The
                // folder passes have already removed folders with either spelling, so only files
                // outside those folders are left for this pass to find.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The boot image's Winners key is searched under WR8_Boot_Software with the
                // "bg-bg" value that is still set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // folder_Removed was last set to the Rfc1766 key and is not used by the TEMP_Boot
                // file-system passes, so it has to be assigned here before the Winners command is
                // built.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }

            //---- Language pack language ----
            if (Unattended_Boot_ComboBox_Language_2.Text != "Bulgarian (Bulgaria)")
            {
                // This block runs only when the second language box does not read exactly
                // "Bulgarian (Bulgaria)". The != comparison is ordinal and case-sensitive, so any
                // other text, including an empty box, removes the language pack parts. The
                // trailing underscore is part of the search text. Names that contain 0402 without
                // an underscore straight after it are therefore not matched.
                component_Removed = "0402_";
                // 0402_ contains no letters, so the case-sensitive findstr comparison makes no
                // difference here, unlike in the bg-BG and bg-bg passes. Only the winsxs tree is
                // searched for folders with this text. The four resource trees from the start of
                // the method are not searched with it.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " +
                    @"^| findstr /C:""" + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& RD /S /Q ""%X"" " +
                    @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds 0402_ from the folder pass. It stays set through
                // the Manifests, PackageDetect and Winners steps and changes only at the first
                // keyboard DLL.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG QUERY /F with *0402_* matches key names under PackageDetect that contain
                // that text. Each matching key is deleted with its subkeys after SetACL has run on
                // it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Winners is the last search driven by 0402_. The steps after it use fixed file
                // names and fixed key paths, so none of them depends on what a key search returns.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE with a bare file name and no wildcard matches only that exact name, in any
                // case, in any subfolder below the root. So KBDBU.DLL does not also pick up
                // KBDBULG.DLL. System32 and SysWOW64 are searched one after the other for each
                // file name.
                component_Removed = "KBDBU.DLL";
                folder_Removed = "Windows\\System32";
                // With KBDBU.DLL and a root of C:\Mount\Windows\System32, the inner command is
                // WHERE /r "C:\Mount\Windows\System32" "KBDBU.DLL". Each full path it prints,
                // whether in System32 or in any subfolder, goes through the two SetACL calls and
                // then DEL.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same name is searched under SysWOW64 in a separate pass. If the image has no
                // SysWOW64 folder, WHERE prints no path on standard output, FOR /F gets no lines
                // and this pass does nothing.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each DLL block sets component_Removed once and then runs the System32 pass and
                // the SysWOW64 pass, so both passes use the same file name. folder_Removed is
                // reset to System32 at the start of each block because the previous block left it
                // at SysWOW64.
                component_Removed = "KBDBGPH.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This pair of passes is the only place that removes KBDBULG.DLL from the mounted
                // image. No earlier pass there matched that name.
                component_Removed = "KBDBULG.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // KBDBGPH1.DLL also needs its own passes. The exact-name search for KBDBGPH.DLL
                // does not match a name that has a 1 before the dot.
                component_Removed = "KBDBGPH1.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN " +
                    @"('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') " +
                    @"DO " +
                    @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                    @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                    @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                    @"& DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The key paths are fixed, so no search is needed. The whole layout key is deleted
                // together with its subkeys. ControlSet001 and ControlSet002 are separate keys in
                // WR8_System, and each one is changed on its own so that neither keeps the entry.
                // When a key does not exist, SetACL and REG DELETE both fail, and the & chain
                // simply carries on.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000402";
                // The resulting cmd line runs the owner change, then the access change, then REG
                // DELETE "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard
                // Layouts\00000402" /F, all in one cmd run.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ControlSet002 gets the same command with only the control set changed. Both keys
                // are in the WR8_System hive, which must already be loaded under
                // HKEY_LOCAL_MACHINE at this point.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is now 00000402 and keeps that value through the DosKeybCodes
                // and Nls\Locale steps that follow. The Locale deletes rely on the value carrying
                // over. REG DELETE /V removes only the named value. The DosKeybCodes key itself
                // stays, although SetACL still changes the owner and ACL of the whole key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // DosKeybCodes is under Keyboard Layout, in the singular, while the layout keys
                // above are under Keyboard Layouts, in the plural. The two paths name different
                // keys. The ControlSet001 command ends with REG DELETE "...\Keyboard
                // Layout\DosKeybCodes" /F /V "00000402", so other layout codes in that key stay.
                component_Removed = "00000402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The ControlSet002 copy of DosKeybCodes loses the same value. component_Removed
                // is not set again because it still holds 00000402.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This step uses the value that component_Removed kept from the DosKeybCodes step
                // above, not a new one.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // After this step the first layout id is gone from all six places: the two layout
                // keys, the two DosKeybCodes values and the two Locale values.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same pattern repeats for the next layout id. First the layout key is removed
                // in both control sets, then that id's value in DosKeybCodes and in Nls\Locale.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00010402";
                // 00010402 goes through the same six steps. folder_Removed is the only field
                // changed for the two layout key deletions. component_Removed still holds 00000402
                // here, and REG DELETE without /V does not read it.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00010402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // component_Removed is set after folder_Removed and before the DosKeybCodes
                // command is built. The command reads the value when its string is put together.
                // Assigning it any later would delete the previous layout id's value again.
                component_Removed = "00010402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The next layout id, 00020402, repeats the six-step pattern: the two layout keys
                // first, then the DosKeybCodes and Locale values in ControlSet001 and
                // ControlSet002.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00020402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00020402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // component_Removed changes to 00020402 before the DosKeybCodes command is built.
                // The following three value deletions reuse that value as well.
                component_Removed = "00020402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The id 00030402 follows the same order, and only the id text differs from the
                // blocks before it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00030402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00030402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                component_Removed = "00030402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // 00040402 is the last layout id handled. After its Locale values are removed,
                // component_Removed keeps 00040402 until the boot block, if it runs, sets it to
                // 0402_.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00040402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00040402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                component_Removed = "00040402";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                @"-on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //---- Boot ----
                if (boot_Wim == "1")
                {
                    // This is the boot image part of the language pack removal. It runs only when
                    // the language check above lets it through and boot_Wim is "1". The same 0402_
                    // text is used first for a folder pass and then for a file pass over
                    // TEMP_Boot.
                    component_Removed = "0402_";
                    // The command text is the same as the mounted-image folder pass except for its
                    // root. That root, Directory.GetCurrentDirectory() joined with TEMP_Boot, is
                    // searched as a whole and not only its winsxs subfolder.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" " +
                        @"^| findstr /C:""" + component_Removed + @"""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& RD /S /Q ""%X"" " +
                        @"& RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The file pass runs after the folder pass, so files inside the folders just
                    // removed are no longer found. Only loose files with 0402_ in their names are
                    // left for it.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                        @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // folder_Removed still holds the last ControlSet002 Nls\Locale key, so it is
                    // set to the boot hive's Winners key before the command is built.
                    // component_Removed still holds 0402_.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                        @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Here each name is wrapped in * wildcards, unlike the mounted-image passes.
                    // Any file whose name contains the text matches. *KBDBU.DLL* still does not
                    // match KBDBULG.DLL, because in the pattern the dot directly follows KBDBU.
                    component_Removed = "KBDBU.DLL";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                        @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The pattern *KBDBGPH.DLL* also matches a name such as XKBDBGPH.DLL, because
                    // a star may stand for any leading text. It does not match KBDBGPH1.DLL, where
                    // the 1 comes before the dot.
                    component_Removed = "KBDBGPH.DLL";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                        @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // *KBDBULG.DLL* is what finds this file in TEMP_Boot. The earlier *KBDBU.DLL*
                    // pattern does not reach it.
                    component_Removed = "KBDBULG.DLL";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                        @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // KBDBGPH1.DLL is the last name searched. Only TEMP_Boot is searched for these
                    // DLLs in this block, since the System32 and SysWOW64 passes above covered the
                    // mounted image.
                    component_Removed = "KBDBGPH1.DLL";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN " +
                        @"('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') " +
                        @"DO " +
                        @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                        @"& APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe " +
                        @"-on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    // Waits for the last of the four keyboard file passes; the others were waited for.
                    Remove_Process.WaitForExit();
                }
            }

            // Every path reaches this point right after a WaitForExit. Close releases the
            // resources held by Remove_Process. No process started here is still running by then.
            Remove_Process.Close();
        }
        #endregion
    }
}
