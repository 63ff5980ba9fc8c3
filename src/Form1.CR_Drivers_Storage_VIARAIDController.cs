/*
 * Strips the vsmraid driver from a mounted Windows image, and from an extracted boot image when
 * boot_Wim is "1", by running a series of cmd command lines through the shared Remove_Process.
 * Each pass sets folder_Removed, then builds a FOR /F loop that lists matches of component_Removed
 * under one folder or registry key and, for each match, runs SetACL twice (take ownership, then
 * grant full control) before deleting it. Folder passes pair DIR and findstr with RD, file passes
 * pair WHERE with DEL, and registry passes pair REG QUERY with REG DELETE. Every Start is followed
 * by WaitForExit, so the passes run strictly one after another.
 */
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads WR8_MountFolder, WR8_Architecture and boot_Wim, and leaves component_Removed and
        /// folder_Removed holding the last pass's values. Each pass overwrites only
        /// StartInfo.Arguments, so Remove_Process must already have the rest of its StartInfo
        /// prepared before this is called.
        /// </summary>
        private void CR_Drivers_Storage_VIARAIDController()
        {
            	#region VIA RAID Controller
					// The name is matched as a substring of paths and key names, so any folder,
					// file or key whose name merely contains it is caught as well.
					component_Removed = "vsmraid";
					// Relative to the image root: the command prefixes WR8_MountFolder and a
					// backslash, so C:\Mount gives
					// C:\Mount\Windows\System32\DriverStore\FileRepository.
					folder_Removed = @"Windows\System32\DriverStore\FileRepository";
						   // FOR /F runs the quoted listing first and then loops once per output
						   // line, and tokens=* puts the whole path, spaces included, into %X. ^|
						   // escapes the pipe so that it belongs to the listing and not to FOR.
						   // DIR /A:D /B /S prints the full path of every folder below the root,
						   // and findstr /C: keeps those that contain the name as a literal,
						   // case-sensitive string. SetACL first makes S-1-5-32-544, the built-in
						   // Administrators group, the owner of the whole tree and then grants it
						   // full control, which lets RD remove the folder. The & operator runs
						   // each step even if the one before it failed.
						   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\"" + " & RD /S /Q \"%X\"";
					// Start returns at once and the next Start reuses the same Process object, so
					// each cmd pass is waited on before the next one starts.
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// This is the same folder pass over the winsxs tree, so any component folder
					// whose path contains the name is removed with its contents.
					folder_Removed = @"Windows\winsxs";
						   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\"" + " & RD /S /Q \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The next three passes use WHERE. When WHERE finds nothing, it writes no path
					// to standard output, so the loop body never runs for that folder.
					folder_Removed = @"Windows\Inf";
						   // WHERE /r searches recursively for files matching *name*, so single
						   // files are caught here, where the DIR pass above catches only folders.
						   // DEL /A with no attribute matches files whatever their attributes.
						   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The same file pass runs under Drivers. DEL removes only the files that WHERE
					// reports, so the folders themselves stay in place.
					folder_Removed = @"Windows\System32\Drivers";
						   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// DriverStore is searched again, this time for files whose own name contains
					// the component, wherever they sit below it, including any outside the folders
					// already removed.
					folder_Removed = @"Windows\System32\DriverStore";
						   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Manifests is searched for files because the winsxs pass above removes only
					// directories.
					folder_Removed = @"Windows\winsxs\Manifests";
						   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Registry paths are not prefixed with WR8_MountFolder because they name keys
					// directly. They therefore find something only while a hive is loaded under
					// HKLM\WR8_Software.
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
							// REG QUERY /S /K /F walks the key recursively and reports only keys
							// whose names match the *name* wildcard. Each reported line goes to
							// SetACL with -ot reg, which takes ownership of the key and its
							// subkeys and grants full control on them. REG DELETE /F then removes
							// the key without prompting.
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// ControlSet001 is addressed directly because a hive loaded offline has no
					// CurrentControlSet link.
					folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The driver database of the same loaded system hive is searched for keys
					// whose names contain the component.
					folder_Removed = @"HKLM\WR8_System\DriverDatabase";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
                    // This wait covers the last process started in the main-image section, on
                    // DriverDatabase; every earlier one there was waited for too.
                    Remove_Process.WaitForExit();
				#endregion
                #region Boot.Wim
                // boot_Wim is compared as a string, so any value other than "1", null included,
                // skips the whole boot section.
                if (boot_Wim == "1")
            {
					#region VIA RAID Controller
						component_Removed = "vsmraid";
						// The boot image is read from TEMP_Boot under the process's current
						// directory rather than from WR8_MountFolder, and the relative APPS tool
						// path resolves against that same directory. Scanning all of System32
						// covers DriverStore and Drivers in one pass.
						folder_Removed = @"Windows\System32";	
							   // GetCurrentDirectory is read each time a command string is built,
							   // so changing the current directory between passes would change the
							   // target.
							   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\"" + " & RD /S /Q \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed = @"Windows\winsxs";
							   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\"" + " & RD /S /Q \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed = @"Windows\Inf";
							   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						// This file pass reuses the System32 root of the folder pass above, now
						// matching individual files below any depth.
						folder_Removed = @"Windows\System32";
							   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed = @"Windows\winsxs\Manifests";
							   Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + @"\TEMP_Boot\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
                        Remove_Process.WaitForExit();
						// The boot passes use the hives loaded at WR8_Boot_Software and
						// WR8_Boot_System. REG accepts HKEY_LOCAL_MACHINE and HKLM alike, so both
						// spellings reach the same root.
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
								Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
								Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						// As in the main image, ControlSet001 is named explicitly because the
						// loaded boot system hive has no CurrentControlSet link.
						folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
								Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
								Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\""+" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
						Remove_Process.Start();
                        // This wait ends the boot section, so no cmd pass from either section is
                        // still running when Close is reached.
                        Remove_Process.WaitForExit();
					#endregion
            }
				#endregion
            // Close frees the process handle only; every Start was waited on, so no cmd instance
            // is still running.
            Remove_Process.Close();
        }
    }
}
