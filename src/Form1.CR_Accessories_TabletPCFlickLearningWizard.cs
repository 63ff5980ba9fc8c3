/*
 * Removes the tablet flick training wizard and its localized resources from a mounted Windows
 * image by running command-line jobs through the shared Remove_Process object. For each component
 * string, it finds matching WinSxS folders, WinSxS manifests and SideBySide Winners registry keys.
 * SetACL makes the Administrators group the owner of each match and grants it full control, and
 * then the match is deleted. A last pair of jobs deletes files with Flick in their names from both
 * Ink folders. The fields component_Removed and folder_Removed are read when each argument string
 * is built, so each assignment must come before the string that uses it.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        // * Accessories *
        // TabletPC_FlickLearningWizard
        private void CR_Accessories_TabletPCFlickLearningWizard()
        {
            // TabletPC FlickLearningWizard
            component_Removed = "windows-t..flicklearningwizard"; 
            
            // Folders in WinSxS
            folder_Removed = "Windows\\winsxs";
            // The string is one interpreter command. The ^ escapes the pipe so it runs inside the
            // FOR's quoted command instead of splitting the outer line. DIR /A:D /B /S prints the
            // full path of every subfolder. findstr /C: keeps lines that contain the component
            // text as a literal, case-sensitive substring. tokens=* with an empty delims passes
            // each whole path, spaces included, to %X. With WR8_MountFolder set to C:\Mount, DIR
            // scans C:\Mount\Windows\winsxs. S-1-5-32-544 is the built-in Administrators group; it
            // becomes the owner first, so it can then rewrite the permissions before RD runs.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
                "findstr /C:\"" + component_Removed + "\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start is followed by a wait here, so this command ends before the next ones are
            // launched. Every process started in each group is waited on.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Folders in WinSxS/Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches recursively and matches the wildcard pattern against file names,
            // so any manifest whose name contains the component string is deleted. /A lets DEL
            // take the files whatever their attributes.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Exceptions in HKLM - WR8_Software
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; 
            // REG QUERY /S /K /F searches only key names, at any depth below the Winners key, for
            // names that match the wildcard pattern. The path starts with HKLM\WR8_Software, so a
            // hive must already be loaded at that name. -ot reg makes SetACL treat %X as a
            // registry key, and REG DELETE /F removes the key without a prompt.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This waits for the registry command before the component string changes. The earlier
            // folder and manifest commands have already ended.
            Remove_Process.WaitForExit();
            
            // TabletPC FlickLearningWizard Localization
            component_Removed = "windows-t..ingwizard.resources"; //TabletPC FlickLearningWizard Localization
            
            // Folders in WinSxS
            folder_Removed = "Windows\\winsxs"; 
            // This is the same folder search as the first pass, now matching folder names that
            // contain the resources string.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
                "findstr /C:\"" + component_Removed + "\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
                        
            // Folders in WinSxS/Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Exceptions in HKLM - WR8_Software
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the same key-name search under Winners, matching keys that contain the
            // resources string.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Flick
            component_Removed = "Flick";
            
            // Files in Windows Ink Folder - x86
            folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\Ink";
            // WHERE /r with *Flick* matches file names containing Flick anywhere under the 32-bit
            // Ink folder. Only files are deleted here, not folders. If the folder is missing,
            // WHERE writes nothing to standard output, so the FOR loop runs no iterations.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // Files in Windows Ink Folder - x64
            folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\Ink";
            // This runs the same search on the 64-bit Program Files path. Running both covers
            // whichever of the two folders the mounted image contains.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close frees the resources held for the last run, which has already exited. The
            // Remove_Process field itself stays assigned.
            Remove_Process.Close();
        }
    }
}
