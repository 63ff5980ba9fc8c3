/*
 * Strips PowerShell from a Windows image mounted under WR8_MountFolder by running one cmd.exe
 * command after another through the shared Remove_Process. Every command has the same shape: a FOR
 * /F loop takes each path printed by DIR piped to findstr, by WHERE /r, or by REG QUERY. It hands
 * that path to SetACL, which makes the Administrators group owner and grants it full control, and
 * then RD, DEL or REG DELETE removes the item. The fields component_Removed and folder_Removed are
 * overwritten before each command and read only while its Arguments string is built, so each
 * assignment has to come before that string. The method closes the process at its end.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes PowerShell from the mounted offline image in five batches. Each cmd.exe run
        /// is followed by its own WaitForExit, which waits for that run to end, so runs within a
        /// batch never overlap.
        /// </summary>
        void CR_Multimedia_WindowsPowerShell()
        {
            // Cleaning out \Windows\winsxs\
            // ===========================================================
            // get ownership of files and directories and remove them, powershell files
            component_Removed = "powershell";
            // component_Removed is lowercase "powershell" for the two winsxs runs and the
            // SideBySide query. findstr without /I matches case-sensitively, so the first run only
            // picks directory paths that contain the lowercase spelling. Later sections switch to
            // "PowerShell".
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every directory below the folder, and findstr
            // /C: keeps the lines that contain the component name as a literal substring. The ^
            // escapes the pipe so that it belongs to the command inside the single quotes and does
            // not split the outer cmd line. tokens=* with an empty delims passes each whole line
            // to %X, so paths with spaces stay in one piece. A single % works because the loop
            // runs through cmd /C rather than from a batch file.
            Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // For each %X, SetACL first sets the owner to S-1-5-32-544, the built-in
            // Administrators group, and then adds a full-control entry for it, both recursively
            // over folders and files. Taking ownership first lets the new entry be written even
            // where the existing DACL would refuse it. The steps are joined with &, so each one
            // runs even if the step before it failed. With WR8_Architecture set to x86, the tool
            // path becomes APPS\x86\SetACL_x86.exe, relative to the working directory of cmd.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests are files, not folders, so this run uses WHERE /r with the pattern
            // "*powershell*". That lists every file below the folder whose name contains the
            // component, matched without regard to case. With WR8_MountFolder set to C:\Mount, the
            // search root is "C:\Mount\Windows\winsxs\Manifests".
            folder_Removed = @"Windows\winsxs\Manifests";
            // get ownership of files and directories and remove them
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // remove entries in Registry
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F "*powershell*" searches key names only, recursively below
            // Winners, and prints the full path of each match. SetACL then runs with -ot reg on
            // that path, and REG DELETE /F removes the key and its subkeys without a prompt. The
            // query targets HKEY_LOCAL_MACHINE\WR8_Software directly, not a path under
            // WR8_MountFolder. That hive name has to exist under HKLM when this runs; otherwise
            // the query prints no key paths and the loop body does nothing.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Wait on the registry run; the two file runs before it have already ended.
            Remove_Process.WaitForExit();

            // Cleaning out \Windows\
            // ===========================================================
            // get ownership of files and directories and remove them, powershell related
            component_Removed = "PowerShell";
            // From here the component is "PowerShell" with capital P and S, and findstr stays
            // case-sensitive. So only directory paths spelled exactly that way are removed from
            // the assembly folder, using the same DIR, findstr and RD pattern as the first winsxs
            // run.
            folder_Removed = @"Windows\assembly";
            Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // findstr tests the whole path, so a subfolder of a matching folder is listed too. DIR
            // /S prints a parent before its children, so RD on such a child fails once the parent
            // is already gone.
            folder_Removed = @"Windows\Microsoft.NET";
            Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A run finds nothing when the folder is absent from the image. DIR then writes only
            // an error, which FOR /F does not read, so the loop body never runs.
            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" +
                WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // Waits for the SysWOW64 run started just above.
            Remove_Process.WaitForExit();

            // ProgamData items
            // ===========================================================
            // get ownership of files and directories and remove them
            component_Removed = "PowerShell";
            // Start-menu entries are files, so WHERE /r and DEL are used. The quotes around the
            // search root keep the space in "Start Menu" inside one argument.
            folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // component_Removed still holds "PowerShell" from the assignment above, so this search
            // uses the same pattern.
            folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // Waits for the All Users run.
            Remove_Process.WaitForExit();

            // \Windows items
            // ===========================================================
            // get ownership of files and directories and remove them
            component_Removed = "PowerShell";
            // The earlier assembly run removed directories whose path contains the name, matched
            // case-sensitively. This run removes files whose own name contains it, matched without
            // regard to case, so it can also reach files that the findstr pass skipped because of
            // their spelling.
            folder_Removed = @"Windows\assembly";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DEL /A takes matching files whatever their attributes.
            folder_Removed = @"Windows\diagnostics";
            // With WR8_MountFolder set to C:\Mount, the search root becomes
            // "C:\Mount\Windows\diagnostics" and the pattern stays "*PowerShell*".
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\Help";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the same file pattern as the Help run above. Any file whose name contains
            // PowerShell anywhere below PolicyDefinitions is taken over and deleted.
            folder_Removed = @"Windows\PolicyDefinitions";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // \Windows\System32 items
            // ===========================================================
            // get ownership of files and directories and remove them
            folder_Removed = @"Windows\System32\migwiz";

            // component_Removed is not reassigned in this section and still holds "PowerShell", so
            // the migwiz and wdi runs search for that name.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\System32\wdi";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // Waits for the wdi run; every file run has ended before the registry batch, since
            // each cmd.exe instance is waited for before the next one is started.
            Remove_Process.WaitForExit();

            // cleanup Registry items from Windows components
            // ===========================================================
            // remove Microsoft PowerShell keys
            component_Removed = "Microsoft.PowerShell";
            // The class-registration search uses "Microsoft.PowerShell", so keys under Classes
            // that contain only PowerShell are left in place. The asterisks around the name let it
            // match anywhere in a key name.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // remove entries in Registry
            component_Removed = "PowerShell";
            // This search is back to "PowerShell" across the whole Microsoft key of the software
            // hive. REG QUERY matches without regard to case here, because no /C is given. If a
            // matching key sits inside one that was already deleted, its REG DELETE just fails.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This query reads ControlSet001 of the WR8_System hive by name, so only that control
            // set's event-log keys are searched and removed.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture +
                @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // Waits for the EventLog run.
            Remove_Process.WaitForExit();

            // Close frees the process handle; Remove_Process keeps its StartInfo for the next
            // removal method.
            Remove_Process.Close();
        }
    }
}
