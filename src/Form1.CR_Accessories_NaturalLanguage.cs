/*
 * Strips natural-language components from a Windows image mounted under WR8_MountFolder by running
 * a chain of command-interpreter jobs through the shared Remove_Process, one at a time. For each
 * component name it gives the Administrators group ownership and full control of the matching
 * winsxs folders, manifest files and SideBySide Winners registry keys with SetACL, then deletes
 * them. It then deletes every file whose name contains NaturalLanguage, NlsData or NlsLexicons
 * under Microsoft.NET, System32 and SysWOW64. When Presets_Protect_WinSearch is "1", three DLLs
 * are moved aside before that sweep and moved back after it. The shared fields component_Removed
 * and folder_Removed are read while each argument string is built, so each must be set before its
 * argument line.
 */
using System.Media;
using System.Windows.Forms;

namespace Win8Reducer
{
    /// <summary>
    /// The main form.
    /// </summary>
    public partial class Form1 : Form
    {
        #region resources

        /// <summary>
        /// Removing Natural Language components.
        /// </summary>
        private void CR_Accessories_NaturalLanguage()
        {

            // Shared field read by every argument string below until it is reassigned. It is
            // matched as a substring of full paths, so any folder whose path contains this text is
            // caught.
            component_Removed = "windows-naturallanguage";
            // A path relative to the mount root; the commands join it as
            // WR8_MountFolder\Windows\winsxs.
            folder_Removed = @"Windows\winsxs";
            // Ownership pass over winsxs directories. DIR /A:D /B /S prints the full path of every
            // subdirectory, and findstr /C: keeps the lines that contain the component text as one
            // literal string. The pipe is written as ^| so that it belongs to the command inside
            // FOR's parentheses rather than splitting the outer line. tokens=* with an empty
            // delimiter set keeps each path whole even if it has spaces. SetACL first makes
            // S-1-5-32-544 (the built-in Administrators group) owner and then grants it full
            // control, recursing into containers and objects. Ownership comes first because the
            // owner can then rewrite the permissions.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent";
            // Start launches the job with the arguments just set. WaitForExit blocks until it
            // ends, so the next step never starts before this one has finished. Exit codes are not
            // read, so a failed step does not stop the ones after it.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Deletion pass. The DIR and findstr listing is run again and RD /S /Q removes each
            // matching tree without prompting. It runs only after the permissions from the
            // previous job are in place.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The manifest pass narrows the search root to the Manifests subfolder of winsxs.
            folder_Removed = @"Windows\winsxs\Manifests";
            // Manifests are single files, so this pass works file by file. SetACL's recursion
            // option is given the same way for every object. DEL /A takes matching files whatever
            // their attributes.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A registry path, not a file path. The HKLM\WR8_Software key is used as the image's
            // software hive, and WR8_MountFolder is not prefixed here.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F "*name*" searches key names recursively under Winners and prints
            // each matching key path. For each path SetACL runs with -ot reg to take ownership and
            // grant full control, and then REG DELETE /F removes the key without asking.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Same three passes for the next name. From here on, the ownership and RD deletion
                // for winsxs folders run in one job, so the directory listing is made only once
                // per component.
                component_Removed = "netfx4-naturallanguage6";
                folder_Removed = @"Windows\winsxs";
                // The ownership commands, the first RD and the second RD are chained with &. Each
                // one runs even if an earlier one fails, and all of them act on the same path %X.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // Manifest files for netfx4-naturallanguage6: WHERE /r walks the Manifests tree
                // and matches file names against *netfx4-naturallanguage6*.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners keys whose names contain netfx4-naturallanguage6 are handed to SetACL
                // and then deleted with REG DELETE.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The trailing underscore narrows the match. A name containing
                // netfx4-nlslexicons0009_ matches, while one with netfx4-nlslexicons00090 does
                // not, because the character after 0009 must be an underscore.
                component_Removed = "netfx4-nlslexicons0009_";
                folder_Removed = @"Windows\winsxs";
                // Same combined ownership-and-RD job as above, now fed by findstr matches on the
                // underscore-terminated name.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // Manifest files whose names contain netfx4-nlslexicons0009_ get ownership and
                // full control and are then deleted with DEL.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners keys containing netfx4-nlslexicons0009_ are taken over and removed by
                // REG DELETE.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Last component name for the winsxs, Manifests and Winners passes. It also ends
                // in an underscore, which limits matches to names where 0009 is followed directly
                // by _.
                component_Removed = "netfx4-nlsdata0009_";
                folder_Removed = @"Windows\winsxs";
                // Winsxs folders whose paths contain netfx4-nlsdata0009_ are taken over and then
                // removed by RD in the same job.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // Manifest files matching *netfx4-nlsdata0009_* are taken over and deleted with
                // DEL.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Last registry pass: Winners keys whose names contain netfx4-nlsdata0009_ are
                // taken over and deleted with REG DELETE.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // String comparison: only the exact text "1" enables the protection. Any other
                // value, including null, skips it. The block has to run before the wildcard sweeps
                // below, because those sweeps would delete these DLLs, since their names contain
                // NaturalLanguage, NlsData and NlsLexicons.
                if (Presets_Protect_WinSearch == "1")
                {
                    // component_Removed now holds an exact file name rather than a search
                    // fragment.
                    component_Removed = "NaturalLanguage6.dll";
                    folder_Removed = @"Windows\System32";
                    // Takes ownership and grants full control on the single file, then moves it
                    // out of System32. For example, <mount>\Windows\System32\NaturalLanguage6.dll
                    // becomes <mount>\Windows\NaturalLanguage6.dll_x32. The parked copy sits
                    // directly in Windows, outside the three trees that WHERE /r searches later,
                    // so the sweep does not reach it.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x32""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The SysWOW64 copy of the same DLL is parked with the suffix _x64. On an
                    // image without SysWOW64 the MOVE fails and the method carries on.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x64""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Same parking step for NlsData0009.dll. The System32 copy becomes
                    // Windows\NlsData0009.dll_x32.
                    component_Removed = "NlsData0009.dll";
                    folder_Removed = @"Windows\System32";
                    // Ownership, full control, then MOVE of NlsData0009.dll from System32 to
                    // Windows\NlsData0009.dll_x32.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x32""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The SysWOW64 copy of NlsData0009.dll is parked as
                    // Windows\NlsData0009.dll_x64.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x64""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same parking step for NlsLexicons0009.dll; the System32 copy ends up as
                    // Windows\NlsLexicons0009.dll_x32.
                    component_Removed = "NlsLexicons0009.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x32""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The SysWOW64 copy of NlsLexicons0009.dll is parked as
                    // Windows\NlsLexicons0009.dll_x64.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x64""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // Broad sweep of loose files. The wildcard *NaturalLanguage* matches any file name
                // containing that text, for example NaturalLanguage6.dll, which is why the
                // protection block above parks those files first.
                component_Removed = "NaturalLanguage";
                folder_Removed = @"Windows\Microsoft.NET";
                // WHERE /r lists every matching file under Microsoft.NET, at any depth. Each file
                // is given to Administrators with full control and then deleted with DEL /F /Q.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32";
                // Same sweep rooted at System32. Files parked in the Windows folder lie outside
                // this root and are not listed.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";
                // Same sweep rooted at SysWOW64. If that folder is absent, WHERE finds nothing and
                // the loop body never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Second sweep fragment. It matches NlsData0009.dll and any other file whose name
                // contains NlsData, across the same three roots.
                component_Removed = "NlsData";
                folder_Removed = @"Windows\Microsoft.NET";
                // Files matching *NlsData* under Microsoft.NET are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32";
                // Files matching *NlsData* under System32 are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";
                // Files matching *NlsData* under SysWOW64 are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Third sweep fragment, run over the same three roots as the two before it.
                component_Removed = "NlsLexicons";
                folder_Removed = @"Windows\Microsoft.NET";
                // Files matching *NlsLexicons* under Microsoft.NET are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"Windows\System32";
                // Files matching *NlsLexicons* under System32 are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"Windows\SysWOW64";
                // Files matching *NlsLexicons* under SysWOW64 are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Restore step, guarded by the same "1" test as the parking step. It must come
                // after all three sweeps. If it ran earlier, the returned DLLs would match the
                // wildcards and be deleted.
                if (Presets_Protect_WinSearch == "1")
                {
                    component_Removed = "NaturalLanguage6.dll";
                    folder_Removed = @"Windows\System32";
                    // SetACL targets the original System32 path, and then MOVE takes the source
                    // and destination in the reverse order of the parking step.
                    // Windows\NaturalLanguage6.dll_x32 goes back to
                    // Windows\System32\NaturalLanguage6.dll.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x32"" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"Windows\SysWOW64";
                    // Returns Windows\NaturalLanguage6.dll_x64 to SysWOW64, matching the suffix
                    // used when it was parked.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x64"" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // The parked NlsData0009.dll copies are restored next, each to the folder it
                    // came from.
                    component_Removed = "NlsData0009.dll";
                    folder_Removed = @"Windows\System32";
                    // Windows\NlsData0009.dll_x32 is moved back to System32\NlsData0009.dll.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x32"" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"Windows\SysWOW64";
                    // Windows\NlsData0009.dll_x64 is moved back to SysWOW64\NlsData0009.dll.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x64"" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // The parked NlsLexicons0009.dll copies are restored, the System32 one first
                    // and then the SysWOW64 one.
                    component_Removed = "NlsLexicons0009.dll";
                    folder_Removed = @"Windows\System32";
                    // Windows\NlsLexicons0009.dll_x32 is moved back to
                    // System32\NlsLexicons0009.dll.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x32"" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // Windows\NlsLexicons0009.dll_x64 is moved back to
                    // SysWOW64\NlsLexicons0009.dll.
                    Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE """ + WR8_MountFolder + @"\Windows\" + component_Removed + @"_x64"" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }



            // Called once, after the final WaitForExit. It frees the resources tied to the last
            // process started through the shared Remove_Process component.
            Remove_Process.Close();









        }
        #endregion
    }
}
