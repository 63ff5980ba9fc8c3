/*
 * Strips the disk image burning tool from a Windows image mounted under WR8_MountFolder by running
 * a series of shell commands through the shared Remove_Process. Each step stores a name pattern in
 * component_Removed and a location in folder_Removed, then builds a command line from them. It
 * starts the process and waits for it to exit before the next step reuses the same fields and
 * process. Each matched folder, file or registry key is first given to the Administrators group
 * (SID S-1-5-32-544) with full control through the architecture-specific SetACL copy, then
 * deleted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only Arguments change here; Remove_Process must already have a program configured that
        /// accepts these /C command lines.
        /// </summary>
        void CR_Accessories_DiskImageBurningTool()
        {
            /* Disk Image Burning Tool - Core Files */
            component_Removed = "windows-isoburn";
            folder_Removed = @"Windows\winsxs";

            // FOR /F with tokens=* and an empty delimiter passes each whole output line, spaces
            // included, as %X. DIR /A:D /B /S lists every directory under winsxs by full path, and
            // findstr keeps those containing the component text, matched literally and
            // case-sensitively; ^ escapes the pipe so it runs inside the FOR. With
            // WR8_Architecture set to x64 the tool run is APPS\x64\SetACL_x64.exe, relative to the
            // working directory. The & separators run each command whether or not the one before
            // succeeded.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            // Waiting keeps the steps in order, since the next step changes the arguments of this
            // same process object.
            Remove_Process.WaitForExit();

            /* Disk Image Burning Tool - Associated Manifests */
            folder_Removed = @"Windows\winsxs\Manifests";

            // WHERE /r searches the Manifests folder recursively for files whose names contain the
            // component text and prints each full path for the loop to take over and delete.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            /* Disk Image Burning Tool - Registry Settings */
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Here folder_Removed holds a registry path. REG QUERY /S /K /F lists each subkey
            // whose name contains the component text, and each listed line goes to SetACL with -ot
            // reg, then to REG DELETE.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            /* Disk Image Burning Tool - Executable Files */
            component_Removed = @"isoburn";
            // With the shorter pattern set just above, this step and the SysWOW64 one match any
            // name containing isoburn.
            folder_Removed = @"Windows\System32";

            // DEL /A takes the matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            /* Disk Image Burning Tool - Executable Files Registry Entries */
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Windows.IsoFile";
            // A fixed key needs no search loop. -rec cont_obj extends the owner and permission
            // change to its subkeys before REG DELETE /F removes the key without prompting.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Applications\isoburn.exe";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\IsoBurn";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\IsoBurn";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Now a registry value name rather than a file pattern, used by /V below.
            component_Removed = @"Windows Disc Image Burner";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\RegisteredApplications";
            // REG DELETE /V removes only the named value, so RegisteredApplications itself stays,
            // though SetACL still changes owner and permissions on that whole key and its subkeys.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close releases the process resources once every step has finished.
            Remove_Process.Close();
        }
    }
}
