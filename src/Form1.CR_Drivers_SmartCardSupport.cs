/*
 * Strips three smart card driver components from an offline Windows image under WR8_MountFolder
 * and from keys under HKLM\WR8_Software and HKLM\WR8_System. The method shares Form1 fields with
 * the rest of the class: component_Removed holds the name fragment to match, folder_Removed the
 * root being searched, and Remove_Process is reused for every command, each time with new
 * arguments. Each pass builds one command line in which a FOR /F loop lists matching folders,
 * files or keys, takes ownership and grants full control through SetACL, then deletes each item.
 * Every Start is followed by WaitForExit, so passes never overlap.
 */
using System.Security.Principal;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Removes the three smart card driver components in turn from the mounted image and its
		/// registry. Each component gets the same ten passes: folders under FileRepository and
		/// winsxs, files under Inf, Drivers, DriverStore and winsxs\Manifests, then keys under four
		/// registry roots.
		/// </summary>
		private void CR_Drivers_SmartCardSupport()
        {
            // The trailing dot keeps this name from matching the other two components.
            // "smartcard." is found in "smartcard.sys" but not in "smartcardfilter.sys" or
            // "smartcardreader.sys", where an f or r follows instead of the dot.
            component_Removed = "smartcard.";

            // Folder passes list every directory below the root with DIR /A:D /B /S, which prints
            // full paths, and keep those whose path contains component_Removed as a literal
            // substring. findstr tests the whole path, so a matching parent folder also selects
            // all of its descendants. Once RD has removed the parent, the later lines for its
            // children name folders that no longer exist, and those steps only report errors.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // Ownership goes to S-1-5-32-544, the built-in Administrators group, before the
            // full-control entry is added, because an owner may always rewrite the DACL. -rec
            // cont_obj carries both changes down to every subfolder and file. The steps are joined
            // by &, so RD runs even when SetACL fails.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // Exit codes are never read. A failed SetACL, RD, DEL or REG DELETE goes unnoticed
            // here, and the next pass starts regardless.
            Remove_Process.WaitForExit();

            // For smartcard. the inner command is DIR /A:D /B /S "<mount>\Windows\winsxs" ^|
            // findstr /C:"smartcard.". The caret escapes the pipe so that it runs inside the FOR's
            // quoted command instead of splitting the outer command line.
            folder_Removed = "Windows\\winsxs";
            // winsxs is searched for folders only here; the files in winsxs\Manifests are handled
            // by a separate file pass further down.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // tokens=* with an empty delims= gives %X the whole output line, so paths containing
            // spaces reach SetACL and DEL intact. %X uses a single percent sign because the text
            // runs as a command line, not from a batch file.
            folder_Removed = "Windows\\Inf";
            // WHERE /r matches file names against "*smartcard.*" and prints full paths. When
            // nothing matches it writes only an error, the loop gets no lines and nothing is
            // touched. DEL /A takes the matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // The folder passes have already finished, so this file search sees the tree as they
            // left it.
            Remove_Process.WaitForExit();

            // For smartcard. this runs WHERE /r "<mount>\Windows\System32\Drivers" "*smartcard.*".
            // That pattern picks up a name such as smartcard.sys and leaves smartcardfilter.sys
            // for the second component.
            folder_Removed = "Windows\\System32\\Drivers";
            // SetACL is called through a relative path,
            // APPS\<architecture>\SetACL_<architecture>.exe, resolved against the started
            // command's working directory. WR8_Architecture therefore selects both the subfolder
            // and the executable name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This searches all of DriverStore, FileRepository included, so matching files outside
            // the component folders are removed as well.
            folder_Removed = "Windows\\System32\\DriverStore";
            // Files that were inside FileRepository folders deleted by the first pass are no
            // longer found here. This pass only catches matching files left elsewhere in
            // DriverStore.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifests lies inside winsxs, but the earlier winsxs pass removed folders only.
            // Manifest files whose own names contain component_Removed are deleted here.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry passes do not use WR8_MountFolder. They expect keys under HKLM\WR8_Software
            // and HKLM\WR8_System to exist before this runs; if they are absent, REG QUERY fails
            // and no key is changed. /K /F limits the search to key names, and /S descends through
            // every subkey.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Registry passes give SetACL -ot reg instead of -ot file and finish with REG DELETE
            // /F, which removes the key and everything under it without prompting. REG QUERY
            // prints full key names that begin with HKEY_LOCAL_MACHINE, and each such line becomes
            // %X.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            // For smartcard. the query is REG QUERY
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup" /S /K /F "*smartcard.*".
            // Only key names containing smartcard. are listed, and value names and data are not
            // searched.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only ControlSet001 is searched; any other control set in the hive keeps its entries.
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            // The Services pass runs after the file passes, so driver files are gone before their
            // service keys are deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // With /S, a matching key and a matching subkey below it are both listed, parent
            // first. Deleting the parent takes the subkey with it, so the later REG DELETE for
            // that subkey finds nothing to remove.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // Blocks until the command started last has exited; only then is component_Removed
            // changed for the next component.
            Remove_Process.WaitForExit();

            // Each Arguments string reads component_Removed at the moment it is concatenated. This
            // assignment therefore affects only the passes below, and every command for smartcard.
            // has already exited.
            component_Removed = "smartcardfilter.";

            // As with the first component, the FileRepository and winsxs folder passes come first.
            // Files inside those folders are gone before the WHERE passes search DriverStore and
            // winsxs\Manifests.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // RD runs twice on each matching folder. If the first call leaves the folder in place,
            // the second tries again; if the folder is already gone, RD only reports that the path
            // was not found.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder names under winsxs that contain smartcardfilter. anywhere in their path are
            // removed here, together with their subfolders.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here the pattern is "*smartcardfilter.*". It matches file names such as
            // smartcardfilter.inf but not smartcard.inf, which the first component has already
            // handled.
            folder_Removed = "Windows\\Inf";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A driver binary named smartcardfilter.sys would be matched and deleted by this pass.
            folder_Removed = "Windows\\System32\\Drivers";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matching files that were inside smartcardfilter. folders in FileRepository were
            // already removed with those folders, so this pass finds only the rest.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last file pass for this component; the registry passes follow.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Key names under SideBySide\Winners containing smartcardfilter. are taken over,
            // granted full control and deleted together with their subkeys.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // If HKLM\WR8_Software is not present, this query and the delete that would follow
            // both do nothing, as described for the first component.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only keys whose names contain smartcardfilter. are removed. Keys for other services
            // under ControlSet001\Services are left as they are.
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // DriverDatabase in the WR8_System root is searched the same way as for the first
            // component, with the same parent-before-subkey behaviour.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // All ten passes for smartcardfilter. have exited before component_Removed changes
            // again.
            Remove_Process.WaitForExit();

            // Third and last component, processed in the same order: folders, then files, then
            // keys.
            component_Removed = "smartcardreader.";

            // Folders in FileRepository whose paths contain smartcardreader. are taken over and
            // removed recursively.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // The folder has to be gone before the later DriverStore file pass searches the same
            // tree.
            Remove_Process.WaitForExit();

            // Folders under winsxs whose paths contain smartcardreader. are removed here; the
            // component's manifest files are handled later by their own pass.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // The file passes below run only after this folder removal has exited.
            Remove_Process.WaitForExit();

            // The pattern becomes "*smartcardreader.*", which matches names such as
            // smartcardreader.inf in the Inf tree.
            folder_Removed = "Windows\\Inf";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A binary such as smartcardreader.sys under System32\Drivers or its subfolders is
            // deleted by this pass.
            folder_Removed = "Windows\\System32\\Drivers";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only matching files not already removed with their FileRepository folder remain to
            // be found here.
            folder_Removed = "Windows\\System32\\DriverStore";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Manifest files named after smartcardreader. are deleted here, because the winsxs
            // pass removed folders only.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            // File passes end here, and the registry passes for this component start after this
            // wait.
            Remove_Process.WaitForExit();

            // SideBySide\Winners keys containing smartcardreader. in their names are deleted
            // together with everything under them.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The Setup subtree is searched with the pattern "*smartcardreader.*"; value names and
            // data are not searched.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // As for the other components, only ControlSet001 is searched.
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last of the thirty passes, three components times ten roots.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // Close below is reached only after this final DriverDatabase pass for
            // smartcardreader. has exited.
            Remove_Process.WaitForExit();

            // Releases the resources tied to the last started command.
            Remove_Process.Close();
        }
    }
}
