/*
 * Removes Swedish language resources from a mounted Windows image under WR8_MountFolder, from
 * registry keys under HKEY_LOCAL_MACHINE whose names start with WR8_, and, when boot_Wim is "1",
 * from a TEMP_Boot folder under the current directory. Every step follows the same order: set
 * component_Removed and folder_Removed, build a cmd.exe command line from them into
 * Remove_Process.StartInfo.Arguments, then Start() and WaitForExit(). A step either finds
 * directories with DIR and findstr and removes them with RD, finds files with WHERE and removes
 * them with DEL, or finds or names registry keys and removes them with REG DELETE. Before each
 * removal, SetACL sets the owner to the SID S-1-5-32-544 and gives that SID full control. The
 * keyboard and locale steps run only when Unattended_Boot_ComboBox_Language_2 does not show
 * "Swedish (Sweden)".
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs all removal steps in sequence on the UI class's shared fields and Remove_Process,
        /// and returns only after the last cmd.exe has exited. Each step reads component_Removed
        /// and folder_Removed at the moment its command string is built. Reordering lines, or
        /// dropping an assignment, changes what a later step searches for. Both fields keep their
        /// last values after the method returns.
        /// </summary>
        private void CR_Languages_Swedish()
        {
            // findstr /C: without /I matches case exactly, so this pass finds only paths that
            // contain "sv-SE" in this casing. The lower-case form gets its own passes further
            // down.
            component_Removed = "sv-SE";
            // The search root is WR8_MountFolder joined with this relative path. With
            // WR8_MountFolder = C:\Mount, DIR /A:D /B /S lists every directory under
            // C:\Mount\Program Files\Common Files\microsoft shared\ink as one full path per line.
            // findstr then keeps the lines that contain sv-SE anywhere in the path, and FOR /F
            // with tokens=* and an empty delims hands each whole line, spaces included, to the DO
            // part as %X.
            folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
            // Remove_Process is reused for every step: each Start() launches a new cmd.exe with
            // whatever Arguments hold at that moment, so Arguments must be set before each
            // Start(). Each call is followed by WaitForExit(), so none runs alongside the next ones.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start() returns as soon as cmd.exe is launched, so WaitForExit() is what holds the
            // method until the whole FOR loop, with every SetACL and RD it runs, is done. The exit
            // code is not read, and a search that matches nothing just ends the step.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE DIRECTORY*/

            folder_Removed = @"Windows\Boot";
            // Same directory pass, rooted at Windows\Boot, still with "sv-SE" from above. The
            // caret before the pipe keeps the pipe inside the FOR's command in the quoted part, so
            // it is not taken by the outer cmd line. Inside the DO part, & runs SetACL and the two
            // RD commands one after another, whether or not the one before succeeded.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE DIRECTORY*/

            folder_Removed = @"Windows\System32";
            // Same pass over Windows\System32. A subfolder of a matched folder also contains the
            // text in its path, so it is listed too, but RD /S on the parent has already removed
            // it by the time its line comes up.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE DIRECTORY*/

            folder_Removed = @"Windows\SysWOW64";
            // Same pass over Windows\SysWOW64. The search runs whether or not that folder exists
            // in the image; if DIR finds nothing, findstr gets no lines and FOR runs no DO
            // command.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            /*START INFO - DELETE DIRECTORY*/

            Remove_Process.WaitForExit();

            // The lower-case form is set here and stays in place for every step down to the
            // "swedish" step. The DIR and findstr pass just below only finds directories with
            // sv-se in this exact casing.
            component_Removed = "sv-se";
            // Directory pass over the whole winsxs tree of the image. Because it recurses through
            // all of winsxs, this step can run much longer than the others.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE DIRECTORY*/

            folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
            // WHERE /r searches recursively with a wildcard pattern, which is not case-sensitive,
            // so "*sv-se*" also finds "sv-SE" names. Here ownership and the ACE are set in two
            // separate SetACL calls, and DEL /A with no attribute deletes files whatever their
            // attributes.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            // WHERE prints one full path per matching file, so the FOR loop runs SetACL twice and
            // DEL once for each file. The setowner call comes first so that the ace call runs with
            // the owner already set.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

            folder_Removed = @"Windows\WinSxS\Backup";
            // File pass with the pattern *sv-se* under Windows\WinSxS\Backup. The path is written
            // in a different case from winsxs above; Windows paths are not case-sensitive, so this
            // is the same tree.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

            folder_Removed = @"Windows\winsxs\FileMaps";
            // File pass under winsxs\FileMaps with the same pattern.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

            folder_Removed = @"Windows\winsxs\Manifests";
            // File pass under winsxs\Manifests with the same pattern. Directories whose names
            // contain sv-se were handled by the directory pass above; this pass deletes single
            // files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // REG QUERY /S /K /F "*sv-se*" searches only key names, recursively under this key,
            // and /F without /C is not case-sensitive. Each full key path it prints becomes %X;
            // SetACL runs on it with -ot reg, and REG DELETE /F removes the key with all its
            // subkeys without asking. The key HKEY_LOCAL_MACHINE\WR8_Software must exist when this
            // runs, or the query prints no keys and nothing is deleted.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE REGISTRY KEY PKGID*/

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Same registry pass under SideBySide\Winners, still searching for sv-se.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            /*START INFO - DELETE REGISTRY KEY PKGID*/
            Remove_Process.WaitForExit();

            // From here the text is "swedish". findstr is case-sensitive here, so the directory
            // pass below matches only this lower-case spelling, while the WHERE and REG QUERY
            // passes after it match any casing.
            component_Removed = "swedish";
            // Directory pass over winsxs for paths containing "swedish".
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE DIRECTORY*/

            folder_Removed = @"Windows\winsxs\Manifests";
            // File pass in winsxs\Manifests for *swedish*.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Registry pass under SideBySide\Winners for key names containing swedish.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            /*START INFO - DELETE REGISTRY KEY PKGID*/
            Remove_Process.WaitForExit();

            // The text is used as it stands in a *7sv.* pattern, so WHERE matches any file name
            // that contains it, in any casing.
            component_Removed = "7sv.";
            // File pass under Windows\Globalization\ELS of the image.
            folder_Removed = @"Windows\Globalization\ELS";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/
            Remove_Process.WaitForExit();

            // Used below as a value name, not a search pattern.
            component_Removed = "041D";
            // A fixed key path: this step and the next do not search, so no FOR loop is used.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
            // SetACL runs recursively on the whole Rfc1766 key, but REG DELETE with /V removes
            // only the one value named by component_Removed, and the key itself stays. If the
            // value is missing, REG DELETE fails and the method goes on.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            /*START INFO - DELETE REGISTRY KEY PKGID*/
            Remove_Process.WaitForExit();

            // A fixed key under the image's WR8_System hive, taken from ControlSet001 only.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Swedish_Default";
            // Without /V, REG DELETE /F removes this key and all its subkeys. component_Removed
            // still holds "041D" here but is not part of this command.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE REGISTRY KEY PKGID*/

            component_Removed = "61DBD86A-8D1A-4EB0-907C-E4C1BBC8F09A";
            // The GUID is matched inside key names anywhere under Classes, so every key whose name
            // contains it is removed, not only one.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            // The key name is found by searching all of Classes recursively for this text. This
            // search can take long, and it ends before the one below starts.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            /*START INFO - DELETE REGISTRY KEY PKGID*/

            component_Removed = "2CB861BB-B1B4-4E14-A1A7-D3FB30C3F5CF";
            // Same search under Classes for the second GUID. folder_Removed is set again to the
            // same value; the step does not depend on the line above for it.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            /*START INFO - DELETE REGISTRY KEY PKGID*/
            Remove_Process.WaitForExit();

            // Compared as a string, so only the exact text "1" runs the boot steps; any other
            // value, including null or "", skips them.
            if (boot_Wim == "1")
            {
                // Boot steps work on TEMP_Boot under the process's current directory, read from
                // Directory.GetCurrentDirectory() each time a command is built. If the current
                // directory changes between steps, later steps search a different place. The APPS\
                // path to SetACL is relative as well and resolves against the working directory
                // cmd.exe starts in.
                component_Removed = "sv-SE";
                // Directory pass over TEMP_Boot for the exact casing sv-SE, with the same SetACL
                // and RD chain as the image passes.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE DIRECTORY*/

                component_Removed = "sv-se";
                // Same directory pass for the lower-case sv-se; both casings are needed because
                // findstr is case-sensitive.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE DIRECTORY*/

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                // File pass over TEMP_Boot for *sv-se*. component_Removed still holds sv-se from
                // the step above, and the next registry step relies on that too.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry pass under the WR8_Boot_Software key, which must exist under
                // HKEY_LOCAL_MACHINE for the query to find anything.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                /*START INFO - DELETE REGISTRY KEY PKGID*/
                Remove_Process.WaitForExit();
            }

            // The keyboard and locale steps run only when the ComboBox text is not exactly
            // "Swedish (Sweden)". The comparison is ordinal and case-sensitive, so an empty
            // ComboBox or any other spelling runs them.
            if (Unattended_Boot_ComboBox_Language_2.Text != "Swedish (Sweden)")
            {
                // The text ends with an underscore, so it matches only names where 041d is
                // followed by "_". findstr matches this lower-case form only, while the WHERE and
                // REG QUERY passes below match any casing.
                component_Removed = "041d_";
                folder_Removed = @"Windows\winsxs";
                // Directory pass over winsxs for paths containing 041d_.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE DIRECTORY*/

                folder_Removed = @"Windows\winsxs\Manifests";
                // File pass in winsxs\Manifests for *041d_*.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // Registry pass under PackageDetect for key names containing 041d_.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE REGISTRY KEY PKGID*/

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry pass under SideBySide\Winners for key names containing 041d_.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                /*START INFO - DELETE REGISTRY KEY PKGID*/
                Remove_Process.WaitForExit();

                // A full file name this time, so the WHERE steps below match it exactly rather
                // than as part of a longer name.
                component_Removed = "KBDSW.DLL";
                folder_Removed = @"Windows\System32";
                // With no wildcards around the name, WHERE /r lists only files named exactly
                // KBDSW.DLL, in any casing, anywhere under System32 of the image.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

                folder_Removed = @"Windows\SysWOW64";
                // Same exact-name file pass under SysWOW64. If that folder is absent, WHERE finds
                // nothing and no delete runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                Remove_Process.Start();
                /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/
                Remove_Process.WaitForExit();

                // Fixed key deleted whole: ownership and full control are set recursively first,
                // then REG DELETE /F removes the key and its subkeys from ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000041d";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE REGISTRY KEY PKGID*/

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000041d";
                // Same key removed from ControlSet002. Each control set is a separate key, so
                // removing one leaves the other in place.
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                /*START INFO - DELETE REGISTRY KEY PKGID*/
                Remove_Process.WaitForExit();

                // Used as a value name in the four steps below; each of them deletes only that
                // value, not the key.
                component_Removed = "0000041d";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // Deletes the 0000041d value from DosKeybCodes in ControlSet001 after giving
                // ownership and full control on the whole key.
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE REGISTRY KEY PKGID*/

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                // Same value removed from DosKeybCodes in ControlSet002.
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                /*START INFO - DELETE REGISTRY KEY PKGID*/
                Remove_Process.WaitForExit();

                // Deletes the 0000041d value from Nls\Locale in ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /*START INFO - DELETE REGISTRY KEY PKGID*/

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                // Same value removed from Nls\Locale in ControlSet002.
                Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                /*START INFO - DELETE REGISTRY KEY PKGID*/
                Remove_Process.WaitForExit();

                // Nested inside the ComboBox check, so these boot steps run only when both
                // conditions hold.
                if (boot_Wim == "1")
                {
                    // Set again, because component_Removed holds 0000041d at this point.
                    component_Removed = "041d_";
                    // Directory pass over TEMP_Boot for 041d_, matched case-sensitively by
                    // findstr.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    /*START INFO - DELETE DIRECTORY*/

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                    // File pass over TEMP_Boot for *041d_*, matched in any casing by WHERE.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Registry pass under WR8_Boot_Software SideBySide\Winners for 041d_.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    /*START INFO - DELETE REGISTRY KEY PKGID*/
                    Remove_Process.WaitForExit();

                    component_Removed = "KBDSW.DLL";
                    // Unlike the image passes for this file, this WHERE uses *KBDSW.DLL*, so any
                    // file under TEMP_Boot whose name contains that text is deleted, not only the
                    // exact name.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot"" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
                    Remove_Process.Start();
                    /*START INFO - DELETE FILE (COMPATIBLE WITH SPACES*/
                    Remove_Process.WaitForExit();
                }
            }

            // Close() releases the resources tied to the last started process. Every earlier
            // Start() call was waited on, so no process is still running.
            Remove_Process.Close();
        }
    }
}
