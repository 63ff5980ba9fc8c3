/*
 * Deletes, from the Windows image mounted at WR8_MountFolder, the directories and files whose
 * names contain a given text, and the matching registry keys. Each step sets the shared fields
 * component_Removed and folder_Removed and builds a command line into
 * Remove_Process.StartInfo.Arguments. That command lists the matches, makes S-1-5-32-544 (the
 * well-known SID of the built-in Administrators group) owner with full control through SetACL, and
 * then deletes each match. Steps never overlap: each Start is followed by WaitForExit before the
 * fields are changed for the next step. Each method ends by closing Remove_Process, and the next
 * method starts the same object again.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
	    
	    
		/// <summary>
		/// Removes the text gameport from DriverStore, winsxs, Inf and SideBySide Winners, then
		/// does the same for two more winsxs component names, then removes joy.cpl files and keys.
		/// Within one text, directory passes run before file passes, so files inside directories
		/// that are already gone are not listed again.
		/// </summary>
		void CR_Drivers_Game_Gameport()
		{
		// component_Removed is read by every command built after it until it is reassigned, so it
		// must be set before folder_Removed and Arguments.
		component_Removed = "gameport";
		// folder_Removed is relative to the mount folder here; in the registry passes it holds a
		// full key path instead.
		folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
		// FOR /F with tokens=* and a space delimiter takes each whole output line as %X, so paths
		// with spaces stay intact. The ^ makes the inner command keep the pipe to findstr. The
		// command joined by & runs even if the one before it fails, so RD is tried even when
		// SetACL did not change the rights. As an example, if WR8_Architecture were x64, the tool
		// path would be APPS\x64\SetACL_x64.exe, which is resolved against the process working
		// directory.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		// Start does not block, so WaitForExit follows it and the commands run one at a time. The
		// folders are therefore cleaned in the order written.
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// DIR /S lists full paths and findstr tests the whole path. A subfolder of a matching
		// folder therefore also matches, but it is already gone once RD /S removes its parent.
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		
		// Inf holds files, not directories, so it needs the file pass.
		folder_Removed = "Windows\\Inf";
		// WHERE /r finds files recursively by the wildcard *gameport*, unlike the DIR scans above,
		// which find directories. DEL /A with no attribute matches files whatever their attributes.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// Recursing all of DriverStore reaches files whose names contain the text outside
		// FileRepository, and any that were left under it after the directory pass.
		folder_Removed = "Windows\\System32\\DriverStore";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// The directory pass over winsxs does not list the files in Manifests, so this file pass
		// removes them.
		folder_Removed = "Windows\\winsxs\\Manifests";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// The key is queried in the live registry under HKLM\WR8_Software, not under the mount
		// folder. This key path must be reachable when the command runs.
		folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		// /S searches subkeys recursively, /K matches key names only, and the wildcards in
		// *gameport* allow any text on either side. SetACL uses -ot reg here because %X is a key
		// path, and REG DELETE /F removes the key and its subkeys without asking.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		// WaitForExit waits for the most recently started command, which is the registry pass
		// here. The file passes started before it were already waited for.
		Remove_Process.WaitForExit();
		
		
		// The dots in this text are matched as written, in the same way by the findstr, WHERE and
		// REG passes below.
		component_Removed = "windows-d..ctx-directinput-cpl";
		folder_Removed = "Windows\\winsxs";
		// findstr without /I compares case-sensitively, so this directory pass only matches paths
		// containing the text in exactly this case.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// Manifests is handled by a file pass because the directory pass above does not list the
		// manifest files themselves.
		folder_Removed = "Windows\\winsxs\\Manifests";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// The Winners pass runs last for each text, after the files, and uses the same key as the
		// gameport pass.
		folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		
		
		// This text ends in .resources, so it matches directories and files that the earlier
		// component_Removed text does not cover.
		component_Removed = "windows-d..input-cpl.resources";
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\winsxs\\Manifests";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		
		// The wildcard *joy.cpl* also matches longer names that contain this text, such as
		// joy.cpl.mui, which WHERE finds in any subfolder.
		component_Removed = "joy.cpl";
		folder_Removed = "Windows\\System32";
		// WHERE /r recurses all of System32, including DriverStore and language subfolders, so
		// this is a whole-tree search, not a single-folder lookup.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// SysWOW64 is searched in its own pass because WHERE /r covers only the one root it is
		// given.
		folder_Removed = "Windows\\SysWOW64";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		component_Removed = "joy.cpl";
		// REG accepts HKEY_LOCAL_MACHINE as well as HKLM, so this root resolves the same way as
		// the Winners key path.
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cpls";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// Close releases the handle of the last finished command. The other methods call Start on
		// this same Remove_Process object again.
		Remove_Process.Close();
		}
	
	
		/// <summary>
		/// Follows the same sequence as the gameport group for the single text xusb22: two
		/// directory passes, three file passes, then the Winners keys.
		/// </summary>
		void CR_Drivers_Game_Xbox360Controller()
		{
		// With findstr /C and the wildcard *xusb22*, any path containing this text matches,
		// including longer names that begin with it.
		component_Removed = "xusb22";
		folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
		// Each match gets its owner and full-control entry set recursively (cont_obj) before RD,
		// so content below the folder has the same rights when it is deleted.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// DIR /S from winsxs also walks Manifests, but it lists only directories, so manifest
		// files are left to a later pass.
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// DEL /F removes read-only files too, /Q skips the confirmation prompt, and /A with no
		// letters matches hidden and system files.
		folder_Removed = "Windows\\Inf";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// Runs after the FileRepository directory pass, so only files left there or stored
		// elsewhere in DriverStore are found.
		folder_Removed = "Windows\\System32\\DriverStore";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\winsxs\\Manifests";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// If REG QUERY finds no key, FOR gets no key path and neither SetACL nor REG DELETE is
		// given a match.
		folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// Close here also ends this group; the method after it sets new Arguments before its next
		// Start.
		Remove_Process.Close();
		}
	
	
		/// <summary>
		/// Applies the same six passes to the text wvmbusvideo, in the same order as the other
		/// groups.
		/// </summary>
		void CR_Drivers_HyperVDisplayGraphicCard()
		{
		// Every path, file name and key below is matched against this one text until the method
		// ends.
		component_Removed = "wvmbusvideo";
		folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
		// Paths are built from WR8_MountFolder with a backslash added, so the mount folder is
		// expected without a trailing backslash. For example, C:\Mount gives
		// C:\Mount\Windows\System32\DriverStore\FileRepository.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\Inf";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// The file pass uses the wildcard *wvmbusvideo*, which finds files whose names contain the
		// text whatever their extension.
		folder_Removed = "Windows\\System32\\DriverStore";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\winsxs\\Manifests";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// The registry pass runs last, after all the files for this text are gone.
		folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		// Close is the last call on Remove_Process in this method; no command is still running at
		// this point, because each Start was waited for.
		Remove_Process.Close();
		}
	
	
	}
}
