/*
 * Strips selected scanner and printer driver packages from a Windows image mounted under
 * WR8_MountFolder by running cmd command lines through the shared Remove_Process object. Each of
 * the four methods works in seven passes: component folders, then files, under winsxs; matching
 * keys under two HKLM hives; then FileRepository folders and files under Inf and DriverStore. For
 * every pass it sets the shared fields component_Removed and folder_Removed, builds a FOR /F
 * command from them, starts it and waits. Each listed path is given an owner and a full-control
 * entry for S-1-5-32-544, the well-known built-in Administrators SID, using the SetACL copy for
 * WR8_Architecture, and is then deleted. The methods differ only in the component strings they
 * use.
 */
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Resources;
using System.Security.Permissions;

namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Remove scanner drivers [ HP ]

        /// <summary>
        /// Removes the _wiahp00 and wiahp00 matches in the seven passes, all on the same
        /// Remove_Process. Every pass waits for the one before it, so a later search never runs
        /// while an earlier deletion is still changing the tree.
        /// </summary>
        private void CR_Drivers_Scanner_HewlettPackard()
        {
            // "Windows\WinSxS"
            component_Removed = "_wiahp00";
            // Joined to WR8_MountFolder with a backslash, so a mount folder of C:\Mount gives the
            // search root C:\Mount\Windows\winsxs.
            folder_Removed = @"Windows\winsxs";
            // FOR /F reads each output line of the quoted command as one path. tokens=* with an
            // empty delims keeps lines whole, so paths with spaces reach %X intact. The caret
            // makes the pipe part of the inner DIR | findstr command. DIR /A:D /B /S prints the
            // full path of every folder under the root, and findstr /C: keeps the lines that
            // contain the literal text. The owner is set before the ACE because an owner can
            // always rewrite the access list. RD then runs a second time on the same path, acting
            // on anything the first left.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start does not block, so WaitForExit follows it before the commands below are set up.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\WinSxS"
            folder_Removed = @"Windows\winsxs";
            // WHERE /r matches file names against *text* and prints full paths. DEL /A deletes
            // matching files whatever their attributes, and /F also deletes read-only ones.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // Started only after the folder pass has exited, so WHERE no longer finds files that
            // lay inside the removed winsxs folders and reaches only the matching files that
            // remain.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Registry keys are given as full HKLM paths with no WR8_MountFolder prefix, so the
            // WR8_Software hive must already be present under HKLM. REG QUERY /S /K /F with
            // wildcards searches key names only, at every depth, and prints each match as a full
            // key path. -ot reg makes SetACL treat %X as a key, and REG DELETE /F removes it and
            // its subkeys without a prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_System\DriverDatabase"
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            // Same pass on the WR8_System hive. If a matching key sits below another match that
            // was already deleted, its own SetACL and REG DELETE find nothing.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Waits on the process started last; the ones started before it were waited on
            // already.
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore\FileRepository (wiahp00.+)\"
            component_Removed = "wiahp00";
            // The underscore is dropped from here on: a FileRepository folder name starts with the
            // component text, so no underscore comes before it in the path. The shorter text still
            // matches any path that contains _wiahp00.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // Because findstr tests the whole path, every subfolder of a matching folder is listed
            // too. FOR /F collects DIR's output before any RD runs, so lines for subfolders of an
            // already removed folder find nothing to act on.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\Inf"
            folder_Removed = @"Windows\Inf";
            // WHERE takes *wiahp00* as a file-name pattern, so any file under Windows\Inf whose
            // name holds that text is deleted, whatever its extension.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore"
            folder_Removed = @"Windows\System32\DriverStore";
            // The search covers all of DriverStore, FileRepository included. It therefore also
            // deletes matching files that the folder pass left because the name of their folder
            // did not match.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // Same rule as the earlier wait: the last started process is waited on, as each was.
            Remove_Process.WaitForExit();
            // Closed once, after the final wait, so the object is never closed while one of its
            // passes is running.
            Remove_Process.Close();
        }
        
        #endregion

        #region Remove printer drivers [ Konica Minolta, Kyocera ]
        
        /// <summary>
        /// Same seven passes as the scanner method above, with _prnkmcl and prnkmcl. Only those
        /// strings differ, so any change to the command text has to be made alike in all four
        /// methods.
        /// </summary>
        private void CR_Drivers_Printer_KonicaMinolta()
        {
            // "Windows\WinSxS"
            component_Removed = "_prnkmcl";
            folder_Removed = @"Windows\winsxs";
            // Only the DIR | findstr passes are case-sensitive, since findstr runs without /I;
            // WHERE and REG QUERY /F match names regardless of case. A folder named with _PRNKMCL
            // in upper case would be missed here, but WHERE would still find matching files in it.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\WinSxS"
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Commands joined by a single & run one after another whatever the previous one
            // returned, so REG DELETE is still tried when SetACL fails on a key.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_System\DriverDatabase"
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // The last started process is waited on; the three before it were waited on already.
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore\FileRepository (prnkmcl.+)\"
            component_Removed = "prnkmcl";
            // The winsxs and registry passes above used the underscore form. From here the plain
            // prnkmcl form is used for FileRepository folders and for files under Inf and
            // DriverStore.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\Inf"
            folder_Removed = @"Windows\Inf";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore"
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Reached only after the final DriverStore pass has exited.
            Remove_Process.Close();
        }

        /// <summary>
        /// Here the component text carries an .inf suffix, so the winsxs and registry passes match
        /// only names that hold _prnkycl1.inf. In findstr /C: and in the WHERE and REG wildcards
        /// the dot is an ordinary character, so a name holding _prnkycl1xinf would not match.
        /// </summary>
        private void CR_Drivers_Printer_Kyocera()
        {
            // "Windows\WinSxS"
            component_Removed = "_prnkycl1.inf";
            folder_Removed = @"Windows\winsxs";
            // %X has one percent sign because the loop is given as a /C command line; in a batch
            // file the same variable would have to be written %%X.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\WinSxS"
            folder_Removed = @"Windows\winsxs";
            // The WHERE pattern becomes *_prnkycl1.inf*, so a file name only has to contain that
            // text somewhere.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Both hives are queried with the suffixed text, so keys whose names lack .inf after
            // the package name stay in place.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_System\DriverDatabase"
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // The last started process is waited on, like each one before it.
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore\FileRepository (prnkycl1.+)\"
            component_Removed = "prnkycl1";
            // The FileRepository pass drops both the underscore and the .inf suffix, so prnkycl1
            // matches folders whose names carry any text after the package name.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\Inf"
            folder_Removed = @"Windows\Inf";
            // Uses the bare prnkycl1 text, so Inf files for the package are matched whatever their
            // extension.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore"
            folder_Removed = @"Windows\System32\DriverStore";
            // Catches matching files anywhere under DriverStore that the FileRepository folder
            // pass did not remove.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        #endregion

        #region Remove scanner drivers [ Kyocera ]
        
        /// <summary>
        /// Kyocera scanner variant of the same seven passes. It uses _wiaky00 for winsxs and the
        /// registry, and wiaky00 for FileRepository, Inf and DriverStore.
        /// </summary>
        private void CR_Drivers_Scanner_Kyocera()
        {
            // "Windows\WinSxS"
            component_Removed = "_wiaky00";
            folder_Removed = @"Windows\winsxs";
            // findstr keeps only lines that contain the component text, so when no folder matches,
            // the loop body never runs and nothing is changed.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\WinSxS"
            folder_Removed = @"Windows\winsxs";
            // A match here is a file, so DEL takes the place of RD; /Q stops it from asking for
            // confirmation.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // SetACL's -rec cont_obj applies the owner and the ACE to the subkeys of each matched
            // key as well; REG DELETE then removes them together with that key.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "HKLM\WR8_System\DriverDatabase"
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            // Independent of the Winners pass; the only ordering between them is that each waits
            // for the one before it.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // The last started process is waited on, like each one before it.
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore\FileRepository (wiaky00.+)\"
            component_Removed = "wiaky00";
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // Whole FileRepository folders are removed here, and the files inside them go with
            // them, so the two WHERE passes below see only what is left.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\Inf"
            folder_Removed = @"Windows\Inf";
            // Deletes any file under Windows\Inf whose name contains wiaky00.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // "Windows\System32\DriverStore"
            folder_Removed = @"Windows\System32\DriverStore";
            // The last pass. It searches all of DriverStore for files named with wiaky00 that
            // remain after the folder removal.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        #endregion
    }
}
