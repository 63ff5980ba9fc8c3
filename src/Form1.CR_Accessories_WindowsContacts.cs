/*
 * Removes address book and contact related files, folders and registry keys from a Windows image
 * mounted under WR8_MountFolder and from hives loaded under HKLM as WR8_Software and WR8_Default.
 * Every step follows one pattern: it sets component_Removed and folder_Removed, builds a cmd-style
 * command line from them, WR8_MountFolder and WR8_Architecture into
 * Remove_Process.StartInfo.Arguments, then calls Start and WaitForExit. Most command lines
 * enumerate matches with DIR, WHERE or REG QUERY. For each match they set the owner to the
 * built-in Administrators group, grant that group full control, and delete the object. No step
 * reads an exit code, so a search that finds nothing or a delete that fails does not stop the
 * steps after it.
 */
namespace Win8Reducer {
	using System.Windows.Forms;

	public partial class Form1 : Form
	{
		/// <summary>
		/// Before calling, WR8_MountFolder must name the image root without a trailing backslash,
		/// because each file step inserts one itself. The hives must already be loaded as
		/// HKLM\WR8_Software and HKLM\WR8_Default, since the registry steps never use
		/// WR8_MountFolder. Remove_Process must already have a StartInfo that runs these command
		/// lines. The relative path APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe resolves against that
		/// process's working directory, so with WR8_Architecture set to "x86" it must find
		/// APPS\x86\SetACL_x86.exe there.
		/// </summary>
		private void CR_Accessories_WindowsContacts()
		{
			// Delete component folders and files matching 'windows-wab' under winsxs
			component_Removed = "windows-wab";
			// folder_Removed is kept relative to the image root, so the same text can be joined to
			// WR8_MountFolder with a single backslash, as in "<mount>\Windows\winsxs".
			folder_Removed = "Windows\\winsxs";
			// DIR /A:D /B /S lists every directory below winsxs as a full path, one per line. The
			// pipe is written as ^| so it stays inside the FOR's quoted command instead of
			// splitting the outer command line. findstr /C: matches the literal text "windows-wab"
			// anywhere in the path, and without /I the match is case-sensitive. With tokens=* and
			// an empty delims, each whole line, spaces included, becomes %X. SetACL's -rec
			// cont_obj applies the owner and ACE changes to the folder and everything inside it
			// before RD /S /Q removes the tree.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Start launches a new process each time it is called on the same Process object.
			// WaitForExit right after it waits for that process, so each command has ended
			// before the next one starts, and no group overlaps the next.
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Here the step switches from directories to files, because the manifests under winsxs
			// are individual files rather than folders named after the component.
			folder_Removed = "Windows\\winsxs\\Manifests";
			// DEL /A deletes a matching file whatever its attributes.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			// WHERE /r prints the full path of every file whose name matches *windows-wab* below
			// the folder. If nothing matches, WHERE prints no paths, the FOR body never runs, and
			// the step ends with no change.
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// This is a registry path inside the loaded software hive, not a path under
			// WR8_MountFolder. For registry steps, folder_Removed names a key rather than a
			// folder.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// REG QUERY /S /K /F searches key names only, recursively, and prints each matching
			// key as a full path. That line becomes %X. The -ot reg option makes SetACL treat %X
			// as a registry key. REG DELETE /F then removes the key and its subkeys without
			// asking.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Delete files matching the address book components
			component_Removed = "wab";
			// component_Removed is now "wab" with wildcards on both sides. A file such as wab.exe
			// or wabmig.exe below Windows Mail matches, and so does any other file name containing
			// those three letters.
			folder_Removed = "Program Files\\Windows Mail";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The same search runs again for the 32-bit Program Files folder. On an image that
			// lacks this folder, WHERE finds nothing and the step does nothing.
			folder_Removed = "Program Files (x86)\\Windows Mail";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The search narrows to "wab32", so under Common Files\System only names containing
			// that text, such as wab32.dll, are deleted. A broader "wab" pattern there could match
			// more files.
			component_Removed = "wab32";
			folder_Removed = "Program Files\\Common Files\\System";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Program Files (x86)\\Common Files\\System";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			// The last of the four Start calls above is awaited here, like the three before it.
			Remove_Process.WaitForExit();

			// This changes both the pattern and the folder, deleting files whose names contain
			// "verisign" below Common Files\Services in both Program Files trees.
			component_Removed = "verisign";
			folder_Removed = "Program Files\\Common Files\\Services";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Program Files (x86)\\Common Files\\Services";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// This pass covers every file below winsxs, not only Manifests. The directory pass
			// earlier removed only folders, so files elsewhere under winsxs whose names contain
			// the pattern are caught here.
			component_Removed = "Windows-WAB";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Delete registry entries
			component_Removed = "Windows Address Book";
			// The HKEY_LOCAL_MACHINE prefix and the HKLM prefix used elsewhere name the same root
			// for both REG and SetACL.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
			// There is no FOR loop here. SetACL runs once on the RegisteredApplications key
			// itself, recursively, and REG DELETE /V removes only the value named "Windows Address
			// Book", leaving the key and its other values in place. The -ot reg type matters
			// because the same SetACL call with -ot file would look for a file path.
			Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// /E makes the key-name match exact.
			component_Removed = "WAB";
			// The DEFAULT hive is searched as well as SOFTWARE, so keys named WAB under the
			// default user profile are removed too.
			folder_Removed = "HKLM\\WR8_Default";
			// With /E a key is returned only if its whole name equals the pattern. Here "WAB"
			// matches a key named WAB but not one named WAB4. The pattern has no asterisks, unlike
			// the wildcard searches above, because an exact match needs the bare name.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "WAB";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The exact-match searches over the software hive use the same command text. Only
			// component_Removed changes, and each value is a complete key name such as "Windows
			// Mail". A key named "Windows Mail Extras" would not match.
			component_Removed = "Windows Mail";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "AddressBook";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// The "AddressBook" search is awaited here; the three searches started before it were
			// awaited already.
			Remove_Process.WaitForExit();
			// The name contains a space. It stays a single /F argument because the command line
			// wraps it in double quotes.
			component_Removed = "Address Book";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The exact-match pattern deletes only keys named exactly "Contacts". Each match is
			// removed with all its subkeys wherever it sits in the hive, so a key of that name
			// under an unrelated parent is removed as well.
			component_Removed = "Contacts";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// These exact searches for ".contact" and ".group" match keys anywhere in the software
			// hive with exactly that name. The later wildcard searches under Classes also catch
			// longer names that contain them.
			component_Removed = ".contact";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = ".group";
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /E') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// This pass repeats the "wab" key search with /C, a case-sensitive substring match,
			// over both the DEFAULT and SOFTWARE hives.
			component_Removed = "wab";
			// Because /C appears without /E, the match is a case-sensitive substring. This catches
			// lowercase "wab" inside longer key names, which the exact "WAB" searches above skip.
			// A key named "WAB" alone does not match here.
			folder_Removed = "HKLM\\WR8_Default";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /C') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "wab";
			// This repeats the /C substring search on the software hive.
			folder_Removed = "HKLM\\WR8_Software";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\" /C') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This search has neither /E nor /C, so it is a case-insensitive, non-exact match
			// under App Paths. Both "wabmig.exe" and "WABMIG.EXE" would be returned.
			component_Removed = "wabmig";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths";
			// REG QUERY also prints a closing count line and possibly blank lines. FOR /F skips
			// blank lines, and any non-key line passed to SetACL and REG DELETE fails without
			// stopping the step.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The Classes searches wrap the pattern in asterisks. "*.vcf*" matches a key named
			// .vcf and any key whose name merely contains .vcf, such as one named x.vcfy.
			component_Removed = ".vcf";
			folder_Removed = "HKLM\\WR8_Software\\Classes";
			// If a matched key lies inside another matched key and the outer one is deleted first,
			// the inner key goes with it. Its own SetACL and REG DELETE calls then find nothing
			// and fail harmlessly.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = ".contact";
			folder_Removed = "HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = ".group";
			folder_Removed = "HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// "vcard" has no leading dot, so it matches key names containing vcard anywhere within
			// Classes, case-insensitively.
			component_Removed = "vcard";
			folder_Removed = "HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This removes keys under Classes whose names contain "ms-contact".
			component_Removed = "ms-contact";
			folder_Removed = "HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This removes keys under Classes whose names contain ".p7c".
			component_Removed = ".p7c";
			folder_Removed = "HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Each FolderTypes search looks for key names containing this identifier text. These
			// identifiers are matched only as strings, and the step deletes every key below
			// FolderTypes whose name contains it.
			component_Removed = "de2b70ec-9bf7-4a93-bd3d-243f7881d492";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			// The command text matches the Classes steps except for the root key, so the same
			// owner, ACE and delete sequence applies to each FolderTypes match.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "524ddb2b-2a4f-43b8-b8fe-e91ef9d8ba69";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "654a1b99-8a4b-4e7b-a4e1-46378ad77a61";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// Every FolderTypes search is awaited, so the REG and SetACL processes of one search
			// end before the next search starts.
			Remove_Process.WaitForExit();
			// The FolderTypes steps differ only in component_Removed, and each ends before the
			// next begins. Adding another identifier means repeating the same three assignments
			// and the Start and WaitForExit pair.
			component_Removed = "20338b7b-531c-4aad-8011-f5b3db2123ec";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "8895b1c6-b41f-4c1c-a562-0d564250836f";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Letter case in these identifiers differs from the ones above, but the search is not
			// case-sensitive because neither /C nor /E is given.
			component_Removed = "13D3C4B8-B179-4ebb-BF62-F704173E7448";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "01822ABA-23F0-4506-9BBC-680F5D6D606C";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "8082C5E6-4C27-48ec-A809-B8E1122E8F97";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "4F58F63F-244B-4c07-B29F-210BE59BE9B4";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "CF67796C-F57F-45f8-92FB-AD698826C602";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "16C2C29D-0E5F-45f3-A445-03E03F587B7D";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Because of the surrounding asterisks, a FolderTypes key whose name only contains
			// this identifier, for example inside braces, still matches.
			component_Removed = "61b68808-8eee-4fd1-acb8-3d804c8db056";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "7165c8ab-af88-42bd-86fd-5310b4285a02";
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// This repeats the earlier value deletion under RegisteredApplications after all key
			// removals. If the value is already gone, REG DELETE reports an error that nothing
			// here reads.
			component_Removed = "Windows Address Book";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
			// This is the same single-key command as before. SetACL again takes ownership of the
			// whole RegisteredApplications key and grants full control recursively before the
			// value is removed.
			Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
			Remove_Process.Start();
			// This final wait matters because Close follows directly. Without it, the handle would
			// be released while the last REG DELETE might still be running.
			Remove_Process.WaitForExit();

			// Close releases the handle held by the Process object. Every earlier command
			// process was waited for, so none is still running.
			Remove_Process.Close();
		}
	}
}
