/*
 * Deletes files, folders and registry keys whose names contain any of five search strings from an
 * offline Windows image. It does this through fifty cmd command lines that run one after another
 * on the shared Remove_Process object: each name is swept over six image folders and four registry
 * keys. For every step the method writes component_Removed and folder_Removed, builds
 * StartInfo.Arguments from them together with WR8_MountFolder and WR8_Architecture, then starts
 * cmd and blocks until it exits before the next step begins. Each command lists the matches, and
 * for every match makes S-1-5-32-544 the owner, grants it full control and deletes the item. The
 * image must be mounted and its SOFTWARE and SYSTEM hives loaded under HKLM before the call, and
 * the process object is closed at the end.
 */
using System.Security.Principal;
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Removes SCSI support from the mounted image in four passes, one per component name:
		/// scsidev, c_scsiadapter, windows.s..rt_driver.resources, windows.s..se.scsi_port_driver,
		/// and scsiport. Each pass sweeps the same file locations and registry hives. Every match
		/// first gets its owner set to the built-in Administrators group (S-1-5-32-544), then a
		/// full-control entry for that group, then is deleted. Ownership comes first so the access
		/// entry can be written even when the current ACL grants nothing. Without the full-control
		/// entry, RD, DEL and REG DELETE would be refused on protected items.
		/// </summary>
		private void CR_Drivers_SCSISupport() {
			// Used as a substring: it is matched anywhere in a path or key name. A shorter value
			// widens every pass below.
			component_Removed                 = "scsidev";
			// Relative to the image root. With WR8_MountFolder = C:\Mount, the search root becomes
			// C:\Mount\Windows\System32\DriverStore\FileRepository.
			folder_Removed                    = @"Windows\System32\DriverStore\FileRepository";
			// FOR /F runs the quoted command to completion and captures its output before the loop
			// body starts, so deletions cannot disturb the listing. tokens=* keeps a whole line,
			// paths with spaces included, as a single %X. %X uses one percent sign because cmd /C
			// parses it directly rather than as a batch file. ^| escapes the pipe so it runs
			// inside the FOR command instead of splitting the outer command line. DIR /A:D /B /S
			// prints full directory paths, so findstr also keeps children of a matching folder.
			// findstr has no /I here, so the match is case-sensitive. The three steps are joined
			// with &, so each step runs even when the one before it fails. RD is issued twice: the
			// second attempt retries whatever the first could not remove. Entries under an already
			// removed folder then fail with not-found output, and the loop continues.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Every Start on this object launches a new cmd instance, which is waited for, so
			// the locations within one pass are processed one at a time. The /C prefix and FOR
			// syntax require the started file to be the command interpreter. The relative APPS\
			// path resolves against the working directory, which must contain
			// APPS\<WR8_Architecture>\SetACL_<WR8_Architecture>.exe.
			Remove_Process.Start();
			// WaitForExit has no timeout, so a cmd run that never ends holds the method at this
			// point and no later step starts. The exit code is not read, so a step that fails part
			// way does not stop the sweep.
			Remove_Process.WaitForExit();
			// Directory pass only. Files under winsxs whose own folder name does not match are
			// left for the file passes below.
			folder_Removed = @"Windows\winsxs";
			// findstr tests each whole line that DIR prints, and that line includes the mount
			// folder. With a mount folder such as C:\scsidev_work, every folder listed under
			// winsxs would contain the search text and be taken over and removed. The mount path
			// therefore must not contain any of the five search names.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Nothing in the method catches exceptions, so if cmd cannot be launched, Start throws
			// and all remaining steps of every pass are skipped.
			Remove_Process.Start();
			// If the root path does not exist, DIR writes only an error message, which the pipe
			// does not pass to findstr, so the loop body does not run and the step removes
			// nothing.
			Remove_Process.WaitForExit();
			// WHERE /r prints full paths of matching files, with the pattern wrapped in * for a
			// substring match. When nothing matches, WHERE prints only to the error stream, so the
			// loop body never runs.
			folder_Removed = @"Windows\Inf";
			// Arguments is a plain string built from the field values at the moment of assignment.
			// Changing folder_Removed or component_Removed afterwards does not alter it, which is
			// why every step rebuilds it after setting the folder. A Start with no rebuild would
			// run the previous step's command again.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// DEL /A with no attribute selects files whatever their attributes, and /F also removes
			// read-only ones. Files without the archive attribute are deleted by this pass too.
			folder_Removed = @"Windows\System32\Drivers";
			// WHERE /r descends from this root. With a mount folder of C:\Mount it reports matches
			// in C:\Mount\Windows\System32\Drivers and in every folder below it, each as a full
			// path that becomes %X.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This recursive search also covers FileRepository, so it catches matching files that
			// lie in folders whose names the directory pass did not match.
			folder_Removed = @"Windows\System32\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			// WHERE lists only files present when this cmd run begins. Files inside FileRepository
			// folders that the directory step of this pass already removed are therefore not
			// reported a second time.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Manifests are files, not folders, so the directory pass over winsxs does not reach
			// them. They need this file pass as well.
			folder_Removed = @"Windows\winsxs\Manifests";
			// SetACL runs twice for each listed file before DEL. For example, four matching files
			// here cost twelve commands inside this single cmd run: eight SetACL launches and four
			// DEL commands.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			// Because -silent keeps SetACL quiet and nothing here reads cmd's output, an item
			// whose owner could not be changed shows only by still being present after the step.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Registry passes do not use WR8_MountFolder. They require the image's SOFTWARE and
			// SYSTEM hives to be loaded beforehand as HKLM\WR8_Software and HKLM\WR8_System. REG
			// QUERY /S /K /F with * on both sides matches the component name anywhere in a subkey
			// name, and prints full key paths.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			// With /K the pattern is compared with key names only, never with value names or data,
			// and without /C the comparison ignores case. So a key named ScsiDev_x matches here,
			// while a folder of that name would be skipped by the findstr directory steps, which
			// compare case.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// REG QUERY also prints a closing line that counts the matches. FOR /F hands that line
			// to the body like the others, and SetACL and REG DELETE find no key by that text, so
			// it removes nothing.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// REG DELETE /F removes the matched key together with all of its subkeys. A matched
			// key that sat below one deleted earlier in the loop is already gone when its turn
			// comes, and its commands fail without ending the loop.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
			// REG QUERY prints each match as a full path starting with HKEY_LOCAL_MACHINE rather
			// than HKLM, and that long form is what %X carries into both SetACL and REG DELETE.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// The owner and the access entry are applied with -rec cont_obj, so subkeys below a
			// matched key receive them as well. REG DELETE can then remove the whole subtree
			// instead of stopping at a protected child key.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// A loaded offline SYSTEM hive has no CurrentControlSet link, so the numbered control
			// set is addressed directly. Only ControlSet001 is searched.
			folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// Only key names are compared, so a Services entry whose own name lacks the search
			// text is kept even if one of its values refers to a matching file.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This step searches from the hive's DriverDatabase key, which lies outside the
			// numbered control sets, so it does not depend on a control set number.
			folder_Removed = @"HKLM\WR8_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// The cmd instance started last is waited on here. The next component's arguments are
			// set only after it exits, and the earlier instances of this pass have all ended by
			// that point.
			Remove_Process.WaitForExit();

			// Same sequence of locations and hives as the scsidev pass, with a different search
			// name. Any location added to one pass needs adding to all of them to keep the sweeps
			// alike.
			component_Removed = "c_scsiadapter";
			// Each step reassigns folder_Removed before building its command, so the
			// DriverDatabase path left from the previous pass is never carried over. A step that
			// skipped this assignment would append a registry path to the mount folder, and DIR
			// would search a directory that does not exist and find nothing.
			folder_Removed = @"Windows\System32\DriverStore\FileRepository";
			// Worked example: with WR8_Architecture set to x64, each SetACL call here runs
			// APPS\x64\SetACL_x64.exe, and findstr keeps only the DIR lines that contain
			// c_scsiadapter.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\Inf";
			// For this name WHERE receives *c_scsiadapter*, so c_scsiadapter.inf and any other
			// file whose name contains that text, whatever its extension, are listed and deleted.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\Drivers";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			// DEL is handed one listed path per loop turn, never a wildcard, so only files that
			// WHERE reported in this run are removed.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The key path and the *c_scsiadapter* pattern are each quoted, so REG QUERY receives
			// each of them as a single argument.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// /S makes the Setup search recursive, so matching keys at any depth below Setup are
			// listed, not only its direct children.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// The four registry steps keep a fixed order: SideBySide Winners, Setup, the control
			// set, then DriverDatabase. Each REG QUERY lists only the keys still present when it
			// starts.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// The c_scsiadapter pass ends once this cmd run exits. The assignment that follows
			// starts the third name over the same ten locations.
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Matched literally as written, dots included. WHERE and REG QUERY treat the dots as
			// plain characters within their * patterns.
			component_Removed = "windows.s..rt_driver.resources";
			// Each step needs the full string, dots in place, somewhere inside a name. A name that
			// contains only part of it is not matched.
			folder_Removed = @"Windows\System32\DriverStore\FileRepository";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Because WHERE /r recurses, files in subfolders of Inf are reached as well as those
			// directly inside it.
			folder_Removed = @"Windows\Inf";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\Drivers";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// When the starting key is missing, REG QUERY writes an error rather than key paths.
			// So if the SOFTWARE hive is not loaded under WR8_Software, this step deletes nothing.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// For a name that no key in this hive contains, REG QUERY prints no key path, and the
			// loop body runs only for the closing count line.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// DriverDatabase is searched after the Services step for every name, so a matching
			// Services key is removed before any DriverDatabase key with the same text.
			folder_Removed = @"HKLM\WR8_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Same sweep as the passes above, for this component name.
			component_Removed = "windows.s..se.scsi_port_driver";
			// This name is searched in all ten locations in the same order as the earlier names:
			// image folders first, registry keys after them.
			folder_Removed = @"Windows\System32\DriverStore\FileRepository";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Apart from the folder and the name, these commands repeat the first pass's text
			// character for character. A change to one command, such as a SetACL option, has to be
			// made in all fifty to keep the sweeps alike.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\Inf";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\Drivers";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			// A file that DEL still cannot remove after the owner change stays in place, and the
			// loop goes on with the next listed file.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Last pass. Its Services step is widened: it searches all of ControlSet001.
			component_Removed = "scsiport";
			folder_Removed = @"Windows\System32\DriverStore\FileRepository";
			// As a substring, scsiport also matches longer names such as a folder called
			// scsiport_x. In this directory step a folder spelled ScsiPort is skipped because
			// findstr compares case, while the registry steps below ignore case.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\Inf";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\Drivers";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			// With this name, a file in the Drivers tree such as scsiport.sys, or any other name
			// containing the text, is listed by WHERE and deleted.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Searches the whole control set rather than only Services, so matching keys elsewhere
			// in it are deleted too.
			folder_Removed = @"HKLM\WR8_System\ControlSet001";
			// Walking the whole control set reaches more keys than the Services-only step of the
			// other passes. A key named scsiport under ControlSet001\Services is found as before,
			// and one of that name under ControlSet001\Control or ControlSet001\Enum would be
			// found and deleted too.
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = "/C " +
				"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
				@"APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
				"REG DELETE \"%X\" /F";
			// This Start is the fiftieth and final cmd run of the method: five search names times
			// ten locations each.
			Remove_Process.Start();
			// Waits for the final registry step of this pass before the process object is
			// released.
			Remove_Process.WaitForExit();
			// Close releases this object's handle to the last cmd instance. No instance is
			// still running by then, since each one was waited for.
			Remove_Process.Close();
		}
	}
}
