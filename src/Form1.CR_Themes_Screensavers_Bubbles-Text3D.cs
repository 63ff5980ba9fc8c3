/*
 * Strips five screensavers (Bubbles, Mystify, Photo, Ribbons, Text3D) from a mounted offline
 * Windows image and from its registry hives, which must already be loaded under HKLM. Each method
 * builds a series of cmd.exe command lines and runs them one after another through the shared
 * Remove_Process, calling WaitForExit after every Start. Before each step the fields
 * component_Removed and folder_Removed are overwritten, and the next command line is built from
 * them. Every command finds matching paths or keys, makes the built-in Administrators group the
 * owner, grants it full control, and then deletes each item. Remove_Process must be set up before
 * any of these methods runs.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Win8Reducer
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Picks both the APPS subfolder and the suffix of the ACL tool's executable name in every
    /// command, so that executable must exist under APPS\&lt;value&gt;\. It plays no part in any
    /// search path.
    /// </summary>
    private string WR8_Architecture;
    /// <summary>
    /// Root of the mounted image. Each file-system search adds a relative path such as
    /// Windows\winsxs to it and inserts the backslash itself. It sits inside double quotes in every
    /// command, so spaces are allowed. The registry steps don't use it.
    /// </summary>
    private string WR8_MountFolder;
    /// <summary>
    /// Reused for every command. Arguments begin with /C, so bGW_Removal_DoWork sets StartInfo to
    /// start cmd.exe directly (not through the shell) and with no window. The APPS\ path in each
    /// command is relative, so it resolves against the shell's working directory, Current_Dir.
    /// </summary>
    private Process Remove_Process;

    /// <summary>
    /// Runs five steps in a fixed order: component directories under winsxs, manifest files,
    /// SideBySide Winners keys, matching files in System32 and SysWOW64, and finally matching
    /// Screensavers keys in the default-user hive.
    /// </summary>
    private void CR_Themes_Screensavers_Bubbles()
    {
      // The winsxs-style name is used for the first three steps. It is later replaced by the
      // shorter name found on loose files and keys.
      component_Removed = "windows-bubbles";
      // Directories are handled here rather than files, so this step lists folders with DIR and
      // removes each whole tree with RD instead of using DEL.
      folder_Removed = @"Windows\winsxs";

      // DIR /A:D /B /S prints the full path of every directory below winsxs. The pipe is escaped
      // with ^ so that it belongs to the command inside FOR's parentheses. findstr /C: keeps lines
      // containing the literal text, case-sensitive because /I is absent. %X takes one percent
      // sign because it runs under cmd /C, not in a batch file. "tokens=* delims= " keeps each
      // whole path, spaces included, as one token. The & separator runs the next command even if
      // the previous one failed.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
      // Waiting before the next Arguments assignment keeps the steps strictly sequential. Without
      // it, a later search could run while earlier deletions were still in progress.
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // The same component name is searched again, now as file names in the Manifests folder, so
      // WHERE and DEL replace DIR and RD.
      folder_Removed = @"Windows\winsxs\Manifests";

      // WHERE /R searches recursively and prints full paths. With no match it writes nothing to
      // standard output, so the loop body never runs. DEL /A selects matching files whatever
      // their attributes, archive set or not.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // This is a registry path, not a file path, so the mount folder is not prefixed. It assumes
      // the image's software hive is loaded as HKLM\WR8_Software.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      // REG QUERY with /S /K /F searches key names only, recursively, for the wildcard pattern and
      // prints each match as a full key path. Each match is given a new owner and an ACE with -ot
      // reg, and then REG DELETE /F removes the key and its subkeys without prompting.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      // The later steps switch to the name used by the installed files and keys. For example, with
      // "Bubbles" the next command searches System32 for "*Bubbles*", so any file whose name
      // contains Bubbles anywhere is deleted.
      component_Removed = "Bubbles";
      folder_Removed = @"Windows\System32";

      // The command has the same shape as the Manifests step. Only folder_Removed and
      // component_Removed differ, so the resulting pattern becomes "*Bubbles*" under
      // <mount>\Windows\System32.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // The same search is repeated for the 32-bit system folder. An image without this folder
      // produces no paths on standard output, so nothing is deleted in that case.
      folder_Removed = @"Windows\SysWOW64";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      component_Removed = "Bubbles";
      // This path assumes the default user hive is loaded as HKLM\WR8_Default. The search runs
      // under the Screensavers key rather than the Winners key.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();
      // Close releases what was held for the last run. The same Process object stays in the field
      // and is reused by the next method with new Arguments.
      Remove_Process.Close();
    }

    /// <summary>
    /// Follows the same five-step sequence as the Bubbles method. Only the component names differ.
    /// </summary>
    private void CR_Themes_Screensavers_Mystify()
    {
      component_Removed = "windows-mystify";
      folder_Removed = @"Windows\winsxs";

      // Because findstr matches case-sensitively, only folder names containing exactly
      // "windows-mystify" are removed.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"Windows\winsxs\Manifests";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();

      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      // The name now switches from the winsxs form to the stem used by the loose files and by the
      // Screensavers keys.
      component_Removed = "Mystify";
      folder_Removed = @"Windows\System32";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\SysWOW64";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      component_Removed = "Mystify";
      // With component_Removed set to "Mystify", the search becomes "*Mystify*" under
      // WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers. Every matching subkey
      // there is deleted.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();
      // This Close ends the method, matching the pattern of the other methods.
      Remove_Process.Close();
    }

    /// <summary>
    /// Runs the winsxs, Manifests, Winners, System32 and SysWOW64 steps. It has no Screensavers
    /// registry step, so it finishes after the SysWOW64 file deletion.
    /// </summary>
    private void CR_Themes_Screensavers_Photo()
    {
      // The winsxs form here is "windows-photoscreensaver", while the file step below uses
      // "PhotoScreensaver". The two names are not derived from each other, so each must be set
      // separately.
      component_Removed = "windows-photoscreensaver";
      folder_Removed = @"Windows\winsxs";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\winsxs\Manifests";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      // Any Winners key whose name contains the winsxs-style name is deleted along with its
      // subkeys.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      // The pattern becomes "*PhotoScreensaver*", so files in System32 and SysWOW64 whose names
      // contain that text are deleted.
      component_Removed = "PhotoScreensaver";
      folder_Removed = @"Windows\System32";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\SysWOW64";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      // Closing here follows the SysWOW64 step directly, because no registry step comes after it
      // in this method.
      Remove_Process.Close();
    }

    /// <summary>
    /// Runs the same five-step sequence as Bubbles and Mystify, using the ribbons names.
    /// </summary>
    private void CR_Themes_Screensavers_Ribbons()
    {
      component_Removed = "windows-ribbons";
      folder_Removed = @"Windows\winsxs";

      // The DIR listing covers every directory below winsxs, so nested folders whose paths contain
      // the name also match. Removing a parent tree first can leave later listed paths already
      // gone.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\winsxs\Manifests";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      // Switches to the file and key stem for the remaining three steps.
      component_Removed = "Ribbons";
      folder_Removed = @"Windows\System32";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\SysWOW64";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      component_Removed = "Ribbons";
      // The final step works on the default-user hive. It deletes subkeys under Screensavers whose
      // names contain "Ribbons".
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();
      Remove_Process.Close();
    }

    /// <summary>
    /// Runs the same five steps. Here the winsxs name "windows-sstext3d" and the file and key stem
    /// "ssText3d" differ in more than case.
    /// </summary>
    private void CR_Themes_Screensavers_Text3D()
    {
      component_Removed = "windows-sstext3d";
      folder_Removed = @"Windows\winsxs";

      // This literal findstr match is case-sensitive, so the winsxs form must be written in
      // lowercase exactly as above.
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\winsxs\Manifests";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      // For the System32 and SysWOW64 searches this becomes "*ssText3d*". The same value is kept
      // for the registry step that follows.
      component_Removed = "ssText3d";
      folder_Removed = @"Windows\System32";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();
      Remove_Process.WaitForExit();
      folder_Removed = @"Windows\SysWOW64";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
      Remove_Process.Start();

      Remove_Process.WaitForExit();

      component_Removed = "ssText3d";
      // The key search under Screensavers uses the same stem as the file steps.
      folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers";

      Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + "*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
      Remove_Process.Start();

      Remove_Process.WaitForExit();
      // This ends the last step of the method and releases what the shared Process held for that
      // run.
      Remove_Process.Close();
    }
  }
}
