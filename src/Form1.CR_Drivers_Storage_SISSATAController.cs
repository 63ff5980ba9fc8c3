/*
 * Removes every directory, file and registry key whose path or name contains the component string
 * from a mounted Windows image and, when boot_Wim is "1", from a boot image under TEMP_Boot as
 * well. The single method builds one cmd command line per location into the shared Remove_Process
 * field, runs it and waits for it to end, so locations are handled strictly one after another.
 * Each command lists matches with DIR and findstr, WHERE or REG QUERY, then for each match makes
 * the Administrators group the owner, grants it full control and deletes the item. The fields
 * component_Removed and folder_Removed carry the current pattern and location from step to step
 * and keep the last values used.
 */
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads WR8_MountFolder, WR8_Architecture and boot_Wim at call time, so they must be set
        /// before this runs. The arguments use cmd syntax (/C, FOR, &amp;), so Remove_Process must
        /// already be set up to run the command interpreter. Exit codes are never read, so a failed
        /// search or deletion goes unreported and the next step still runs.
        /// </summary>
        private void CR_Drivers_Storage_SISSATAController()
        {
            // The pattern is matched as a substring: findstr /C: compares it with the whole
            // directory path, while WHERE and REG QUERY get it inside *...* wildcards, so any name
            // containing it anywhere is caught.
            component_Removed = "sisraid4";
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // Traced with WR8_MountFolder "C:\Mount" and WR8_Architecture "x64": DIR lists every
            // directory below C:\Mount\Windows\System32\DriverStore\FileRepository with full
            // paths, and findstr keeps the lines containing sisraid4. FOR /F with tokens=* passes
            // each whole line to %X, so paths with spaces stay intact. The ^ escapes the pipe so
            // that it belongs to the inner command rather than splitting the outer one.
            // APPS\x64\SetACL_x64.exe is a relative path, resolved against the working directory
            // of the started cmd.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" +
                " ^| findstr /C:\"" + component_Removed + "\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start does not wait, but a WaitForExit follows each Start, so no two runs overlap
            // and each run ends before the next one starts.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same directory pass is repeated over winsxs. Because findstr matches the full
            // path, a directory nested inside a matching directory is also listed, and its RD
            // fails harmlessly if the parent is already gone.
            folder_Removed = "Windows\\winsxs";
            // S-1-5-32-544 is the well-known SID of the built-in Administrators group. The first
            // SetACL call makes it the owner and the second adds a full-control entry, with -rec
            // cont_obj reaching the folders and files inside. Commands joined by & run whatever
            // the earlier ones returned, so RD runs even if SetACL failed, and the second RD runs
            // on the same path after the first.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" +
                " ^| findstr /C:\"" + component_Removed + "\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Switches from directory matching to file matching. WHERE /r searches the folder
            // recursively for files whose names match *sisraid4* and prints their full paths, and
            // DEL /F /Q /A deletes each one without prompting, even when it is read-only, hidden
            // or system. The wildcard is tested against the file name only, not the folder path.
            folder_Removed = "Windows\\Inf";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same file search runs over the Drivers folder and all of its subfolders.
            folder_Removed = "Windows\\System32\\Drivers";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Files inside directories removed by the first step are already gone. This run
            // catches matching file names anywhere else under DriverStore.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The earlier winsxs step removed only matching directories. This run deletes matching
            // files inside Manifests.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The registry phase starts here. REG QUERY /S /K /F searches key names recursively
            // below the given key and prints full key paths. FOR hands each one to SetACL with -ot
            // reg and then to REG DELETE /F, which removes the key and its subkeys without
            // prompting. The query finds nothing unless HKLM\WR8_Software exists when it runs.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same key-name search runs under CurrentVersion\Setup of the same hive.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only ControlSet001 is searched, so any other control set in the WR8_System hive is
            // left as it is.
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The last main-image search covers DriverDatabase in the WR8_System hive.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                " REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This waits for the DriverDatabase run started just above, before the boot image
            // is processed.
            Remove_Process.WaitForExit();

            // This is a string comparison: only the exact text "1" runs the boot-image pass, and
            // any other value, null included, goes straight to Close.
            if (boot_Wim == "1")
            {
                component_Removed = "sisraid4";
                folder_Removed = "Windows\\System32";
                // Boot-image paths come from the current directory at call time plus TEMP_Boot,
                // not from WR8_MountFolder. This directory pass spans all of System32 rather than
                // just FileRepository, so it removes any directory under System32 whose path
                // contains sisraid4.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The boot image's winsxs gets the same directory pass as the main image.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Matching files under the boot image's Inf folder are deleted one by one.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE /r is recursive, so this single search over System32 also reaches the
                // Drivers and DriverStore files that the main image handled with separate runs.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This run deletes matching files in the boot image's winsxs\Manifests.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG accepts HKEY_LOCAL_MACHINE and HKLM alike, so this root is the same place as
                // the HKLM form used in the other steps. The boot image's hives must be present
                // under WR8_Boot_Software and WR8_Boot_System for these queries to find anything.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in the main image, only ControlSet001 of the boot system hive is searched.
                folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The last boot-image search covers DriverDatabase in the WR8_Boot_System hive.
                folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" +
                    " DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent &" +
                    " APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg" +
                    " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &" +
                    " REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            // Close frees the Process object's resources. Every run has been waited on before it
            // is called, so none is still active.
            Remove_Process.Close();
        }
    }
}
