/*
 * Strips the iSCSI initiator pieces out of an offline Windows image mounted under WR8_MountFolder,
 * and out of registry hives loaded under HKEY_LOCAL_MACHINE as WR8_Software and WR8_System. The
 * work runs as a fixed sequence of cmd commands on the shared Remove_Process object. Each step
 * sets StartInfo.Arguments, calls Start and then WaitForExit, so no two steps overlap. The fields
 * component_Removed and folder_Removed carry each step's search text and location into the string
 * that is built. For each winsxs component text there are three passes: folders, manifest files,
 * and keys under SideBySide\Winners. Next come prefix searches in System32 and SysWOW64, then
 * shortcut, help and policy files, then service and class keys. Every deletion is preceded by two
 * SetACL calls that take ownership and grant full control. Exit codes are never read, so a failed
 * step does not stop the later ones.
 */
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {

        #region "Event Handlers - Custom Removal Handlers"

        // Microsoft iSCSI Initiator Service
        private void CR_Services_MicrosoftiSCSIInitiatorService()
        {
            // Retrieve directory with the trailing space and component string that composes the Microsoft iSCSI Initiator Service
            component_Removed = "windows-i..i_initiator_service";
            // For file steps, folder_Removed is relative to WR8_MountFolder. For registry steps it
            // is a full registry path. Each Arguments string copies the current field values when
            // it is built, so reassigning the fields after Start does not change a command that is
            // already started.
            folder_Removed = "Windows\\winsxs";
            // Each Start on the same Process object launches a new cmd with the Arguments set just
            // before it. WaitForExit blocks until the cmd launched last has ended. Within a
            // group each step is waited for before the next one is started.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // WaitForExit returns only when the cmd started above has finished its whole FOR loop
            // over matching folders. Without it, the manifest step below would overwrite StartInfo
            // and launch while folders are still being removed. For each folder, SetACL first
            // makes S-1-5-32-544, the well-known SID of the built-in Administrators group, the
            // owner of the folder and everything under it (-rec cont_obj). It then grants that
            // group full control, and RD /S /Q removes the tree. The owner step comes first
            // because an owner may rewrite the access list, which the second call then does.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches the Manifests folder and all its subfolders and prints full paths.
            // The pattern is wrapped in *, so the component text may appear anywhere in a file
            // name. DEL /A takes matching files whatever their attributes. /F also removes
            // read-only files among them.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // The manifest pass starts only after the folder pass has ended, and it must finish
            // before the registry pass reuses folder_Removed and StartInfo. The commands inside
            // the loop are joined with a single &, so DEL runs even when either SetACL call fails.
            // A missing file only makes that one DEL print an error, and the loop goes on to the
            // next path.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S searches every subkey below Winners, /K matches key names only, and /F
            // takes the pattern with * on both sides. The result is the full path of each key
            // whose name contains the component text anywhere. Here folder_Removed is a complete
            // registry path, so WR8_MountFolder is not put in front of it. -ot reg tells SetACL
            // that %X is a registry key. If nothing is loaded as WR8_Software, REG QUERY writes
            // its error to standard error, which FOR /F does not read, so the loop body never
            // runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // REG DELETE /F removes each listed key with all its subkeys and does not prompt. This
            // wait closes the first component's three passes before component_Removed is
            // reassigned.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes the Resources
            component_Removed = "windows-i..r_service.resources";
            // folder_Removed has to be reset here because the registry pass left it holding a HKEY
            // path. Without this line, the DIR below would join WR8_MountFolder to a registry path
            // and match nothing. With component_Removed just changed, the three passes below
            // repeat the folder, manifest and Winners steps for the resources text.
            folder_Removed = "Windows\\winsxs";
            // DIR /B /S prints each directory as a full path on its own line. FOR /F with tokens=*
            // keeps the whole line in %X, so a path with spaces stays one value, and quoting %X
            // keeps it one argument in each command. The pipe is written ^| so that the outer cmd
            // passes it into the quoted inner command instead of splitting the FOR line at that
            // point.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // findstr keeps any line containing the text, and it compares against the whole path,
            // not only the last folder name. So a folder is also matched when only one of its
            // parent folders contains the text. Without /I, findstr compares case-sensitively, so
            // the text must match the case used in the folder names.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The manifest search reuses the resources text set above, with * on both sides. For
            // example, the text windows-i..r_service.resources becomes the pattern
            // *windows-i..r_service.resources*, which matches it anywhere in a file name. A
            // manifest whose name does not contain that exact text is left in place.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait keeps the resources manifest pass from overlapping the Winners query that
            // reuses StartInfo next.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the same Winners query as in the first group, now with the resources text.
            // Each key it lists is first taken over by Administrators and then deleted with its
            // subkeys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait ends the resources group before component_Removed is changed to the UI
            // text.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes the Microsoft iSCSI Initiator
            component_Removed = "windows-iscsi_initiator_ui";
            // folder_Removed goes back to the winsxs root because it still holds the Winners
            // registry path. The UI text is matched literally inside each full path that DIR
            // prints.
            folder_Removed = "Windows\\winsxs";
            // The command is rebuilt in full, so every search below uses the newly assigned
            // component_Removed and folder_Removed values. Folders are removed whole, with RD /S
            // taking every file and subfolder in them.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // The UI folder pass must finish before the manifest pass replaces
            // StartInfo.Arguments.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // This is the manifest search for the UI text. WHERE /r walks Manifests and every
            // subfolder under it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ensures the UI manifests are gone before the Winners query runs.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The Winners query runs for the UI text. If no key name contains it, REG QUERY lists
            // no key paths for FOR /F to run the SetACL and REG DELETE commands on.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait closes the UI group's three passes.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes the Resources
            component_Removed = "windows-i..tiator_ui.resources";
            // Resetting folder_Removed is required again, since it still holds the Winners path
            // from the UI group.
            folder_Removed = "Windows\\winsxs";
            // This is the folder pass for the UI resources text. Each matching directory's ACL is
            // changed before RD runs on it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // This wait lets the manifest pass start only after every matching folder has been
            // handled.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The manifest pass for the UI resources text uses the same wildcard wrapping as the
            // other manifest passes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // The next step reassigns folder_Removed to a registry path, so this step must have
            // ended first.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The Winners query runs for the UI resources text. Keys are found by name only,
            // because /K is given and value data is not searched.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait ends the UI resources group before the service text is set.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes the Service
            component_Removed = "windows-i..itiator_service";
            // The service text starts another three-pass group, beginning again at the winsxs
            // root.
            folder_Removed = "Windows\\winsxs";
            // The folder pass for the service text works like the other folder passes: list
            // directories, keep the lines containing the text, take each one over, then remove it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // This wait must end before StartInfo is rebuilt for the service manifests.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // This is the manifest search for the service text. DEL /F /Q /A removes each match
            // without prompting, whatever its attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait keeps the service manifest deletions from running alongside the Winners
            // query below.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the Winners query for the service text. %X receives each full key path, so
            // SetACL and REG DELETE act on that key and not on Winners as a whole.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait closes the service group.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes the Service_MOF
            component_Removed = "windows-i..rvice_mof.resources";
            // This group covers the mof resources text. folder_Removed is reset from the registry
            // path left over from the previous group.
            folder_Removed = "Windows\\winsxs";
            // The folder pass runs for the mof resources text. Every winsxs folder whose full path
            // contains it is removed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // This wait must end before the manifest pass replaces the arguments.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // This is the manifest search for the mof resources text, again with * on both sides.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait completes the manifest deletions before the Winners query.
            Remove_Process.WaitForExit();

            //Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the Winners query for the mof resources text. The SetACL calls inside the
            // loop recurse into subkeys, so REG DELETE can remove the whole subtree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait closes the mof resources group.
            Remove_Process.WaitForExit();

            // Remove "Microsoft iSCSI Initiator Service files"
            component_Removed = "windows-iscsi-adm";
            // The text windows-iscsi-adm uses hyphens where the earlier texts use underscores.
            // Because findstr matches the characters as written, each group's text has to be
            // exact.
            folder_Removed = "Windows\\winsxs";
            // This is the folder pass for windows-iscsi-adm, reading from the same winsxs root as
            // the earlier groups.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // This wait keeps this folder pass and the manifest pass below from overlapping.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // This is the manifest search for windows-iscsi-adm.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait completes the windows-iscsi-adm manifest pass before the Winners query.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the Winners query for windows-iscsi-adm. Matching keys are taken over and
            // then deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait closes the windows-iscsi-adm group.
            Remove_Process.WaitForExit();

            // Remove "Microsoft iSCSI Initiator Help Files"
            component_Removed = "help-chm.iscsi_init";
            // help-chm.iscsi_init is the last text handled with the three-pass winsxs pattern.
            folder_Removed = "Windows\\winsxs";
            // This is the folder pass for the help text. A path containing help-chm.iscsi_init at
            // any level is removed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // This wait ends the help folder pass before the manifest pass.
            Remove_Process.WaitForExit();

            // Remove Manifests
            folder_Removed = "Windows\\winsxs\\Manifests";
            // This is the manifest search for the help text. The dot in the text is just part of
            // the file-name pattern here.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait completes the help manifests before the registry step.
            Remove_Process.WaitForExit();

            // Remove Desired Registry Key
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // This is the Winners query for the help text, the last of the SideBySide passes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // After this wait, no more winsxs or Winners passes run; the remaining steps search
            // other folders and keys.
            Remove_Process.WaitForExit();

            // Remove "Microsoft iSCSI Initiator system libraries"
            component_Removed = "iscsic";
            // From here on, each text gets two file passes, one in System32 and one in SysWOW64.
            // There are no folder passes and no Winners passes for these texts.
            folder_Removed = "Windows\\System32";
            // This pattern has no leading *, so it matches file names that begin with the text.
            // With iscsic, names like iscsic.dll or iscsicX.exe match, but xiscsic.dll does not.
            // WHERE /r also descends into every subfolder of System32, so matching files in nested
            // folders are deleted too.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // component_Removed stays iscsic for the SysWOW64 pass; only folder_Removed changes
            // after this wait.
            Remove_Process.WaitForExit();
            // If the mounted image has no SysWOW64 folder, WHERE prints only an error on standard
            // error and the loop body never runs. The cmd is still started and waited for.
            folder_Removed = "Windows\\SysWOW64";
            // This is the same prefix search in SysWOW64. Each file is taken over and deleted just
            // as in System32.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the iscsic prefix before the next prefix is assigned.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsid";
            // The prefixes in this run differ only in their last letter: c, d, e, h, p, r, s, t, u
            // and w. A System32 file named, for example, iscsia.dll matches none of them and is
            // kept.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for the iscsid prefix.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait must end before folder_Removed switches to SysWOW64.
            Remove_Process.WaitForExit();
            // SysWOW64 is searched with the same iscsid prefix.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsid, including its subfolders through WHERE /r.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsid pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsie";
            // The iscsie prefix is searched in System32 first.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsie. Files starting with those letters are taken
            // over and deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait keeps the two iscsie passes in order.
            Remove_Process.WaitForExit();
            // The SysWOW64 pass for iscsie follows.
            folder_Removed = "Windows\\SysWOW64";
            // This is the same command text with only the folder changed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsie pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsih";
            // The iscsih prefix is searched in System32.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsih.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait must end before folder_Removed switches.
            Remove_Process.WaitForExit();
            // The iscsih prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsih.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsih pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsip";
            // The iscsip prefix is searched in System32.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsip.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass for iscsip.
            Remove_Process.WaitForExit();
            // The iscsip prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsip.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsip pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsir";
            // The iscsir prefix is searched in System32.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsir.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass for iscsir.
            Remove_Process.WaitForExit();
            // The iscsir prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsir.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsir pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsis";
            // The iscsis prefix is searched in System32.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsis.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass for iscsis.
            Remove_Process.WaitForExit();
            // The iscsis prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsis.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsis pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsit";
            // The iscsit prefix is searched in System32.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsit.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass for iscsit.
            Remove_Process.WaitForExit();
            // The iscsit prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsit.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsit pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsiu";
            // The iscsiu prefix is searched in System32.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsiu.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass for iscsiu.
            Remove_Process.WaitForExit();
            // The iscsiu prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsiu.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the iscsiu pair.
            Remove_Process.WaitForExit();

            // Retrieve directory with the trailing space and component string that composes Microsoft iSCSI Initiator system libraries
            component_Removed = "iscsiw";
            // iscsiw is the last of the single-letter prefixes.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for iscsiw.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass for iscsiw.
            Remove_Process.WaitForExit();
            // The iscsiw prefix is then searched in SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for iscsiw.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the last prefix pair.
            Remove_Process.WaitForExit();

            // Remove Microsoft iSCSI Initiator .mof file
            component_Removed = "msiscsi.mof";
            // Here the pattern goes back to * on both sides, so any name that merely contains
            // msiscsi.mof also matches, such as msiscsi.mof.old. WHERE /r searches every subfolder
            // of System32 as well.
            folder_Removed = "Windows\\System32";
            // This is the System32 pass for the mof file name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the System32 pass before folder_Removed switches.
            Remove_Process.WaitForExit();
            // SysWOW64 is searched with the same contained-text pattern.
            folder_Removed = "Windows\\SysWOW64";
            // This is the SysWOW64 pass for the mof file name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the mof pair.
            Remove_Process.WaitForExit();

            // Remove Microsoft iSCSI Initiator .lnk file
            component_Removed = "iSCSI Initiator.lnk";
            // The folder path and the shortcut name both contain spaces. They stay whole because
            // each is quoted inside the WHERE command, and tokens=* keeps the spaces in each
            // result line.
            folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
            // The pattern *iSCSI Initiator.lnk* matches the shortcut name wherever it appears in a
            // file name under this folder.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait must end before the second start-menu location is searched.
            Remove_Process.WaitForExit();
            // A second start-menu location under the mount folder is searched with the same
            // pattern. If no file there matches, WHERE prints nothing to standard output and
            // nothing is deleted.
            folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
            // This is the second shortcut pass, with folder_Removed changed and component_Removed
            // unchanged.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait closes the shortcut passes.
            Remove_Process.WaitForExit();

            // Remove Microsoft iSCSI Initiator Help
            component_Removed = "iscsi";
            // iscsi is the broadest text in the method. With * on both sides it matches any file
            // in Windows\Help, or in any of its subfolders, whose name contains those five letters
            // anywhere.
            folder_Removed = "Windows\\Help";
            // This is the Help folder pass. Every file matched by the broad pattern is taken over
            // and deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait must end before folder_Removed is pointed at PolicyDefinitions.
            Remove_Process.WaitForExit();

            // Remove Microsoft iSCSI Initiator Policy Definitions
            folder_Removed = "Windows\\PolicyDefinitions";
            // component_Removed is not reassigned here, so the PolicyDefinitions search also uses
            // iscsi. Every file there, or in a subfolder, whose name contains it is deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // This wait ends the last file pass before the registry steps.
            Remove_Process.WaitForExit();

            // Remove Microsoft iSCSI Initiator Registry Keys
            component_Removed = "F2F872BD2FAC6E88_iSCSI_Initiator_lnk_amd64.lnk";
            // Here component_Removed holds a value name rather than a search text, and there is no
            // FOR loop. folder_Removed is used directly as the key, and SetACL takes over InboxApp
            // and every subkey under it.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            // REG DELETE with /V removes only that one named value, leaving the InboxApp key and
            // its other values in place. If the value does not exist, the command fails and the
            // next step runs anyway.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; Remove_Process.Start();
            // This wait must end before folder_Removed switches to the hive loaded as WR8_System.
            Remove_Process.WaitForExit();
            // folder_Removed now names the service key itself under ControlSet001 of the
            // WR8_System hive, not a search root.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\MSiSCSI";
            // Without /V, REG DELETE removes the whole service key with all its subkeys. /F skips
            // the confirmation prompt that would otherwise stop the step.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F"; Remove_Process.Start();
            // This wait ends the service key deletion before the event log entry is handled.
            Remove_Process.WaitForExit();
            // folder_Removed names a key directly again, so no search is done and only this exact
            // path is affected.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\MSiSCSI";
            // This is the event log source entry for the same service, also taken from
            // ControlSet001. These three registry deletions are each waited for before the
            // next one starts, and the wait that follows covers the last one.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F"; Remove_Process.Start();
            // This wait must end before the Classes search starts.
            Remove_Process.WaitForExit();
            // Each GUID text is searched inside key names with * on both sides. Keys named like
            // {GUID}, with braces around it, are therefore found at any depth.
            component_Removed = "D0520B5D-1B5F-4ECF-A940-6E57476AE4B0";
            // Because /S walks all of Classes, this is the widest registry search in the method.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Each matching key under Classes gets the same take-ownership, grant and delete
            // sequence as the Winners keys.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait ends the first GUID search before component_Removed changes.
            Remove_Process.WaitForExit();
            // This runs the same search for a second identifier. It is started after the
            // previous one has ended, and the wait below blocks until this last cmd has ended.
            component_Removed = "52C84ACA-027A-4536-A74A-E0BB50C44782";
            // folder_Removed is set to the same Classes path again; only the GUID text differs
            // from the previous step.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // The search for the second GUID runs with the same flags. A key whose name contains
            // both GUIDs would already have been deleted by the earlier search.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This final wait ensures the last registry deletion has ended before Remove_Process
            // is closed below.
            Remove_Process.WaitForExit();

            // End attached process
            Remove_Process.Close();
        }


        #endregion

    }
}
