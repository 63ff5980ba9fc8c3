/*
 * Removes every trace of the component named "whyperkbd" from a mounted Windows image by running
 * six command-line passes in turn through the shared Remove_Process. Each pass lists matching
 * directories, files or registry keys. It then makes the builtin Administrators group
 * (S-1-5-32-544) owner with full control through the architecture's SetACL tool, and deletes each
 * match. The fields component_Removed and folder_Removed are rewritten before each pass and
 * spliced into its argument string, so WR8_MountFolder and WR8_Architecture must already be set.
 */
namespace Win8Reducer
{
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

public partial class Form1 : Form
    {
        private void CR_Drivers_HyperVKeyboard()
        {
            // The name is matched as a substring, so any path containing "whyperkbd" is hit, not
            // only an exact name.
            component_Removed = "whyperkbd";

            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // DIR /A:D /B /S lists every directory below the folder, and findstr keeps those whose
            // path contains the name. FOR /F with empty delims passes each whole line, spaces
            // included, as %X. The ^ escapes the pipe inside the quoted FOR command. Ownership is
            // taken before the ACE grant, then RD removes the tree.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            folder_Removed = "Windows\\winsxs";
            // Same directory pass over winsxs, where component folders carry the name in their
            // directory names.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf";
            // WHERE /r searches files recursively with a *name* wildcard, so this pass catches
            // files rather than directories and removes them with DEL, whose /A includes hidden
            // and system files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            // Catches files in DriverStore outside the FileRepository directories already removed.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // The winsxs pass removed only matching directories, so files in Manifests whose names
            // contain the component are deleted here.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F lists key names under Winners that match the pattern, SetACL
            // switches to -ot reg, and REG DELETE /F removes each key without prompting. This path
            // is not built from WR8_MountFolder.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();

            // This is the last of the waits. Each Start call has its own, so the six cmd
            // runs are awaited one by one before the next arguments are set.
            Remove_Process.WaitForExit();
            // Close comes only after the final wait, freeing the resources of the last run.
            Remove_Process.Close();
        }
    }
}
