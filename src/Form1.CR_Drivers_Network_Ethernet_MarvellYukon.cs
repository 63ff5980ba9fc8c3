/*
 * Deletes folders, files and registry keys whose names or paths contain the netmyk pattern under
 * fixed roots of a mounted Windows image and, when boot_Wim is "1", under an extracted boot image
 * in TEMP_Boot and its WR8_Boot registry hives. Each pass sets folder_Removed, builds one cmd.exe
 * FOR /F command line into the shared Remove_Process, starts it and waits, so the passes run
 * strictly in order and each later pass sees only what earlier ones left. Inside every command,
 * SetACL first makes the Administrators group (S-1-5-32-544) owner, then grants it full control,
 * and only then deletes. Setting the owner first is what allows the new permission entry to be
 * written, and full control is what lets RD, DEL or REG DELETE succeed on protected system
 * objects. component_Removed, folder_Removed, WR8_MountFolder, WR8_Architecture, boot_Wim and
 * Remove_Process are form fields that this method reads or overwrites.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {

		

		
        // Remove Network Marvell Yukon
        private void CR_Drivers_Network_Ethernet_MarvellYukon()
        {

			// The pattern is passed literally to findstr and wrapped as *netmyk* for WHERE and REG
			// QUERY, so it must not hold wildcard or quote characters that would change those
			// commands.
			component_Removed = "netmyk";

			// Remove from \Windows\winsxs
			folder_Removed = "Windows\\winsxs";

			// Each Start() on the shared Process launches a new cmd.exe with whatever Arguments
			// are set at that moment, and each is waited for, so the scans run one after another
			// rather than side by side. (char)34 is a double quote. "tokens=* delims=" keeps
			// each output line whole, so paths with spaces stay intact. "^|" escapes the pipe so
			// that it runs inside the FOR command instead of splitting the outer command line.
			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + '\\' + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34 + "";
			// For WR8_MountFolder = C:\Mount and WR8_Architecture = x64, the command lists folders
			// under "C:\Mount\Windows\winsxs" and runs APPS\x64\SetACL_x64.exe on each match. That
			// APPS path is relative, so it resolves against the working directory that cmd.exe
			// starts in.
			Remove_Process.Start();
			// FOR /F reads the whole listing before it runs the loop body, so this returns only
			// after every listed folder has been handled. If nothing matches, findstr prints no
			// line and the body never runs.
			Remove_Process.WaitForExit();

			folder_Removed = "Windows\\winsxs";

			// WHERE /r matches file names against *component_Removed*, so this pass picks up the
			// loose files in winsxs that the folder pass above does not cover. DEL /A
			// selects matching files whatever their attributes.
			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + '\\' + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A " + (char)34 + "%X" + (char)34 + "";
			// & chains commands without checking results, so DEL still runs when SetACL fails, and
			// a failure on one path does not stop the loop over the remaining paths.
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Remove from \Windows\System32\DriverStore\FileRepository
			folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				
			// findstr tests the whole path, so a matching folder and each of its subfolders are
			// all listed. Once the parent is removed, the later entries name paths that no longer
			// exist, and their commands have nothing to act on.
			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + '\\' + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34 + "";
			Remove_Process.Start();
			// Waiting here keeps the FileRepository folders gone before the file passes over Inf
			// and DriverStore begin.
			Remove_Process.WaitForExit();
				
			// Windows\Inf gets only a file pass: WHERE /r "C:\Mount\Windows\Inf" "*netmyk*" for
			// the example mount folder, with each hit deleted whatever its attributes.
			folder_Removed = "Windows\\Inf";

			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + '\\' + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A " + (char)34 + "%X" + (char)34 + "";
			Remove_Process.Start();
				
			// WaitForExit applies to the process started last, so the Inf pass is awaited here;
			// the earlier passes were awaited already.
			Remove_Process.WaitForExit();
				
			// This runs after the FileRepository folders were removed. Any files still
			// matching elsewhere under DriverStore are deleted one by one.
			folder_Removed = "Windows\\System32\\DriverStore";

			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + '\\' + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A " + (char)34 + "%X" + (char)34 + "";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Remove from HKLM\WR8_Software
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
			
			// REG QUERY with /S /K /F "*netmyk*" matches key names only, at any depth below
			// folder_Removed, and prints each match's full key path, which becomes %X. -ot reg
			// makes SetACL treat %X as a registry key. If WR8_Software is not present under HKLM,
			// REG QUERY reports an error on stderr, which FOR /F does not read, so nothing is
			// deleted.
			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// Remove from HKLM\WR8_System
			folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
			
			// REG DELETE with /F removes each matching service key together with all of its
			// subkeys, without prompting.
			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// With /S, a key nested anywhere below DriverDatabase qualifies, not only its direct
			// children.
			folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
			
			Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
			Remove_Process.Start();

			// The system hive passes finish before boot_Wim is tested, so no boot image pass
			// overlaps the main image work.
			Remove_Process.WaitForExit();

			// boot_Wim is compared as a string. Only the exact text "1" runs the boot passes; null
			// or any other value skips them without error.
			if(boot_Wim == "1")
			{
				component_Removed = "netmyk";

				// Remove from \Windows\System32 via boot.wim
				folder_Removed = "Windows\\System32";

				// Boot paths are built from Directory.GetCurrentDirectory() plus \TEMP_Boot\, so
				// the extracted boot image must sit under the process's current directory. Unlike
				// the main image, the boot image's System32 gets a folder pass.
				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('DIR /A:D /B /S " + (char)34 + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34 + "";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Remove from \Windows\winsxs via boot.wim
				folder_Removed = "Windows\\winsxs";

				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('DIR /A:D /B /S " + (char)34 + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34 + "";
				// SetACL is still taken from APPS\WR8_Architecture, so the boot passes use the
				// same tool build as the main image passes.
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\Inf";

				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('WHERE /r " + (char)34 + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A " + (char)34 + "%X" + (char)34 + "";
				// The Inf file pass runs before the System32 file pass, and the two roots do not
				// overlap, so neither pass changes what the other finds.
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\System32";

				// This follows the System32 folder pass, so it only finds matching files left in
				// folders whose own paths did not contain the pattern.
				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('WHERE /r " + (char)34 + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A " + (char)34 + "%X" + (char)34 + "";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// In the boot image, winsxs gets its file pass only in the Manifests subfolder,
				// while the main image's file pass covered all of winsxs.
				folder_Removed = "Windows\\winsxs\\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('WHERE /r " + (char)34 + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A " + (char)34 + "%X" + (char)34 + "";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// REG accepts HKEY_LOCAL_MACHINE and HKLM as the same root, so this spelling
				// reaches the same WR8_Boot_Software hive as the HKLM form used below.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
				
				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// SideBySide\Winners is searched only in the boot software hive; in the main
				// software hive only Setup is searched.
				folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				
				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
				
				// The boot system hive is cleaned in the same order as the main one: Services
				// first, then DriverDatabase.
				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
				
				// As with every registry pass, the hive must be present under HKLM before this
				// runs, or the query yields no lines and the loop body never runs.
				Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
				Remove_Process.Start();

				// Waits for the DriverDatabase pass, the last one started.
				Remove_Process.WaitForExit();
			}
				
			// Close releases the resources tied to the last started process. Every command
			// has already ended by this call, since each one was waited for.
			Remove_Process.Close();
        }
        
        }
}
