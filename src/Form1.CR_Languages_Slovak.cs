/*
 * Strips Slovak language material from a mounted Windows image by running a series of command
 * lines through one shared Process object, Remove_Process. Each step writes a new Arguments
 * string, starts the process and waits for it, so steps run one after another and later steps see
 * what earlier ones removed. File and folder steps search below WR8_MountFolder or a TEMP_Boot
 * folder under the current directory, and registry steps search keys below HKEY_LOCAL_MACHINE
 * roots such as WR8_Software and WR8_System. Each target is given a new owner and a full-access
 * entry through SetACL before it is deleted. The fields component_Removed and folder_Removed carry
 * the current search text and root from step to step; boot-image steps depend on boot_Wim, and
 * keyboard and locale steps on the second boot language box.
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs all removal steps in a fixed order on the calling thread, which stays blocked until
        /// the last WaitForExit returns. No ExitCode is read, so a step that fails or finds nothing
        /// does not stop the steps after it. WR8_MountFolder, WR8_Architecture and boot_Wim are
        /// read while the strings are built, so they must hold their values before the call.
        /// </summary>
        private void CR_Languages_Slovak()
        {
            // component_Removed is the search text and folder_Removed the search root. Both are
            // fields read by the Arguments strings, so each assignment must come before the string
            // that uses it, and a value stays in effect until it is reassigned: "sk-SK" serves the
            // four folder steps that follow.
            component_Removed = "sk-SK";
            // This is a relative root, appended to WR8_MountFolder after a backslash. With a mount
            // folder of C:\Mount the search starts at C:\Mount\Program Files\Common
            // Files\microsoft shared\ink.
            folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
            // DIR /A:D /B /S prints every subfolder below the root as one full path per line. The
            // pipe is written ^| so the outer shell passes it into FOR's inner command instead of
            // piping FOR itself. findstr /C: keeps lines that contain the literal text anywhere in
            // the path, and FOR /F with tokens=* passes each whole line to the body as %X. Each &
            // runs the next command whether or not the one before it succeeded.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F "+ @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
            // Start does not wait on its own, so WaitForExit follows it. Later steps reuse the same
            // Process object, and each of them is waited for the same way.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same folder loop with a new root, and component_Removed still "sk-SK". Because
            // findstr matches anywhere in the path, a folder named sk-SK and every folder below it
            // each produce a line and are passed to the loop body.
            folder_Removed = @"Windows\Boot";
            // SetACL is called through a relative path built from WR8_Architecture, so it is found
            // only if APPS lies under the working directory of the started process. If it is not
            // found, the & still lets RD run.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // System32 is listed through its whole tree before findstr filters it. Only paths that
            // contain the text with this exact casing are removed.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // If this folder does not exist in the mounted image, DIR writes its error to standard
            // error while FOR /F reads only standard output. The loop body then runs zero times
            // and the step removes nothing.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // findstr without /I compares case-sensitively, so the casing of component_Removed
            // decides what matches. A folder name that contains "sk-sk" in lower case is found
            // here, while the earlier "sk-SK" text would miss it.
            component_Removed = "sk-sk";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE /r lists single files whose names match *sk-sk*. DEL is used for these, not
            // RD. Ownership and the ACE are set in two separate SetACL calls here, while the
            // folder steps above do both in one call. DEL /A picks matching files whatever
            // their attributes.
            folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
            // With component_Removed set to "sk-sk", the WHERE pattern becomes "*sk-sk*", so any
            // file below the root whose name contains that text matches. WHERE prints one full
            // path per line, and each line becomes %X.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This root lies inside Windows\winsxs, which the folder step above already searched.
            // That step only matched folder paths, so files whose own names contain sk-sk but sit
            // in folders that do not are caught here.
            folder_Removed = @"Windows\WinSxS\Backup";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same file step for Manifests. Each match costs two SetACL runs and a DEL, all inside
            // the single process started for the whole list.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry steps need keys under HKEY_LOCAL_MACHINE\WR8_Software at run time. If that
            // key is absent, REG QUERY writes only an error to standard error and nothing is
            // deleted.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // REG QUERY /S /K /F "*sk-sk*" searches key names only, recursively, and prints each
            // matching key as a full path that becomes %X. SetACL with -ot reg and -rec cont_obj
            // sets the owner and then the access entry on that key and its subkeys, and REG DELETE
            // /F then removes the key without a prompt. The DO keyword is built from "D" and "O ",
            // which join into the same text.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Winners is searched with the same pattern, since component_Removed still holds
            // "sk-sk" from the winsxs step.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here component_Removed is a value name, not a pattern. No FOR loop runs, so the
            // target is exactly one value under one fixed key.
            component_Removed = "041B";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            // A registry value has no security of its own, so the owner and access entry are
            // applied to the whole Rfc1766 key and, through -rec cont_obj, to its subkeys. REG
            // DELETE with /V then removes only the value named by component_Removed and leaves the
            // key in place.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Without /V, REG DELETE removes this key together with all its subkeys.
            // folder_Removed holds a full registry path here, not a path under the mount folder.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Slovak_Default";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /F puts this text between wildcards, so a key whose name wraps it in
            // braces, e.g. {FBA89535-...}, still matches. The root is all of Classes, so REG QUERY
            // walks that entire tree, and every key whose name contains the text is deleted, under
            // whatever parent it sits.
            component_Removed = "FBA89535-BFAB-4EF7-804C-109186BF507B";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Second search over the same root with another text. folder_Removed is set to the
            // same value again, so this step does not depend on the step before it.
            component_Removed = "2652B813-2260-4EF3-A311-74A7AC6513D7";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();



            // boot_Wim is compared as a string, so only the exact text "1" enables these steps,
            // and null, empty or any other value skips them. The root is TEMP_Boot under
            // Directory.GetCurrentDirectory, read at the moment each string is built.
            if (boot_Wim == "1")
            {
                // component_Removed is set back to "sk-SK" because the Classes steps left it
                // holding their search text.
                component_Removed = "sk-SK";
                // Same folder loop as for the mounted image, with TEMP_Boot as root.
                // folder_Removed is not read by this string.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The lower-case text set here is also read by the file step and the registry step
                // that follow in this block.
                component_Removed = "sk-sk";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File step over TEMP_Boot with the pattern "*sk-sk*". It catches matching files
                // in folders whose paths did not match either folder step.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The boot-side registry search uses the WR8_Boot_Software root instead of
                // WR8_Software, and only the Winners key is searched there.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }



            // The comparison is exact and case-sensitive. The keyboard and locale steps below are
            // skipped only when the second boot language box shows exactly "Slovak (Slovakia)"; an
            // empty box or any other text lets them run.
            if (Unattended_Boot_ComboBox_Language_2.Text != "Slovak (Slovakia)")
            {
                // The trailing underscore narrows the findstr match: a path containing 041b_
                // matches, while one where 041b is followed by another character does not. findstr
                // is case-sensitive here, so 041B_ in upper case is not matched.
                component_Removed = "041b_";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File step inside Manifests with the pattern "*041b_*". Together with the folder
                // step above, it covers both folders and single files whose names carry this text.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // PackageDetect and then Winners get the same key-name search as the sk-sk steps,
                // now with *041b_*.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // WHERE gets the bare file name with no wildcards here, so only files named
                // exactly KBDSL.DLL anywhere under the root match. KBDSL1.DLL is handled by its
                // own steps.
                component_Removed = "KBDSL.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";
                // The same file search for SysWOW64. If that folder is absent, WHERE prints an
                // error and the loop body runs zero times.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second keyboard file is searched the same way, first under System32 and then
                // under SysWOW64.
                component_Removed = "KBDSL1.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Keyboard Layouts entries are deleted as whole keys, first in ControlSet001 and
                // then in ControlSet002. Each control set is its own key tree, so the same key is
                // deleted from both. These key deletions do not read component_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000041b";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000041b";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the text is a value name: REG DELETE with /V removes the value
                // 0000041b from DosKeybCodes in both control sets and leaves the keys in place.
                // SetACL still runs on the whole key with -rec cont_obj before each delete.
                component_Removed = "0000041b";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Nls\Locale loses the value of the same name. Only folder_Removed changes, so
                // component_Removed stays "0000041b" for both control sets.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // These two steps delete the whole 0001041b keys. Their strings do not read
                // component_Removed, which still holds "0000041b" until it is set below.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0001041b";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0001041b";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Value removal for the second text, 0001041b, repeats the DosKeybCodes and
                // Nls\Locale pair for each control set.
                component_Removed = "0001041b";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();




                // This block runs only when the language box check and boot_Wim == "1" both hold,
                // so TEMP_Boot loses its 041b_ entries and keyboard files only in that case.
                if (boot_Wim == "1")
                {
                    // 041b_ is read by the folder loop, the file loop and the Winners search in
                    // this block, since each of them comes after this line.
                    component_Removed = "041b_";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" " + @"^|" + @" findstr /C:""" + component_Removed + @"""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"RD /S /Q ""%X"" " + @"& RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') D" + "O " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Unlike the mounted-image steps, this TEMP_Boot search wraps the name in
                    // wildcards. "*KBDSL.DLL*" matches KBDSL.DLL and names such as KBDSL.DLL.mui,
                    // but not KBDSL1.DLL, because that name does not contain the text KBDSL.DLL.
                    component_Removed = "KBDSL.DLL";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // "*KBDSL1.DLL*" likewise matches only names that contain KBDSL1.DLL, within
                    // the whole TEMP_Boot tree.
                    component_Removed = "KBDSL1.DLL";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" + @" & " + @"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " + @"DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
            }

            // Close frees the resources tied to the Process component. The next method that uses
            // Remove_Process sets new Arguments and starts it again.
            Remove_Process.Close();
        }
    }
}
