/*
 * Strips named components out of a Windows image mounted under WR8_MountFolder by running a series
 * of cmd command lines through the shared Remove_Process object. Each step sets the shared fields
 * component_Removed and folder_Removed, builds StartInfo.Arguments from them, then calls Start and
 * WaitForExit, so the steps run strictly one after another. A typical step lists matching
 * directories, files or registry keys. For each match it makes the Administrators group (SID
 * S-1-5-32-544) the owner with SetACL, grants that group full control, and deletes the item. Both
 * methods close Remove_Process when they finish.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the windows-syncui and windows-synceng pieces from winsxs, the matching
        /// Manifests files and SideBySide Winners keys, and syncui and synceng files from System32
        /// and SysWOW64. It then deletes keys under Classes and ActiveX Compatibility whose names
        /// contain briefcase or one of two fixed GUID strings.
        /// </summary>
        private void CR_Accessories_Briefcase()
        {
            #region Remove winsxs File component
            // The Arguments string is built by concatenation, so it takes the current values of
            // component_Removed and folder_Removed when it is assigned. Both fields must be set
            // before each Arguments assignment; changing them later does not alter a string that
            // is already built.
            component_Removed = "windows-syncui";
            folder_Removed = @"Windows\winsxs";
            // FOR /F with tokens=* hands each whole output line, spaces included, to %X as one
            // full path. If the listing prints nothing, the DO body never runs. The caret escapes
            // the pipe so it runs inside the listing command and does not pipe the FOR itself. A
            // single % works here because this is a cmd /C command line rather than a batch file.
            // The & separators run every command whether or not the one before it failed, so the
            // RD runs even if SetACL reports an error.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Start reuses the same Process object. The process started here is waited on right
            // after it.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // DIR /A:D /B /S prints bare full paths of every directory under winsxs, and findstr
            // /C: keeps the lines that contain the component text as a literal string. Without /I
            // that match is case-sensitive.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches the folder and all subfolders for file names that match the
            // wildcard. With windows-syncui the pattern becomes *windows-syncui*. WHERE prints
            // full paths, and an error for a missing folder goes to stderr, which FOR /F does not
            // read. In that case nothing is deleted.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This path is under HKLM\WR8_Software, not the SOFTWARE key of the running system, so
            // the key must exist when this step runs.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches only key names, recursively and without regard to case,
            // and lists the full path of each key it matches. REG DELETE on a key path with /F
            // removes the key and its subkeys without asking.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // This wait is reached only after the last Start of the group. The earlier commands in
            // the group have already ended at this point.
            Remove_Process.WaitForExit();
            #endregion

            #region Do the same for Synchronization Manager engine component
            // This group repeats the three winsxs, Manifests and SideBySide steps with
            // windows-synceng. It changes component_Removed first so that all three command lines
            // pick up the new text.
            component_Removed = "windows-synceng";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion


            #region Remove System32 File component
            // The pattern *syncui* is searched recursively under System32. It matches any file
            // whose name contains syncui in any subfolder, for example both syncui.dll and a name
            // like syncui.dll.mui in a language folder.
            component_Removed = @"syncui";
            folder_Removed = @"Windows\System32";
            // SetACL is called by a relative path, APPS\<arch>\SetACL_<arch>.exe. It therefore
            // resolves against the working directory of the cmd process. Ownership is taken before
            // the ACE is added because the owner is allowed to change the permissions, and full
            // control is then what lets DEL /F /Q /A remove read-only, hidden or system files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same file search runs again under SysWOW64. If that folder is absent from the
            // image, WHERE finds nothing and the step does nothing.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion


            #region Do the same for System32 \ SysWOW64 Synchronization Manager engine component
            // These are the same two file searches with synceng. Any file name containing that
            // text in either tree is deleted.
            component_Removed = @"synceng";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion

            #region Delete Briefcase registry components component
            // The key-name search uses *briefcase*. Because REG QUERY /F ignores case here, keys
            // named with Briefcase in any capitalisation under Classes also match.
            component_Removed = @"briefcase";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The GUID text is used only as a substring filter on key names. A key matches if it
            // contains it with or without braces around it.
            component_Removed = @"85BBD920-42A0-1069-A2E4-08002B30309D";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // component_Removed is not reassigned here, so this step and the next one search for
            // the same GUID text in the ActiveX Compatibility keys.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Internet Explorer\ActiveX Compatibility";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This repeats the previous search under the Wow6432Node branch, which holds the
            // 32-bit copy of the same key tree.
            folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Internet Explorer\ActiveX Compatibility";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The second GUID is searched only under Classes. It is deleted the same way as the
            // keys before it.
            component_Removed = @"76f014ec-1b0c-4a15-a029-4c0fdf12b5b1";
            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close is reached only after the final WaitForExit, so the last command has ended
            // before the resources tied to it are released.
            Remove_Process.Close();
            #endregion

        }

        /// <summary>
        /// Removes windows-calc pieces from winsxs, Manifests and SideBySide Winners, and every
        /// file whose name contains calc.exe in System32 and SysWOW64. It also deletes the
        /// Calculator shortcut from two Start Menu Accessories folders, two named registry values
        /// and two event channel keys.
        /// </summary>
        private void CR_Accessories_Calculator()
        {
            #region Remove winsxs File component
            // The winsxs, Manifests and Winners sequence here is the same one used for
            // windows-syncui, only with this component text.
            component_Removed = @"windows-calc";
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion

            #region Remove Acessories Start Menu
            // The wildcard *calc.exe* also matches longer names that contain it, for example
            // calc.exe.mui under a language subfolder.
            component_Removed = @"calc.exe";
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Shortcut deletion uses the same WHERE and DEL form. Here the pattern is
            // *Calculator.lnk* under the Accessories folder of the image's ProgramData Start Menu.
            component_Removed = @"Calculator.lnk";
            folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same shortcut is searched for again through the Users\All Users path inside the
            // image. If that path does not exist there, WHERE finds nothing.
            folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\Accessories";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO" +
                @" APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here on component_Removed holds a registry value name rather than search text.
            // The slashes are part of that name and are not path separators.
            component_Removed = @"COMMONSTART/Programs/Accessories/Calculator.lnk";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Management\WindowsFeatureCategories";
            // No FOR loop is used. SetACL and REG DELETE act on the single key given in
            // folder_Removed. Because of /V, REG DELETE removes only the value named
            // component_Removed and leaves the key and its other values in place.
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the same value-only deletion with a fixed value name in the InboxApp key.
            component_Removed = @"56230F2FD0CC3EB4_Calculator_lnk_amd64.lnk";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Without /V, REG DELETE removes the whole key. The key name
            // Microsoft-Windows-Calculator/Debug contains a forward slash, which is a legal
            // character in a registry key name, so this is one key under Channels and not a nested
            // path.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Calculator/Debug";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Calculator/Diagnostic";
            Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent" +
                @" & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" +
                @" & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The process is closed only after the last wait, matching the end of the briefcase
            // method.
            Remove_Process.Close();
            #endregion
        }
    }
}
