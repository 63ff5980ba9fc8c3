/*
 * Removes the folders, files and registry keys of single driver packages from a Windows image
 * mounted under WR8_MountFolder, with one method per package. Each method runs a fixed series of
 * cmd command lines through the shared Remove_Process. Between steps it changes only
 * StartInfo.Arguments, and it reuses the form fields component_Removed and folder_Removed as
 * scratch values that later steps overwrite. Every step finds matches with DIR plus findstr, WHERE
 * or REG QUERY, has SetACL take ownership and grant full control, and then deletes what it found.
 * Each Start is followed by WaitForExit, so the steps run strictly one after another, and each
 * method ends by closing the process component.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works in two phases. The first four passes cover the winsxs folders and files and two
        /// registry keys, using the longer pattern with its leading underscore and .inf suffix. The
        /// last three cover FileRepository, Inf and the DriverStore, using the bare package name. A
        /// step reads component_Removed and folder_Removed only when its Arguments string is built,
        /// so each assignment must come before the string that uses it.
        /// </summary>
        private void CR_Drivers_Scanner_Brother()
        {
            /* Eliminacion generica de .manifest. */
            component_Removed = "_wiabr00b.inf";
            // findstr /C: matches the text literally and case-sensitively against the full paths
            // that DIR /B /S prints. So "_wiabr00b.inf" selects every folder under winsxs whose
            // path contains that text, including every folder below a match, since those paths
            // contain it too.
            folder_Removed = "Windows\\winsxs";
            // The ^ escapes the pipe so that it belongs to the search inside the FOR parentheses
            // instead of piping the whole FOR. The variable is written %X, not %%X, because it
            // runs on a /C command line rather than from a batch file. FOR /F collects the search
            // output before running the DO part, and tokens=* keeps each line whole, so paths with
            // spaces reach %X intact. SetACL first makes S-1-5-32-544, the built-in Administrators
            // group, owner of the folder and everything in it, then adds a full-control entry for
            // that group. As owner the group may rewrite the permissions, which the second call
            // needs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Each Start launches a new cmd instance. This one is waited on, so it has ended
            // before the next arguments are set and started.
            Remove_Process.Start();
            // Without this wait, the DIR listing and its deletions would overlap the WHERE pass
            // below, which walks the same winsxs tree.
            Remove_Process.WaitForExit();

            // folder_Removed is set again while component_Removed keeps its value. This pass finds
            // loose files whose names contain the pattern, whereas the previous pass listed only
            // directories.
            folder_Removed = "Windows\\winsxs";
            // WHERE /r lists the full paths of files matching *name* under the folder. With no
            // match it writes only to stderr, so FOR receives no lines and nothing is deleted. DEL
            // /A deletes matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // The registry passes below start only after every file deletion in winsxs has
            // finished.
            Remove_Process.WaitForExit();

            // Registry paths are used as they stand, without WR8_MountFolder, because REG
            // addresses keys under HKLM rather than files in the mount folder. WR8_Software is
            // simply the key name under HKLM.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F "*_wiabr00b.inf*" searches key names only, through all subkeys,
            // and prints each match as a full key path. SetACL then works on that key with -ot reg
            // and recurses into its subkeys. REG DELETE /F removes the key and everything under it
            // without asking. If a matched key lies inside one already deleted in the same loop,
            // its SetACL and REG DELETE find nothing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the same key-name search as the Winners pass, now under DriverDatabase. Only
            // folder_Removed changes, so the pattern is still "_wiabr00b.inf".
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            // Waits for the DriverDatabase cmd, started last; the earlier ones have ended.
            Remove_Process.WaitForExit();

            /* Eliminacion especifica de archivos de controlador. */
            component_Removed = "wiabr00b";
            // From here component_Removed is the bare "wiabr00b". findstr therefore matches any
            // FileRepository path that contains the name, with or without a leading underscore or
            // a trailing .inf.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // This is the same directory pass as the first one in winsxs. Each matched package
            // folder is taken over and removed together with its contents.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // With WR8_MountFolder set to C:\Mount, for example, WHERE /r searches
            // C:\Mount\Windows\Inf for "*wiabr00b*". That pattern matches every file whose name
            // contains the package name, whatever its extension.
            folder_Removed = "Windows\\Inf";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The search starts at the DriverStore root, so it also walks FileRepository. It
            // catches matching files outside the folders removed above, and any files an earlier
            // RD could not delete.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();
            // Close follows the last WaitForExit, so the cmd process has already ended when the
            // component releases its resources.
            Remove_Process.Close();
        }

        /// <summary>
        /// Runs the same seven passes in the same order as the method above. Only component_Removed
        /// differs: "_wiaca00j.inf" for the winsxs and registry passes, and "wiaca00j" for the
        /// driver store and Inf passes.
        /// </summary>
        private void CR_Drivers_Scanner_Canon()
        {
            /* Eliminacion generica de .manifest. */
            component_Removed = "_wiaca00j.inf";
            folder_Removed = "Windows\\winsxs";
            // WR8_Architecture names both the APPS subfolder and the executable, so a value of x64
            // runs APPS\x64\SetACL_x64.exe. That path is relative, so it resolves against the
            // working directory of Remove_Process.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";
            // DEL /F also removes read-only files, and /Q suppresses prompts. For a single file,
            // -rec cont_obj has nothing below it to walk, so SetACL changes only that file.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG DELETE can remove these keys only after the ownership and full-control steps
            // that come before it in the same DO line.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            // The key-name pattern here is still "*_wiaca00j.inf*", because component_Removed is
            // narrowed only after this wait.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();

            /* Eliminacion especifica de archivos de controlador. */
            component_Removed = "wiaca00j";
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // "wiaca00j" matches any FileRepository folder path that contains it. Matched
            // subfolders of a folder that has already been removed make their RD fail, and the
            // loop moves on to the next line.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf";
            // For example, "*wiaca00j*" picks up files under Windows\Inf whose names hold the
            // package name, whatever the extension.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            // This step repeats the WHERE search over the whole DriverStore, so files left outside
            // the deleted FileRepository folders are still reached.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();
            // Closing only after the final wait keeps every earlier cmd run completed before the
            // component is released.
            Remove_Process.Close();
        }

        /// <summary>
        /// Follows the same order as the scanner methods, but the first pattern, "_prncacl",
        /// carries no .inf suffix. The winsxs and registry passes therefore match any name
        /// containing "_prncacl" followed by any text, not only names where the package's .inf
        /// follows.
        /// </summary>
        private void CR_Drivers_Printer_Canon()
        {
            /* Eliminacion generica de .manifest. */
            component_Removed = "_prncacl";
            folder_Removed = "Windows\\winsxs";
            // The literal findstr match on "_prncacl" selects every winsxs folder path that
            // contains it, together with all folders beneath each match.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";
            // The WHERE pattern becomes "*_prncacl*", which matches any file name containing that
            // text anywhere.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /F gets "*_prncacl*", so every key name in Winners that contains the text
            // is deleted with its subkeys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            // The DriverDatabase search uses the same "*_prncacl*" key-name pattern, since
            // component_Removed changes only after this step.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();

            /* Eliminacion especifica de archivos de controlador. */
            component_Removed = "prncacl";
            // Dropping the underscore in "prncacl" widens the FileRepository match to any path
            // containing the name, wherever it sits in the folder name.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf"; /* https://msdn.microsoft.com/en-US/library/windows/desktop/ms892125.aspx */
            // WHERE /r searches Windows\Inf and all its subfolders for "*prncacl*", and each hit
            // is taken over and deleted in turn.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            // The DriverStore search covers FileRepository as well, so it removes any matching
            // files the earlier RD passes left.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();
            // The process has ended by now, so closing releases the component's resources for the
            // last run.
            Remove_Process.Close();
        }

        /// <summary>
        /// Same sequence as the previous method, with "_prndlcl" for the first four passes and
        /// "prndlcl" for the last three. As there, the first pattern has no .inf suffix, so it
        /// matches any name containing "_prndlcl".
        /// </summary>
        private void CR_Drivers_Printer_Dell()
        {
            /* Eliminacion generica de .manifest. */
            component_Removed = "_prndlcl";
            folder_Removed = "Windows\\winsxs";
            // DIR /A:D limits the listing to directories, so files whose names contain "_prndlcl"
            // are left for the WHERE pass that follows.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Each matched Winners key is owned by S-1-5-32-544 and granted full control before
            // REG DELETE /F removes it and its subkeys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();

            /* Eliminacion especifica de archivos de controlador. */
            component_Removed = "prndlcl";
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // After the narrowing to "prndlcl", any FileRepository path containing the name
            // matches, with or without a leading underscore.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf"; /* https://msdn.microsoft.com/en-US/library/windows/desktop/ms892125.aspx */
            // For example, with WR8_MountFolder set to C:\Mount, the search runs under
            // C:\Mount\Windows\Inf with the pattern "*prndlcl*".
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            // This is the last search over the DriverStore tree, and it catches matching files the
            // FileRepository folder removal did not reach.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; /* CMD ejecuta los comandos que siguen a /C. FOR /F obtiene la ruta del archivo. SetACL.exe cambia los permisos del archivo. */
            Remove_Process.Start(); /* Se ejecuta Remove_Process. */
            Remove_Process.WaitForExit();
            // Like the other methods, this one closes the component only after the final
            // WaitForExit has returned.
            Remove_Process.Close();
        }
    }
}
