/*
 * Deletes directories, files and registry keys whose names match netnvm from the mounted Windows
 * image and, when boot_Wim is "1", from the boot image under TEMP_Boot. Each pass sets
 * folder_Removed, builds one cmd /C line from the form's fields, starts Remove_Process and waits
 * for it before the next pass. Inside each line a FOR /F loop takes every output line of a search
 * (DIR piped to findstr, WHERE, or REG QUERY) as %X. It takes ownership of that path with SetACL,
 * grants full control, then deletes it.
 */
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		// This removes all Network Ethernet Drivers
		// and Libraries created by NVIDIA

		private void CR_Drivers_Network_Ethernet_NVIDIA()
		{
			// Removes NVIDIA Ethernet Drivers and Libraries
			component_Removed = "netnvm";
			// Main-section file passes join this to WR8_MountFolder with a backslash, so a mount
			// folder of D:\Mount gives D:\Mount\Windows\winsxs.
			folder_Removed = "Windows\\winsxs";

			// DIR /A:D /B /S prints the full path of each directory below the folder, and findstr
			// /C keeps lines holding the literal text, compared case-sensitively. The caret makes
			// the pipe part of the command inside the FOR parentheses. The match is on the whole
			// path, so subfolders of a matching directory match too.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed
			                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Start launches a new cmd process each time it is called, and WaitForExit follows
			// it, so the searches below start only after this one has ended.
			Remove_Process.Start();
			// WaitForExit has no timeout, so the calling thread stays blocked until this pass's
			// search and deletions end.
			Remove_Process.WaitForExit();
			// The second winsxs pass deletes matching files rather than directories, reaching
			// files whose own name matches but whose folder did not.
			folder_Removed = "Windows\\winsxs";

			// WHERE /r prints the full path of each file under the folder fitting the *netnvm*
			// wildcard; with no match it prints no path on standard output, so the FOR body runs
			// zero times.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed
			                                     + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			// DEL /A deletes the matched files whatever their attributes.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

			// The steps are joined by &, which runs each regardless of the previous result. SetACL
			// makes S-1-5-32-544, the well-known SID of the local Administrators group, owner of
			// containers and objects recursively. A second call grants it full control, then RD /S
			// /Q removes the tree unprompted, twice.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed
			                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Inf gets the WHERE form, which deletes single files with DEL and never removes
			// directories.
			folder_Removed = "Windows\\Inf";

			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed
			                                     + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			// WaitForExit waits for the process that Remove_Process started most recently,
			// here the Inf pass.
			Remove_Process.WaitForExit();
			// This file pass spans all of DriverStore, so it catches matching files inside
			// FileRepository folders whose names lack the text.
			folder_Removed = "Windows\\System32\\DriverStore";

			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed
			                                     + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Registry passes name a loaded key, not a folder, and ignore WR8_MountFolder; the
			// hive must already be loaded as HKLM\WR8_Software or REG QUERY finds nothing.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

			// REG QUERY /S /K /F matches key names only, recursively, printing full key paths; -ot
			// reg points SetACL at the key and its subkeys, and REG DELETE /F removes it without
			// asking.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
			                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Only ControlSet001 is searched, so matching service keys in any other control set
			// stay.
			folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
			                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
			                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
			                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
			                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// If true, execute the Boot Image Removal section of this method.
			if (boot_Wim == "1")
			{
				// Removes NVIDIA Ethernet Drivers and Libraries
				component_Removed = "netnvm";
				folder_Removed = "Windows\\System32";

				// Boot passes use TEMP_Boot under Directory.GetCurrentDirectory(), read at each
				// pass; with C:\Tool current, the root is C:\Tool\TEMP_Boot\Windows\System32, so
				// changing directory between passes moves later ones elsewhere.
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed +
					"\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
					".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
					".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Directory passes run before file passes, so later WHERE searches meet only
				// matching files left outside removed directories.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed
				                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\Inf";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed
				                                     + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// System32 is searched a second time, now deleting matching files instead of
				// directories.
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed
				                                     + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The boot section's winsxs file pass covers only Manifests, whereas the main
				// section searches all of winsxs.
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed
				                                     + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				// WaitForExit covers the Manifests pass. The other boot file passes started
				// above were each waited for already.
				Remove_Process.WaitForExit();
				// REG treats HKEY_LOCAL_MACHINE and HKLM as the same root, so this spelling
				// reaches the same loaded WR8_Boot_Software hive as the next pass.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
				                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// SideBySide\Winners is queried only in the boot section.
				folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
				                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The WR8_Boot_ hives must be loaded alongside the main WR8_ hives for these boot
				// queries to match anything.
				folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
				                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
				                                     + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
				                                     ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture +
				                                     "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

			}
			// Close releases the Process object's resources. No cmd instance is still running
			// by now, since each was waited for.
			Remove_Process.Close();
		}
	}
}
