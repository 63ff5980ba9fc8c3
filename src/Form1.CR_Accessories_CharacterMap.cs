/*
 * Strips the Character Map accessory from an offline Windows image mounted under WR8_MountFolder
 * by running a series of shell command lines, one after another, through the shared Remove_Process
 * object. Each block sets the shared fields component_Removed and folder_Removed, then rebuilds
 * StartInfo.Arguments from them, then starts the shell and waits for it. Every command line lists
 * matching folders, files or registry keys and feeds each one to the same three steps. SetACL
 * makes the built-in Administrators group (SID S-1-5-32-544) the owner, SetACL then grants that
 * group full control, and a delete command removes the item.
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Relies on WR8_MountFolder and WR8_Architecture being set before the call. The SetACL
		/// path APPS\&lt;architecture&gt;\SetACL_&lt;architecture&gt;.exe is relative, so it
		/// resolves against the shell's working directory. Nothing is returned and exit codes are
		/// not read, so a failed deletion goes unnoticed here.
		/// </summary>
		private void CR_Accessories_CharacterMap()
		{
			// Matched as a plain substring of full folder paths by findstr, not as a wildcard
			// pattern.
			component_Removed = "windows-charmap";
			// Appended to the mount folder with a backslash, so a mount folder of C:\Mount gives
			// C:\Mount\Windows\winsxs.
			folder_Removed = Path.Combine("Windows", "winsxs");
			// DIR /A:D /B /S prints the full path of every subfolder, and findstr keeps those
			// containing the component name. The ^ escapes the pipe so it belongs to the command
			// inside FOR rather than splitting the outer line. tokens=* with an empty delims keeps
			// whole lines, spaces included. %X uses a single percent sign because this is a /C
			// command line, not a batch file. The -rec cont_obj option makes the owner and ACE
			// changes apply to the folder's contents as well. RD then runs twice on each folder.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// The same Process object is started again for the next block only after a wait. The
			// WaitForExit after each Start waits on the shell it started, so the shells from
			// consecutive Start calls never run at the same time.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Manifests are files rather than folders, so this block switches to WHERE /r, which
			// walks the tree and prints the full path of each file matching the wildcard pattern.
			// Deletion uses DEL instead of RD.
			folder_Removed = Path.Combine("Windows", "winsxs", "Manifests");
			// DEL /F removes read-only files, /Q skips prompts, and /A with no value matches files
			// with any attributes, including hidden and system ones.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// A registry key path rather than a folder, so WR8_MountFolder is not prefixed. The
			// search only finds keys if a hive is present under HKLM\WR8_Software when this runs.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// REG QUERY /S /K /F searches key names recursively for the wildcard pattern, and each
			// printed key path becomes %X. SetACL is switched to -ot reg for registry objects. REG
			// DELETE /F removes the key without asking.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The pattern becomes *charmap*, so besides the program itself, any file under
			// System32 whose name contains charmap is removed, including files in subfolders
			// because WHERE /r is recursive.
			component_Removed = "charmap";
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// On an image without SysWOW64, WHERE writes its error to standard error. FOR /F reads
			// only standard output, so the loop body simply never runs.
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The name contains a space. The pattern is passed to WHERE inside quotes, and
			// tokens=* keeps the space in %X, so the shortcut path stays one item.
			component_Removed = "Character Map.lnk";
			folder_Removed = Path.Combine("ProgramData", "Microsoft", "Windows", "Start Menu", "Programs", "Accessories", "System Tools");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// component_Removed is unchanged from the previous block, so the same shortcut name is
			// searched for under this second Start Menu path.
			folder_Removed = Path.Combine("Users", "All Users", "Microsoft", "Windows", "Start Menu", "Programs", "Accessories", "System Tools");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Each character table is removed from System32 and SysWOW64 by two shells, one after
			// the other. A wait follows each shell, so the pair ends before the next file name is set.
			component_Removed = "bopomofo.uce";
			// folder_Removed must be set again here, since the previous block left it pointing at
			// the Start Menu folder.
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "gb2312.uce";
			// Resetting to System32 is required for each new file name, because the previous pair
			// left folder_Removed at SysWOW64. Without this line, System32 would be skipped for
			// gb2312.uce.
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Unlike the other table names, this has no extension, so the pattern *kanji_* matches
			// every file whose name contains kanji_ followed by anything.
			component_Removed = "kanji_";
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Same System32-then-SysWOW64 pair as above, now for korean.uce.
			component_Removed = "korean.uce";
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Same pair for ShiftJIS.uce, with the folder again reset from SysWOW64 to System32
			// first.
			component_Removed = "ShiftJIS.uce";
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Same pair for SubRange.uce. The wildcard on both sides also matches longer names
			// that contain this text.
			component_Removed = "SubRange.uce";
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Last pair, for ideograf.uce, and the last shell started by this method.
			component_Removed = "ideograf.uce";
			folder_Removed = Path.Combine("Windows", "System32");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = Path.Combine("Windows", "SysWOW64");
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Runs only after the last WaitForExit, so the final shell has already ended when
			// Close releases the resources tied to it.
			Remove_Process.Close();
		}
	}
}
