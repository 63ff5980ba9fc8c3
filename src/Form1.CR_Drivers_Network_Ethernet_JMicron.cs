/*
 * Removes the "netjme" component from the Windows tree under WR8_MountFolder and from registry
 * hives loaded as WR8_Software and WR8_System. It does this by running a fixed series of cmd
 * command lines through the shared Remove_Process, one after another. Each pass sets
 * folder_Removed to a search root and lists the directories, files or registry keys whose names
 * contain component_Removed. For every hit it makes Administrators the owner, grants them full
 * control with SetACL, then deletes the item. When boot_Wim is "1", the same work is repeated
 * against TEMP_Boot and the WR8_Boot_ hives, and Remove_Process is closed at the end.
 */
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Resources;
using Microsoft.Win32;
using System.Media;

namespace Win8Reducer
{
public partial class Form1: Form
{
	/// <summary>
	/// Takes no arguments and reads WR8_MountFolder, WR8_Architecture and boot_Wim from the form.
	/// It overwrites the fields component_Removed and folder_Removed, which keep the values from
	/// the last pass after it returns.
	/// </summary>
	void CR_Drivers_Network_Ethernet_JMicron()
	{
		{
			// Every pass below searches for this substring; changing it here changes the target
			// for the main image passes only, since the boot branch sets it again.
			component_Removed = "netjme";
			folder_Removed = @"Windows\winsxs";
			// "tokens=* delims= " hands each output line to %X whole, so paths containing spaces
			// stay one value. The ^ escapes the pipe so it runs inside the quoted inner command
			// and feeds DIR's output to findstr, rather than applying to the whole FOR. findstr
			// /C: matches "netjme" as a literal, case-sensitive substring of the full path that
			// DIR /B /S prints. For example, with WR8_MountFolder "C:\Mount", the search root is
			// "C:\Mount\Windows\winsxs".
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			// Start() is awaited right after, so only one cmd instance runs at a time; each
			// WaitForExit blocks until the process started just before it has ended.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs";
			// WHERE /r finds files by wildcard, and DEL /A with no attribute deletes them
			// whatever their attributes.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\DriverStore\FileRepository";
			// Matching folders under FileRepository are removed whole here; the later DriverStore
			// file pass then catches matching files elsewhere under DriverStore.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\Inf";
			// Same file pass as the winsxs one, rooted at Windows\Inf.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\System32\DriverStore";
			// Runs after the FileRepository folders are gone, so it only meets matching files that
			// sit outside them.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
			// REG QUERY /S /K /F with "*netjme*" searches subkey names only, not value names or
			// data, and prints full key paths for %X. SetACL switches to -ot reg for the same
			// owner and ACE steps. REG DELETE /F then removes the key and its subkeys without
			// prompting.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
			// Same key pass, rooted at the Services keys under ControlSet001 of the WR8_System
			// hive.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_System\DriverDatabase";
			// Same key pass over the DriverDatabase key of the WR8_System hive.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// A plain string comparison: only the exact text "1" runs the boot passes, and any
			// other value, including null, skips them.
			if (boot_Wim == "1")
			{
				// Sets the same substring again, so the boot passes match exactly what the main
				// passes matched.
				component_Removed = "netjme";
				folder_Removed = @"Windows\System32";
				// The search root comes from Directory.GetCurrentDirectory() at call time, not
				// from WR8_MountFolder. The TEMP_Boot tree must therefore sit under whatever the
				// working directory is when this runs, just as the relative APPS path does.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs";
				// Folder pass over winsxs in the boot tree, matching on full paths as in the main
				// image.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\Inf";
				// File pass over Windows\Inf in the boot tree, matching file names by wildcard.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\System32";
				// File pass over System32 that runs after the folder pass rooted there, picking up
				// matching files outside the folders already removed.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				// File pass limited to winsxs\Manifests; matching folders elsewhere in winsxs were
				// removed by the folder pass above.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
				// The long HKEY_LOCAL_MACHINE form is accepted by REG just like HKLM, so this
				// behaves like the other registry passes.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Key pass over SideBySide\Winners in the WR8_Boot_Software hive, the same query
				// and delete pattern as the other registry passes.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
				// Key pass over the Services keys of the WR8_Boot_System hive.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
				// Key pass over DriverDatabase in the WR8_Boot_System hive, the last of the boot
				// passes.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
			}
			// Runs whether or not the boot branch ran, releasing the resources the Process
			// component held after its last WaitForExit.
			Remove_Process.Close();
		}
	}
}
}
