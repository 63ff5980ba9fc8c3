/*
 * Removes named driver packages from a Windows image mounted under WR8_MountFolder, and from
 * SideBySide keys under HKLM\WR8_Software, by running a series of shell command lines through the
 * shared Remove_Process object. Each component name goes into component_Removed and then through
 * three kinds of pass: whole directories whose path contains the name, files whose name matches
 * it, and registry keys whose name matches it. Every pass first runs SetACL on each match to
 * change its owner and grant full access, then deletes it. Passes run one at a time, because each
 * Start is followed by WaitForExit before StartInfo.Arguments is rewritten.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Every pass here reads the shared fields WR8_MountFolder, WR8_Architecture,
		/// component_Removed and folder_Removed, and overwrites the last two. After the call they
		/// therefore hold the values of the final netvx registry pass, provided the preset check
		/// let the block run.
		/// </summary>
		private void CR_Drivers_Network_Ethernet_Virtual()
		{
			// The block runs only when both presets are "0". If either differs from "0" it is
			// skipped.
			if (Presets_VirtualBox == "0" && Presets_VMware == "0")
			{
				// [Original Ethernet netv1]
				component_Removed = "netv1";
				// folder_Removed is read when the Arguments string is built on the next line, so
				// it must be set first. Changing it after that has no effect on a string already
				// built.
				folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				// FOR /F runs the quoted command and takes each output line whole into %X;
				// tokens=* with empty delims keeps paths with spaces intact. The single % suits a
				// command line rather than a batch file. The ^ escapes the pipe so it belongs to
				// the inner DIR | findstr command. DIR /A:D /B /S prints the full path of every
				// directory below the root, and findstr /C: keeps the lines that contain the name
				// as a literal, case-sensitive substring anywhere in the path.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
				// Example: with WR8_MountFolder set to C:\Mount and WR8_Architecture set to x64,
				// the root is "C:\Mount\Windows\System32\DriverStore\FileRepository". Each match
				// then goes to APPS\x64\SetACL_x64.exe, a relative path that resolves against the
				// started process's working directory.
				Remove_Process.Start();
				// The exit code is not read, so a failed or empty pass does not stop the passes
				// after it. When findstr matches nothing, the DO chain never runs.
				Remove_Process.WaitForExit();
		
				// Start is awaited, so the previous pass has ended before this one
				// starts. Every process in each group is waited on.
				folder_Removed = "Windows\\winsxs";
				// For each match, the owner change runs before the ace action. An object's owner
				// can rewrite its access list, so granting full access to the same SID can work
				// even where the old list refused it, and -rec cont_obj carries both steps to
				// everything below. The & separators run each step whatever the previous one
				// returned. Because findstr matches the whole path, a directory below a matched
				// one is listed too; RD /S on the parent removes it first.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				folder_Removed = "Windows\\Inf";
				// WHERE /r lists files, not folders, whose names match *netv1* anywhere below the
				// folder. DEL /A takes the matched files
				// whatever their attributes.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
				// Unlike the DIR passes, this one lists only files, and the WHERE wildcard match
				// ignores case. A file such as netv1.inf in the root or any subfolder would be
				// listed.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				folder_Removed = "Windows\\System32\\DriverStore";
				// This search is recursive from DriverStore, so it also reaches files under
				// FileRepository that the folder pass has not removed.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				// Files under winsxs\Manifests are reached only here. The winsxs pass lists
				// directories only, and the Manifests directory's own path does not hold the name
				// unless the mount path does, so matching manifest files survive that pass.
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				// Registry passes do not use WR8_MountFolder. The query looks under
				// HKLM\WR8_Software on the running system, so it finds matches only if that key
				// exists when this runs.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY /S /K /F searches key names only, through every subkey below Winners,
				// with a wildcard match that ignores case. Each output line goes to SetACL with
				// -ot reg in place of -ot file, and then REG DELETE /F removes the key without
				// prompting.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// WaitForExit applies to the process most recently started through this object,
				// which is the registry pass. The file passes before it were waited on already.
				Remove_Process.WaitForExit();
						
				// [Extra Ethernet netvx]
				component_Removed = "netvx";
				// The netvx group repeats the same six passes with only component_Removed changed.
				// Every netv1 pass has exited by now, so the two groups never act at once.
				folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				folder_Removed = "Windows\\Inf";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				// As with netv1, this pass catches files under DriverStore whose names hold netvx,
				// even outside the FileRepository directories removed earlier.
				folder_Removed = "Windows\\System32\\DriverStore";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
		
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This wait ends the netvx group, and only after it does the method reach Close.
				Remove_Process.WaitForExit();
			}	
				// Close releases the resources the Process object holds for its last run. It sits
				// outside the preset check, so it runs even when every pass was skipped.
				Remove_Process.Close();
		}
		
		/// <summary>
		/// Runs the same six-pass sequence for netwlv, netwne and netwns, in that order. There is
		/// no preset check, so every call works on all three names.
		/// </summary>
		private void CR_Drivers_Network_Wireless_Intel()
		{
			// [Original Wireless netwlv]
			component_Removed = "netwlv";
			// Each group leaves folder_Removed pointing at the Winners key, so the first pass of a
			// group must set it back to a file path before its Arguments string is built.
			folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
			// Example: with component_Removed set to netwlv, a directory is listed if netwlv
			// appears anywhere in its path, whether in its own name or a parent's. netwl alone
			// would not match, since findstr /C: needs the full literal string.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Inf files are matched through *netwlv*, so a file whose name merely contains netwlv,
			// with any prefix or suffix, is taken too.
			folder_Removed = "Windows\\Inf";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\System32\\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// Each key path from the query goes through the same owner and ace steps as the files,
			// then REG DELETE /F. Deleting a key also removes its subkeys, so a listed child of a
			// deleted parent is already gone when its own line comes up.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// Each component group ends by waiting on its registry pass before component_Removed
			// changes. The file passes inside a group are waited on too, so they run in order
			// and never overlap with each other.
			Remove_Process.WaitForExit();
			
			// [Extra Wireless netwne]
			component_Removed = "netwne";
			// The next group starts only after the previous registry pass has exited. File passes
			// from an earlier group have ended too, since each one was awaited.
			folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// netwne and netwns need groups of their own because none of *netwlv*, *netwne* or
			// *netwns* matches the others' names.
			folder_Removed = "Windows\\Inf";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\System32\\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// [Extra Wireless netwns]
			component_Removed = "netwns";
			// The netwns group runs last, and its registry pass's wait is the final one before
			// Close.
			folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\Inf";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\System32\\DriverStore";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + "APPS\\" + WR8_Architecture + "\\" + "SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " + "REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Close frees the resources tied to the netwns registry pass. Both methods set
			// Arguments again before their next Start.
			Remove_Process.Close();
		}
		
	}
}
