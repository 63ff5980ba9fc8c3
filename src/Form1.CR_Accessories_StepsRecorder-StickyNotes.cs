/*
 * Strips two accessory features out of an offline Windows image mounted at WR8_MountFolder by
 * building command-interpreter lines and running them one at a time through the shared
 * Remove_Process object. Each step puts a search location in folder_Removed and a name fragment in
 * component_Removed, lists every matching folder, file or registry key, and for each match takes
 * ownership, grants full control to the built-in Administrators group (S-1-5-32-544), then deletes
 * it. Steps run strictly in sequence because each one overwrites the shared fields and Arguments
 * before the next Start. Registry steps read keys under HKLM\WR8_Software rather than the running
 * system's own SOFTWARE key.
 */
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Runs the same three-stage pattern for each name fragment: component folders under
		/// winsxs, then manifest files, then SideBySide Winners keys, followed by the executable,
		/// the Start Menu shortcut and one InboxApp value. Each stage must finish before the next
		/// assignment, since component_Removed and folder_Removed are shared fields that later
		/// steps overwrite. When nothing matches, the FOR loop body never runs and the step only
		/// costs one interpreter launch.
		/// </summary>
		private void CR_Accessories_StepsRecorder()
		{
			// Step Recorder
			component_Removed = "windows-a..roblemstepsrecorder";
			// Relative to the image root; it is joined to WR8_MountFolder with a backslash, so the
			// mount folder must not end in a backslash or the path gets a doubled separator.
			folder_Removed = @"Windows\winsxs";
			// DIR /A:D /B /S prints the full path of every folder under winsxs, and findstr /C:
			// keeps lines that contain the fragment as a literal, case-sensitive substring. The ^
			// escapes the pipe so it belongs to the command inside FOR, not to FOR itself. With
			// tokens=* and an empty delims, each whole line, spaces included, becomes %X. For
			// example, with mount folder C:\Mount and architecture x86, each matching path under
			// C:\Mount\Windows\winsxs goes to APPS\x86\SetACL_x86.exe and then to RD.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			// WaitForExit blocks the UI thread until the whole FOR loop has finished, so steps
			// never overlap on the shared Process object.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Manifest files sit directly in this folder, so they are handled as files with DEL
			// instead of as folders with RD.
			folder_Removed = @"Windows\winsxs\Manifests";
			// WHERE /r searches recursively for file names that match the wildcard *fragment*,
			// printing one full path per line. Ownership is taken before the ACE is added because
			// the owner can always rewrite the DACL, which makes the grant succeed even when the
			// current ACL denies access. DEL /F /Q /A removes read-only, hidden and system files
			// as well, with no prompt.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This is a registry path, not a folder, so it is not joined to the mount folder; the
			// key HKLM\WR8_Software must already exist when this runs or REG QUERY finds nothing.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			// REG QUERY /S /K /F matches the wildcard against key names only, searching
			// recursively, and prints each match as a full key path. SetACL then treats %X as a
			// registry object (-ot reg), and REG DELETE /F removes the key with its subkeys
			// without asking.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Steps Recorder
			component_Removed = @"windows-a..srecorder.resources";
			// The second fragment repeats the same winsxs, manifest and Winners stages as the
			// first.
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Same manifest-file pass, now using the resources fragment set above.
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Same Winners key search, driven by the resources fragment.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Steps Recorder
			component_Removed = @"psr.exe";
			// The fragment is wrapped in asterisks, so any file name containing it matches,
			// including files in language subfolders, because WHERE /r descends into all
			// subdirectories.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// SysWOW64 is searched separately because WHERE /r only walks the one tree it is
			// given; on an image without this folder the search finds nothing and the loop body
			// does not run.
			folder_Removed = @"Windows\SysWOW64";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Steps Recorder
			component_Removed = @"Steps Recorder.lnk";
			// The shortcut name contains a space; the quotes around the WHERE pattern keep it as
			// one argument.
			folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Steps Recorder
			component_Removed = @"56230F2FD0CC3EB4_Steps_Recorder_lnk_amd64.lnk";
			// The full root name HKEY_LOCAL_MACHINE is used here, while the Winners steps use the
			// HKLM form.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
			// No search loop here: the key path is fixed, so SetACL runs on it directly. Ownership
			// and the ACE are applied to the whole InboxApp key, recursing through its subkeys,
			// but REG DELETE /V removes only the one named value and leaves the key in place.
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Releases the resources of the last run on the shared process object; every step
			// above reused this same object in turn.
			Remove_Process.Close();
		}

		/// <summary>
		/// Removes the second accessory with the same ownership, grant and delete pattern, but over
		/// more locations: winsxs and manifests, event log channels, servicing keys, binaries in
		/// System32, SysWOW64 and winsxs, the shortcut, COM class keys, search keys and a desktop
		/// namespace key. Several steps leave component_Removed unchanged and only move
		/// folder_Removed, so the order of assignments decides which fragment each search uses.
		/// </summary>
		private void CR_Accessories_StickyNotes()
		{
			// Sticky Notes
			component_Removed = @"windows-stickynotes";
			// As in the other method, findstr tests the whole path, so subfolders of a matching
			// folder also match; once RD has removed the parent, their later iterations find
			// nothing left to change.
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Manifest files whose names contain the fragment are deleted as plain files.
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// First of three registry searches that reuse the same fragment against different
			// roots.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Same key-name search, now under the event log channel keys.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Uses the full HKEY_LOCAL_MACHINE root name; REG QUERY accepts both forms.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Sticky Notes
			component_Removed = @"StikyNot";
			// The fragment StikyNot is matched as written, as a substring, so every file name that
			// contains it is deleted.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// New fragment StickyNotes; the next two steps keep it and change only the folder.
			component_Removed = @"StickyNotes";
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// component_Removed still holds StickyNotes from the step above.
			folder_Removed = @"Windows\SysWOW64";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Unlike the winsxs pass at the start, this one uses WHERE, so it deletes individual
			// files whose names match anywhere under winsxs, not whole folders.
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Another fragment matched only inside System32.
			component_Removed = @"SNTSearch";
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Shortcut removal; the pattern becomes *Sticky Notes.lnk*, quoted so the space
			// survives.
			component_Removed = @"Sticky Notes.lnk";
			folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The search now runs over the Classes keys, matching key names that contain this
			// fragment anywhere in their path.
			component_Removed = @"Search.StickyNotesHandler";
			folder_Removed = @"HKLM\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Search.ShellFolder is matched as a substring, so every class key whose name contains
			// it is deleted, whatever it belongs to.
			component_Removed = @"Search.ShellFolder";
			folder_Removed = @"HKLM\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Any class key with StickyNotes anywhere in its name is removed.
			component_Removed = @"StickyNotes";
			folder_Removed = @"HKLM\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// component_Removed still holds StickyNotes; only the search root changes, to the
			// Windows Search keys.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows Search";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The fragment is the bare GUID text without braces, so keys named with the braced
			// form still match through the surrounding wildcards.
			component_Removed = @"565E978D-AC10-443A-A2C8-165C2DA1B5FC";
			folder_Removed = @"HKLM\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// This GUID is searched for twice: first under Classes here, then under the desktop
			// namespace keys in the next step.
			component_Removed = @"F3F5824C-AD58-4728-AF59-A1EBE3392799";
			folder_Removed = @"HKLM\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Reuses the GUID fragment from the step above; removing the key under NameSpace drops
			// that entry from the desktop namespace.
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\Desktop\NameSpace";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Sticky Notes
			component_Removed = @"56230F2FD0CC3EB4_Sticky_Notes_lnk_amd64.lnk";
			// Fixed key path with the full root name, as in the matching step of the other method.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
			// As before, SetACL unlocks the whole InboxApp key, but only the single value named by
			// component_Removed is deleted.
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Closes the shared process object after the last step.
			Remove_Process.Close();
		}
		#endregion
	}
}
