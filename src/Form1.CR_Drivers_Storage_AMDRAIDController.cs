/*
 * Strips the AMD RAID storage driver whose files and keys contain "amdsbs" out of an offline
 * Windows image, and out of the boot image too when that option is on. Each pass puts one cmd
 * command line into the shared Remove_Process. The command finds matching folders, files or
 * registry keys and hands each match to the bundled SetACL tool, which sets the owner to the
 * built-in Administrators group (well-known SID S-1-5-32-544) and grants that group full control.
 * The match is then deleted. Passes run strictly one after another because they share the
 * folder_Removed and component_Removed fields and the single process object.
 */
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Runs every pass in a fixed order, with no return value and no error check. A pass that
        /// finds nothing, or a SetACL or delete that fails, is silent, and the next pass runs
        /// anyway. It reads WR8_MountFolder, WR8_Architecture and boot_Wim, so these must be set
        /// before it is called.
        /// </summary>
        private void CR_Drivers_Storage_AMDRAIDController()
        {
            //############### Folder : FileRepository ################
            component_Removed = "amdsbs";
            // Directory pass: DIR /A:D /B /S prints the full path of every subfolder under the
            // mounted FileRepository, and findstr keeps the lines containing the component text.
            // The ^ escapes the pipe so it runs inside the FOR's command and not on the outer
            // line. FOR /F with tokens=* puts each whole path into %X. The commands joined by &
            // then run in order whatever each one returns: take ownership, grant full control, and
            // remove the tree with RD /S /Q.
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            //1. Take Owner
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // WaitForExit makes sure this command is done before folder_Removed and the arguments
            // are overwritten for the next pass, so runs never overlap on the one Process object.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same directory pass under winsxs. Any folder whose full path contains the component
            // text is taken over and removed, with its contents.
            folder_Removed = @"Windows\winsxs";
            //1. Take Owner
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // File pass: WHERE /r searches Windows\Inf recursively for file names matching
            // *amdsbs* and prints full paths. Each file gets the same owner and ACL change, then
            // DEL /F /Q /A, which forces deletion of read-only files, asks nothing and matches any
            // attributes.
            folder_Removed = @"Windows\Inf";
            //1. Take Owner
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same file pass over System32\Drivers, which reaches the driver binaries themselves.
            folder_Removed = @"Windows\System32\Drivers";
            //1. Take Owner
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //DriverStore 
            folder_Removed = @"Windows\System32\DriverStore";
            //1. Take Owner
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // File pass over the whole DriverStore. It catches matching files that sit outside the
            // FileRepository folders removed by the first pass.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //3.MANIFESTS (Parte 1)
            folder_Removed = @"Windows\winsxs\Manifests";
            //1. Take Owner
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // Deletes component manifests whose names contain the component text. The winsxs
            // directory pass only removed folders, so loose manifest files are handled here.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //4.Regedit HKLM \ SOFTWARE \ Microsoft \ Windows \ CurrentVersion \ SideBySide \ Winners Folders.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            //0. Take Ownership On Reg Key
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Registry pass: REG QUERY /S /K /F searches key names only, recursively, under a hive
            // that must already be loaded as HKLM\WR8_Software. If that path is missing, REG
            // prints its error to stderr, which FOR /F does not read, so the loop runs zero times.
            // For each matched key, SetACL works on registry objects (-ot reg), and REG DELETE /F
            // removes the key and its subkeys without asking.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //5. Regedit HKLM \ SYSTEM \ SOFTWARE \ Microsoft \ Windows \ CurrentVersion \ Setup FOlder.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            //0. Take Ownership On Reg Key
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Same key search under the Setup branch of the loaded software hive.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //2. HKEY_LOCAL_MACHINE\System\ControlSet001\Services
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            //0. Take Ownership On Reg Key
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Services keys in the loaded system hive. Only ControlSet001 is searched, so other
            // control sets are left as they are.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //7.HKLM\System\DriverDatabase.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            //0. Take Ownership On Reg Key
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Driver database keys in the loaded system hive; the last pass on the main image.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            #region bootWIM (if enabled - 1)
            // Plain string comparison: only the exact value "1" runs the boot-image passes. Any
            // other value, null included, skips them.
            if (boot_Wim == "1")
            {
                //#################### BOOT WIM #######################
                component_Removed = "amdsbs";
                // Boot passes work on the tree under TEMP_Boot in the current working directory,
                // not on WR8_MountFolder. They use the same DIR, WHERE and REG command shapes as
                // above.
                folder_Removed = @"Windows\System32";
                //1. Take Owner
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs";
                //1. Take Owner
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // File passes on the boot tree. Here the Drivers search is widened to all of
                // Windows\System32.
                folder_Removed = @"Windows\Inf";
                //1. Take Owner
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                //1. Take Owner
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //3.MANIFESTS (Parte 1)
                folder_Removed = @"Windows\winsxs\Manifests";
                //1. Take Owner
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //5. Regedit HKLM \ SYSTEM \ SOFTWARE \ Microsoft \ Windows \ CurrentVersion \ Setup FOlder.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                //0. Take Ownership On Reg Key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG accepts both HKEY_LOCAL_MACHINE and HKLM as the root, so this spelled-out
                // path reaches the same loaded boot software hive as the next pass.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //4.Regedit HKLM \ SOFTWARE \ Microsoft \ Windows \ CurrentVersion \ SideBySide \ Winners Folders.
                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //0. Take Ownership On Reg Key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Winners keys in the boot software hive; this runs after Setup, the reverse of
                // the main-image order. The two searches cover separate branches, so they do not
                // depend on each other.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //2. HKEY_LOCAL_MACHINE\System\ControlSet001\Services
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                //0. Take Ownership On Reg Key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Services and DriverDatabase keys in the boot system hive. That hive must be
                // loaded as HKLM\WR8_Boot_System for these searches to find anything.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //7.HKLM\System\DriverDatabase.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                //0. Take Ownership On Reg Key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            #endregion
            // Releases the resources held for the last run. This is reached after the main passes
            // whether or not the boot passes ran.
            Remove_Process.Close();
        }
    }
}
