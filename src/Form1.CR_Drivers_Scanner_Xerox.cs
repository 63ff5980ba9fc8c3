/*
 * Removes folders, files and registry keys whose names contain a fixed marker from a mounted
 * Windows image, in seven shell passes run one after another on the shared Remove_Process. Each
 * pass builds its command line from the fields component_Removed and folder_Removed plus
 * WR8_MountFolder and WR8_Architecture. It lists matching paths, makes the Administrators group
 * owner with full control recursively, then deletes each match.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region FUNCTIONS

        private void CR_Drivers_Scanner_Xerox()
        {
            // The underscore-prefixed marker is used for the first four passes, and findstr /C
            // matches it as a literal substring of each full path.
            component_Removed = "_wiaxx00";
            folder_Removed = "Windows\\winsxs";

            // FOR /F with tokens=* passes each output line whole as %X, so paths with spaces stay
            // intact, and the caret escapes the pipe so it belongs to the listed command.
            // S-1-5-32-544 is the Administrators group: it is made owner first, then granted full
            // control, and only then is the folder removed.
            Remove_Process.StartInfo.Arguments =
            "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
            WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
            "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
            WR8_Architecture + "\\SetACL_" + WR8_Architecture +
            ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start is followed by WaitForExit, so this pass has ended before the next Arguments
            // are set and started on the same Process object.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";

            // WHERE /r searches the tree for files matching *marker*, and DEL /F /Q /A deletes
            // each hit whatever its read-only, hidden or system attributes.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here folder_Removed holds a registry key path, and WR8_MountFolder is not prepended
            // to it.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

            // REG QUERY /S /K /F searches only subkey names, recursively, and each output line
            // becomes %X for SetACL with -ot reg and then REG DELETE /F, which removes the key
            // without prompting.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed +
                "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same key-name search runs under the DriverDatabase tree of the HKLM\WR8_System
            // root.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed +
                "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here the marker has no underscore, so a name such as "xwiaxx00" now matches as
            // well. Folder removal in FileRepository runs first, then file deletion in Inf and
            // across DriverStore.
            component_Removed = "wiaxx00";
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe " +
                "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
                "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                "-rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This file pass covers all of DriverStore, including files outside the FileRepository
            // folders removed above.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" +
                " \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS" + "\\" + WR8_Architecture +
                "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj" +
                " -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Close releases the Process resources and is reached only after the last WaitForExit
            // has returned.
            Remove_Process.Close();
        }

        #endregion
    }
}
