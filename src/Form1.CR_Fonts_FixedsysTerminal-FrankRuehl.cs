/*
 * Removes three groups of font components from a mounted Windows image by running cmd.exe through
 * the shared Remove_Process, with one command line per step. Each method sets the fields
 * component_Removed and folder_Removed, builds an argument string from them and from
 * WR8_MountFolder and WR8_Architecture, then starts the process and waits for it before the next
 * step changes those fields. A typical step lists matching paths with DIR, WHERE or REG QUERY,
 * takes ownership and full access for each path with the architecture-specific SetACL tool, and
 * then deletes it. Each method ends by closing Remove_Process.
 */
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Security.Principal;
using Microsoft.Win32;
using System.Web;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region CR_Fonts

        #region CR_Fonts_FixedsysTerminal
        /// <summary>
        /// Works in four stages: WinSxS folders, WinSxS manifest files, SideBySide Winners registry
        /// keys, and then files in Windows\Fonts matching ten short name fragments. The first three
        /// stages all read the component text set on the next line, so they must run before
        /// component_Removed is overwritten for the Fonts stage.
        /// </summary>
        private void CR_Fonts_FixedsysTerminal()
        {
            // delete folder from WinSXS [1]
            component_Removed = "windows-font-bitmap-terminal";
            // Joined to WR8_MountFolder in the command, so the search covers the mounted image
            // rather than the Windows folder of the running system.
            folder_Removed = "Windows\\winsxs";

            // FOR /F with tokens=* and an empty delims takes each output line whole as %X, so
            // paths containing spaces stay intact. The caret in ^| escapes the pipe so it runs
            // inside the quoted command rather than splitting the outer line. DIR /A:D /B /S
            // prints the full path of every directory under winsxs, and findstr /C: keeps those
            // containing the component text as a literal, case-sensitive substring. The SetACL
            // path is relative: if WR8_Architecture were x86 it would be APPS\x86\SetACL_x86.exe,
            // resolved against cmd's working directory.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @"""" + " ^| findstr /C:" + @"""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & RD /S /Q " + @"""" + "%X" + @"""" + " & RD /S /Q " + @"""" + "%X" + @"""";

            // Start returns at once, so WaitForExit follows it. The next Start on the same object
            // launches another cmd.exe only after this one has ended, so the steps do not overlap.
            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove files from WinSXS | manifests [2]
            folder_Removed = "Windows\\winsxs\\Manifests";

            // WHERE /r searches the Manifests tree recursively for files matching
            // *windows-font-bitmap-terminal* and prints full paths. Here ownership and the access
            // entry are set in two separate SetACL calls, then DEL /F /Q /A removes the file,
            // including read-only ones, without prompting. Because & separates the commands, DEL
            // runs even if a SetACL call fails.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove entries from SOFTWARE HIVE | SideBySide -> Winners [3]
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // The key path is not joined to WR8_MountFolder because it names a registry location,
            // which must already exist under HKEY_LOCAL_MACHINE for REG QUERY to find anything.
            // REG QUERY /S /K /F "*text*" searches subkey names only, recursively, and each
            // printed line goes to SetACL with -ot reg and then to REG DELETE /F, which removes
            // the key without asking.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + "%X" + @"""" + " /F";

            Remove_Process.Start();
            // WaitForExit waits for the most recently started process, the registry step. The
            // earlier starts were already waited for.
            Remove_Process.WaitForExit();


            // remove files from Fonts [4]
            component_Removed = "app7";
            // From here component_Removed holds a short file-name fragment instead of a component
            // name, and the steps no longer touch winsxs or the registry.
            folder_Removed = "Windows\\Fonts";

            // Same WHERE, SetACL and DEL chain as the manifest step, now over Windows\Fonts in the
            // image. With "app7" the pattern is *app7*, so every file below Fonts whose name
            // contains app7 anywhere is deleted, for instance a file named xapp7y.fon as well as
            // app7.fon.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            // Waiting here matters because the next lines overwrite component_Removed and
            // Arguments before the next Start.
            Remove_Process.WaitForExit();

            // The next nine blocks repeat this Fonts step with only component_Removed changed;
            // folder_Removed is set to the same value each time.
            component_Removed = "app8";
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "app9";
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Patterns are substrings, so cga4 and the following cga8 select different files, but
            // any file name containing either fragment is removed.
            component_Removed = "cga4"; // CGA4
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "cga8"; // CGA8X
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // None of dos7, dos8 and dosapp contains another, so each block can match files that
            // the other two do not.
            component_Removed = "dos7"; // DOS7
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "dos8"; // DOS8
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "dosapp"; // DOSAPP
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The EGA fragments follow the same substring rule as the CGA pair above.
            component_Removed = "ega4"; // EGA4
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Last fragment of the method; after this wait the process object is closed.
            component_Removed = "ega8"; // EGA8X
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close releases the resources held by the process object; the other two methods also
            // start Remove_Process and close it at their end.
            Remove_Process.Close();
        }
        #endregion

        #region CR_Fonts_FranklinGothic
        /// <summary>
        /// Removes the Franklin Gothic Medium font with the same three WinSxS and SideBySide stages
        /// as the bitmap-font method, then the matching files in Windows\Fonts, then two named
        /// values, regular and italic, from the Fonts key under HKEY_LOCAL_MACHINE\WR8_Software.
        /// Every step runs to completion before the next one starts.
        /// </summary>
        private void CR_Fonts_FranklinGothic()
        {
            // delete folder from WinSXS
            component_Removed = "windows-f..type-franklingothic";
            // The dots in the component text are matched as ordinary characters by findstr /C: and
            // by the WHERE and REG QUERY patterns, so they must appear in the real names for
            // anything to match.
            folder_Removed = "Windows\\winsxs";

            // Same folder command as in the bitmap-font method; only component_Removed differs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @"""" + " ^| findstr /C:" + @"""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & RD /S /Q " + @"""" + "%X" + @"""" + " & RD /S /Q " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove files from WinSXS | manifests 
            folder_Removed = "Windows\\winsxs\\Manifests";

            // The pattern becomes *windows-f..type-franklingothic*, searched under Manifests in
            // the mounted image.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove entries from SOFTWARE HIVE | SideBySide -> Winners
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // Still uses the component text from the folder step to match subkey names under
            // Winners.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + "%X" + @"""" + " /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove files from Fonts
            component_Removed = "framd"; //Fonts\framd.ttf
            // Matching is by substring, so any file below Fonts whose name contains framd is
            // removed, not just the single file named in the remark.
            folder_Removed = "Windows\\Fonts";

            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // remove entries from Fonts
            component_Removed = @"Franklin Gothic Medium (TrueType)";
            // The value sits directly in this key, so no search loop is needed: the key path and
            // value name are used exactly as given.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

            // There is no FOR here. SetACL runs on the Fonts key itself with -rec cont_obj, which
            // covers the key and its subkeys, then REG DELETE /V removes only the one named value
            // and /F skips the confirmation prompt. Both key path and value name contain spaces,
            // so each is quoted. The exit code is never read, so a missing value does not stop the
            // method.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + component_Removed + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The italic face is a separate value name under the same key, so it needs its own REG
            // DELETE /V.
            component_Removed = @"Franklin Gothic Medium Italic (TrueType)";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

            // The same sequence runs again for the italic value. Both registry calls are separate
            // processes, and each one is waited for.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + component_Removed + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Ends this method's use of the process object, as at the end of the other two
            // methods.
            Remove_Process.Close();
        }
        #endregion

        #region CR_Fonts_FrankRuehl
        /// <summary>
        /// Follows the same order as the Franklin Gothic method for the FrankRuehl font, but ends
        /// with one registry value instead of two.
        /// </summary>
        private void CR_Fonts_FrankRuehl()
        {
            // delete folder from WinSXS
            component_Removed = "windows-f..truetype-frankruehl";
            folder_Removed = "Windows\\winsxs";

            // Folder step with the frankruehl component text; each matching directory gets its
            // owner and access entry set before RD removes it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @"""" + " ^| findstr /C:" + @"""" + component_Removed + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & RD /S /Q " + @"""" + "%X" + @"""" + " & RD /S /Q " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove files from WinSXS | manifests 
            folder_Removed = "Windows\\winsxs\\Manifests";

            // The pattern becomes *windows-f..truetype-frankruehl*, so only manifest files
            // containing that exact text, dots included, are deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove entries from SOFTWARE HIVE | SideBySide -> Winners
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            // Subkeys under Winners whose names contain the same component text are taken over and
            // then deleted with REG DELETE /F.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + "%X" + @"""" + " /F";

            Remove_Process.Start();
            Remove_Process.WaitForExit();


            // remove files from Fonts
            component_Removed = "frank"; //Fonts\frank.ttf
            // component_Removed now changes from the WinSxS component text to the file-name
            // fragment, so the WinSxS and registry steps above must already have run.
            folder_Removed = "Windows\\Fonts";

            // Every file below Fonts whose name contains frank is removed, so any other font file
            // sharing that fragment would be deleted as well.
            Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""" + "tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + "\\" + folder_Removed + @""" " + @"""" + "*" + component_Removed + "*" + @"""" + "') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + "%X" + @"""" + " -ot file -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & DEL /F /Q /A " + @"""" + "%X" + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // remove entries from Fonts
            component_Removed = @"FrankRuehl (TrueType)";
            // Same Fonts key as the Franklin Gothic method; only the value name differs.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

            // SetACL again covers the whole Fonts key recursively before REG DELETE removes the
            // single quoted value name.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + component_Removed + @"""";

            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Last command of the group; after this the process object is closed until another
            // step starts it again.
            Remove_Process.Close();
        }
        #endregion

        #endregion
        
    }
}
