/*
 * Strips Help and Support pieces from a Windows directory tree under WR8_MountFolder and from the
 * registry hive loaded as HKLM\WR8_Software, running one cmd command line after another through
 * the shared Remove_Process. Each step writes component_Removed (the text to match) and
 * folder_Removed (where to look), builds StartInfo.Arguments from them with WR8_MountFolder and
 * WR8_Architecture, then calls Start and WaitForExit. WHERE, DIR piped to findstr, or REG QUERY
 * lists the matches, and SetACL takes ownership and grants full control on each one before DEL, RD
 * or REG DELETE removes it. The first block runs only when the preset box is unchecked; the rest
 * always runs.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Runtime.CompilerServices;
using System.Windows.Forms.VisualStyles;
using System.Media;

namespace Win8Reducer {
	public partial class Form1 {
		// Removes all Help and Support Components.
		private void CR_Accessories_HelpandSupport() {
			// Help and Support
			if (!Presets_CheckBox_Presets_Help.Checked == true) {
				
				// The Arguments string is built from component_Removed and folder_Removed when it
				// is assigned. Set both fields before building it. Changing a field after the
				// assignment has no effect on a process that has already started.
				component_Removed = "winhlp32";
				// With Presets_CheckBox_Presets_Help unchecked, !Checked is true and true == true
				// holds, so this block runs; with the box checked it is skipped and execution goes
				// straight to the server-help-chm step. The search root is WR8_MountFolder plus
				// folder_Removed, so a mount folder of C:\Mount gives C:\Mount\Windows, and WHERE
				// /r then walks every folder below it, winsxs and SysWOW64 included. The pattern
				// "*winhlp32" puts its wildcard in front, where most later file steps put it
				// behind the name.
				folder_Removed = "Windows";
				// Each step is one cmd line. FOR /F runs the quoted command and takes each output
				// line as a full path. "tokens=*" keeps the whole line, so paths with spaces reach
				// SetACL and DEL in one piece. %X has a single percent sign because the text runs
				// through cmd /C, not from a batch file.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				// Process.Start on an instance that already ran drops its link to the earlier
				// process without stopping it. Each step is therefore waited for before the
				// next one starts.
				Remove_Process.Start();
				// Neither the value Start returns nor ExitCode is ever read. A search that finds
				// nothing, a SetACL call that fails and a DEL that is refused all look the same to
				// this method, and the next step runs regardless. WaitForExit also blocks the
				// calling thread for as long as cmd runs, so if this method is called on the
				// form's UI thread the window does not repaint until the whole sequence has ended.
				Remove_Process.WaitForExit();
				
				// From here the wildcard follows the name, so "hhctrl*" is a prefix match: a name
				// starting with hhctrl, with any extension or further suffix, in any folder under
				// Windows, reaches SetACL and DEL. component_Removed must hold bare text with no
				// wildcard or quote, because the Arguments string adds both around it.
				component_Removed = "hhctrl";
				folder_Removed = "Windows";
				// The DO part is three commands joined by &, and cmd runs each one after the
				// previous whether it succeeded or not, so DEL is tried even when SetACL could not
				// run. setowner comes first because the owner of an object can always rewrite its
				// DACL. Once S-1-5-32-544, the well-known SID of the built-in Administrators
				// group, owns the file, the ace action can add full control for that group, and
				// only then does DEL have the rights it needs.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				// Start throws, rather than returning false, when the program in StartInfo cannot
				// be launched; such an exception leaves the method at once with every later step
				// unrun.
				Remove_Process.Start();
				// WaitForExit waits for the process started last. Every step before it was
				// already waited for, so a step that needs another step's result finds that
				// step finished.
				Remove_Process.WaitForExit();
				
				// hhsetup* works the same way: every name that begins with hhsetup, whatever
				// extension or suffix follows it, in Windows and all its subfolders.
				component_Removed = "hhsetup";
				folder_Removed = "Windows";
				// DEL /F also removes read-only files, /Q suppresses the confirmation prompt, and
				// /A with no attribute letters selects files whatever their attributes, so hidden
				// and system files are deleted too. Without /A, DEL skips a hidden or system file
				// even when WHERE has found it.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Here the extension is part of component_Removed, so the pattern is "hh.exe*".
				// hh.exe itself and any name that begins with hh.exe match, but a name such as
				// hhctrl does not, which is why hhctrl has its own step above.
				component_Removed = "hh.exe";
				folder_Removed = "Windows";
				// FOR /F runs the WHERE command to the end and collects its output before the
				// first DO command starts, so deleting files during the loop cannot disturb the
				// list being read. Blank lines in that output are skipped, and tokens=* strips
				// leading spaces, so each %X is exactly one full path.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Helppane* is searched from Windows downward, so matching copies anywhere in that
				// tree, including under winsxs and SysWOW64, are removed by this one step.
				component_Removed = "Helppane";
				folder_Removed = "Windows";
				// When WHERE finds nothing it writes its notice to the error stream, which FOR /F
				// does not read, so the loop body never runs and the step ends without changing
				// anything.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// For apds the search starts at Windows\System32 instead of Windows, so matches
				// elsewhere in the tree, winsxs included, are left alone; SysWOW64 is covered by
				// the next step.
				component_Removed = "apds";
				folder_Removed = "Windows\\System32";
				// SetACL is called by the relative path APPS\<arch>\SetACL_<arch>.exe, with
				// WR8_Architecture inserted twice; with x64 it becomes APPS\x64\SetACL_x64.exe.
				// cmd resolves this path against the working directory of the started process, so
				// the APPS folder has to be found there. Otherwise every SetACL call fails, and
				// DEL then meets files whose owner and rights are unchanged.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Only folder_Removed changes here, so this search reuses "apds*" from the step
				// above. On an image with no SysWOW64 folder the search finds nothing and the step
				// does nothing.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "Help.lnk";
				// This folder path contains spaces. It reaches WHERE in one piece only because the
				// Arguments string puts double quotes around WR8_MountFolder plus folder_Removed;
				// without them WHERE would receive the path split at each space.
				folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\System Tools";
				// Wildcards on both sides turn this into a contains match. Any name with Help.lnk
				// anywhere in it matches, for example one that has a prefix before it.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// component_Removed is still "Help.lnk" from the step above. This step and the
				// winsxs step below search for "*Help.lnk*" in other folders.
				folder_Removed = "Windows\\ServiceProfiles";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This search covers the whole winsxs tree under the mount folder, so every stored
				// file whose name contains Help.lnk is deleted, whichever component folder it sits
				// in.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *Help-DataLayer* is a contains match: any file in System32 or its subfolders
				// with that text anywhere in its name is deleted. The step that follows repeats
				// the search in SysWOW64 by changing only folder_Removed.
				component_Removed = "Help-DataLayer";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Help* matches every name under PolicyDefinitions that starts with Help. Because
				// WHERE /r recurses, same-named files in its subfolders match as well, so this one
				// step removes them all.
				component_Removed = "Help";
				folder_Removed = "Windows\\PolicyDefinitions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The whole string, underscores and .lnk included, is the value name that /V
				// deletes. It is not a pattern, and it is not matched against any file name.
				component_Removed = "F44E1F023D4571A1_Help_lnk_amd64.lnk";
				// This key path uses the long form HKEY_LOCAL_MACHINE, where the other steps use
				// HKLM. Both refer to the same root.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
				// This is the only registry step that deletes a single value, named by /V, and
				// leaves the key in place. Ownership and the full-access ACE are still applied to
				// the whole InboxApp key and all its subkeys, because of -rec cont_obj.
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				// If the value is absent, REG DELETE only prints an error. Because & does not stop
				// on failure, the owner and ACE changes made just before stay on the InboxApp key
				// whether or not anything was deleted.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = ".hlp";
				// The registry steps work on HKLM\WR8_Software. They find nothing unless a hive
				// has been loaded under that name before this method runs.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// REG QUERY /S /K /F "*.hlp*" searches only key names, in every subkey,
				// case-insensitively. Each full key path it prints becomes %X. A key named exactly
				// .hlp directly under Classes matches, and so does any key whose name contains
				// .hlp.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				// After the key paths, REG QUERY ends its output with a summary line such as End
				// of search: 0 match(es) found. FOR /F hands that line to the loop body as %X too,
				// even when nothing matched. SetACL and REG DELETE fail on it because it is not a
				// key path, so it removes nothing.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "hlpfile";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// REG DELETE removes a matched key together with all its subkeys. REG QUERY listed
				// every match before the loop began, so when one matched key lies under another
				// matched key that was deleted first, its own turn finds no key and the commands
				// for it fail.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Only folder_Removed is used in this step. component_Removed still holds
				// "hlpfile" and is ignored.
				folder_Removed = "Windows\\Help";
				// This step removes the whole Windows\Help tree at once instead of matching file
				// names. Its SetACL calls get the path directly, with no FOR loop, because there
				// is exactly one target.
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q\"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
				// SetACL is given the Windows\Help folder itself with -rec cont_obj, so ownership
				// and full control reach every subfolder and file before RD /S /Q removes the
				// tree. If Windows\Help does not exist, each command fails on its own and nothing
				// else is touched.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The GUID text is matched as a substring of key names. Key names that wrap it in
				// braces or add other text around it still match.
				component_Removed = "8cec58ae-07a1-11d9-b15e-000d56bfe6ee";
				// REG QUERY prints matched keys in the long form starting with HKEY_LOCAL_MACHINE
				// even though the query names HKLM. SetACL and REG DELETE therefore receive the
				// same long form that the InboxApp step passes to them.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				// This GUID step and the tail step after it both delete whole keys under Classes.
				// The tail step's list is built only after this step has finished, so keys already
				// deleted here do not appear in it.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This pattern is the tail of the GUID in the step above. Because it is shorter,
				// it matches every key that one does, plus keys that share only this tail.
				component_Removed = "07a1-11d9-b15e-000d56bfe6ee";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// The if block ends after this wait. Every step below runs on each call of the
				// method, whatever the preset checkbox says.
				Remove_Process.WaitForExit();
			}
			
			// server-help-chm opens the three-step pattern used for the winsxs components that
			// follow: directories under winsxs, then files under winsxs\Manifests, then keys under
			// SideBySide\Winners, all matched on the same component_Removed text. Only
			// folder_Removed changes between the three steps.
			component_Removed = "server-help-chm";
			// Inside the FOR command the pipe is written ^| so that it belongs to the quoted inner
			// command. A bare | would end the FOR statement at that point and pipe the whole loop
			// into findstr.
			folder_Removed = "Windows\\winsxs";
			// DIR /A:D /B /S lists every directory under winsxs as a bare full path. findstr then
			// keeps the lines that contain the component text.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// findstr tests the whole path, so a matched folder brings every folder below it into
			// the list as well, because those paths contain the same text. RD /S /Q on the top
			// folder removes them along with it. When the loop later reaches those child paths, RD
			// finds nothing and prints an error, and the loop goes on.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Each winsxs component is removed in three steps: the folders, the manifest files
			// under winsxs\Manifests, and the SideBySide\Winners keys. The steps are independent,
			// so any one of them can run without the others.
			folder_Removed = "Windows\\winsxs\\Manifests";
			// The wildcards on both sides let WHERE match the component text anywhere in a file
			// name under Manifests or its subfolders.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The Winners search also uses /K /S, so only key names are matched. Values that
			// mention the component inside a key with another name are left alone.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			// REG QUERY /F matches case-insensitively unless /C is given, and WHERE compares file
			// names case-insensitively, but findstr in the DIR step is case-sensitive without /I.
			// A winsxs folder whose name differs from component_Removed only in letter case is
			// therefore kept, while its manifest and Winners key are removed.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// "help_" is a short text, so it matches every winsxs folder whose path contains it in
			// that exact case. The wait after this step keeps the "chm_" pass from overlapping it.
			component_Removed = "help_";
			folder_Removed = "Windows\\winsxs";
			// Because findstr sees the full path, the text of WR8_MountFolder is searched too.
			// With a mount folder of C:\help_mount, every line DIR prints contains help_, so every
			// directory under winsxs would be passed to RD. With C:\Mount, only folders whose path
			// below the mount folder holds help_ match.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// DIR runs afresh in each step, so chm_ is checked against the tree as the help_ pass
			// left it; folders that pass already removed are simply absent from this list.
			component_Removed = "chm_";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// These oobe steps match by prefix, for example "vofflps" plus any ending, across all
			// subfolders of oobe, including language folders.
			component_Removed = "vofflps";
			folder_Removed = "Windows\\System32\\oobe";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// OOBE_HELP_Opt_in_Details* is a prefix match like the other oobe steps. The
			// underscores are ordinary characters to WHERE, so only names that begin with exactly
			// this text, in any letter case, are deleted.
			component_Removed = "OOBE_HELP_Opt_in_Details";
			folder_Removed = "Windows\\System32\\oobe";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// "privacy*" matches every name in oobe and its subfolders that starts with privacy,
			// whether or not it relates to help.
			component_Removed = "privacy";
			folder_Removed = "Windows\\System32\\oobe";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// "*.chm" matches names that end in .chm. A name with anything after .chm is kept.
			component_Removed = ".chm";
			// When the preset block ran, Windows\Help was already given to RD above. This pass is
			// what removes .chm files there when the preset keeps the rest of help.
			folder_Removed = "Windows\\Help";
			// If the preset block already removed Windows\Help, WHERE is pointed at a folder that
			// no longer exists. It writes only an error and produces no paths, so this step does
			// nothing.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This search covers every .chm file under Windows\Microsoft.NET, not only help for
			// Windows itself.
			folder_Removed = "Windows\\Microsoft.NET";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Searching all of winsxs recursively for .chm files covers every component folder
			// that still exists, including ones that the folder steps above left in place.
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This repeats "help_" and "chm_" as file-name endings. The folder passes above
			// matched them anywhere in a folder path. This pass catches files named with those
			// endings, such as a manifest whose name ends in help_.
			component_Removed = "help_";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The "help_" pass above is waited for before this step starts, so the two do not
			// run at the same time.
			component_Removed = "chm_";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// From here on, each name is matched exactly as written, dots included, as a substring
			// of a folder path, file name or key name. Names such as
			// "windows-h..statement.resources" only remove entries whose names contain those exact
			// characters.
			component_Removed = "windows-winhstb";
			// windows-winhstb opens the long run of winsxs groups. Every group repeats the folder,
			// manifest and Winners steps with only component_Removed changed, so a component is
			// added by copying all three steps and changing that one text, and dropped by removing
			// all three.
			folder_Removed = "Windows\\winsxs";
			// The folder step calls RD /S /Q on each matched folder only after SetACL has set the
			// owner and full control recursively with -rec cont_obj. Files and subfolders inside
			// whose rights would refuse the deletion are opened up before RD walks them.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The Manifests search wraps the name in wildcards. Every manifest file whose name
			// contains the component text matches, whatever comes before or after it.
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The Winners search starts below SideBySide\Winners, so keys with the same text
			// elsewhere in WR8_Software are not touched. A matched key is removed with everything
			// beneath it.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Deleting the folder, the manifest and the Winners keys only works together. A group
			// left half done leaves a manifest or Winners entry pointing at a folder that is gone,
			// or the other way round.
			component_Removed = "windows-m..ents-mdac.resources";
			// windows-m..ents-mdac.resources is the only text in this run that does not begin with
			// windows-h, so neither of the broader windows-htmlhelp and windows-help passes can
			// reach the names it matches.
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// This wait falls after every second winsxs group. Each step is also waited for on
			// its own, so only one cmd process runs at a time and the steps of the two groups
			// run in the order written.
			Remove_Process.WaitForExit();
			
			// "windows-htmlhelp" and "windows-help" below are prefixes of many winsxs names. Every
			// component folder, manifest and Winners key whose name contains them is removed, not
			// just one component.
			component_Removed = "windows-htmlhelp";
			// windows-htmlhelp and windows-help differ right after windows-h, so neither text
			// contains the other. A name matched by one is removed by the other only if it holds
			// both texts, which is why each has its own group.
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Each text in this run of groups is also contained in "windows-help" only where the
			// two literally share characters. A "windows-h.." name does not match through this
			// broader step unless it actually contains "windows-help".
			component_Removed = "windows-help";
			// windows-help runs before the windows-h.. groups, so any folder, manifest or key
			// whose name contains both texts is already gone when those groups search, and their
			// steps just list fewer paths.
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			component_Removed = "windows-h..statement.resources";
			folder_Removed = "Windows\\winsxs";
			// Windows\winsxs\Manifests lies under winsxs, so DIR also lists any folder inside
			// Manifests whose path contains the text. The folder step removes such folders before
			// the manifest step runs.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// -ot reg with -rec cont_obj applies the owner and the ACE to the matched key and
			// every subkey. REG DELETE then removes the whole subtree without meeting a subkey
			// whose rights only its old owner could change.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Each group costs three full searches: one DIR over all of winsxs, one WHERE over all
			// of Manifests and one REG QUERY over all of Winners. No listing is reused between
			// groups, so the run time of this method grows with the number of groups.
			component_Removed = "windows-h..shc-noarm.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// shc-noarm and shc-media differ after shc-, so neither text contains the other. A
			// name matched by the previous group reaches this group's list only if it also
			// contains this text.
			component_Removed = "windows-h..shc-media.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This text ends in .resources twice. WHERE and REG QUERY treat the dots as ordinary
			// characters inside their wildcards, so a name that carries the rest of this text with
			// a single .resources ending does not match here.
			component_Removed = "windows-h..resources.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The Winners step queries the hive from the top of Winners again in every group. A
			// key whose folder was already removed by an earlier step, or never existed, is still
			// found and deleted if its name holds the text.
			component_Removed = "windows-h..pport-adm.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Removing only the folder step of a group would leave that component's manifest and
			// Winners key in place. The later file passes for .chm, help_ and chm_ match other
			// text and do not clean up Winners keys, since they search files only.
			component_Removed = "windows-h..owsclient.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Groups whose name ends in -deployment, rather than .resources, match deployment
			// folders and keys in the same way. The three steps are identical; only the matched
			// text differs.
			component_Removed = "windows-h..ionalwmc-deployment";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Each component text is used by three tools: findstr /C:, a WHERE wildcard and a REG
			// QUERY /F pattern. Characters such as * or ? would widen what WHERE and REG QUERY
			// match, so texts in this list carry neither.
			component_Removed = "windows-h..indetails.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// component_Removed is inserted between double quotes in all three command lines. A
			// double quote inside the text would close that argument early and split the command,
			// so the texts in this list contain none.
			component_Removed = "windows-h..ientproxy.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Every DIR /S here walks the whole winsxs tree again, and every WHERE /r walks all of
			// Manifests. Adding a group adds full scans, not a lookup in a shared listing.
			component_Removed = "windows-h..essional-deployment";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The three steps of a group run in the order written, each waited for before the next
			// starts, so when the manifest step begins, every RD call of the folder step has
			// already returned.
			component_Removed = "windows-h..es-client.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// A group whose folder step finds nothing still runs its manifest and Winners steps.
			// Each step builds its own list from its own search and does not depend on what the
			// step before it found.
			component_Removed = "windows-h..entserver.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This group is separate from the Help-DataLayer file steps of the preset block. Those
			// searched System32 and SysWOW64 by file name, while this one works on winsxs folders,
			// manifests and Winners keys, and it runs whether or not the preset block did.
			component_Removed = "windows-h..datalayer.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The trailing "-1" is part of the matched text. Only names that contain exactly
			// "windows-h..client-entrypages-1" are removed here.
			component_Removed = "windows-h..client-entrypages-1";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// atement_r.resources and the earlier statement.resources differ around the
			// underscore, so neither text contains the other and each group removes its own set of
			// names.
			component_Removed = "windows-h..atement_r.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This text has no .resources ending, so any name that contains it matches whatever
			// follows windowsclient, including names that continue with a further suffix.
			component_Removed = "windows-h..-mshc-windowsclient";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// -mshc-art.resources and -artnoloc.resources share no common text beyond windows-h..,
			// so this group does not remove the artnoloc names; the last group handles those.
			component_Removed = "windows-h..-mshc-art.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// As with every group, the DIR step compares case-sensitively while the manifest and
			// Winners steps do not, so the three steps can match different sets of names for the
			// same text.
			component_Removed = "windows-h..-language.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This is the last group. After the method returns, component_Removed and
			// folder_Removed keep the last values assigned here, this text and the Winners path,
			// so any other code reading these fields sees them until it sets its own.
			component_Removed = "windows-h..-artnoloc.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// This wait covers the last Winners step. The folder and manifest steps before it
			// were already waited for, so none is still running when it returns.
			Remove_Process.WaitForExit();
			// Close releases the handle of the last started process and does not stop it or any
			// earlier process. Remove_Process must be given a new StartInfo.Arguments value before
			// its next Start.
			Remove_Process.Close();
		}
	} // C# Form class.
} // The namespace of the C# Form.
