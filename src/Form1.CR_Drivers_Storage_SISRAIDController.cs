/*
 * Removes every trace of the sisraid2 driver it can find from a mounted Windows image at
 * WR8_MountFolder, and from the registry hives loaded under HKLM with WR8_ prefixes. When boot_Wim
 * is "1", it then does the same to a boot image tree under TEMP_Boot and its hives. Each step
 * stores a search root in folder_Removed and builds a FOR /F command line for the shared
 * Remove_Process. For every path that line finds, SetACL makes the Administrators group (SID
 * S-1-5-32-544) the owner and grants it full control, and then the path is deleted. Every Start is
 * followed by WaitForExit, so the passes run strictly one after another.
 */
using System.IO;
using System.Windows.Forms;

//Form1.cs
namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		//DESCRIPTION:  This method will will use command-line to legally takeover and delete files and folders that "sisraid2" uses

		private void CR_Drivers_Storage_SISRAIDController()
		{
            // DIR /A:D /B /S prints the full path of every subdirectory below the root. findstr
            // /C: keeps only lines that contain "sisraid2" anywhere as a literal substring. The ^
            // escapes the pipe so it runs inside the FOR's command and does not split the outer
            // line. tokens=* with an empty delims passes each whole line, spaces included, as %X.
            // The SetACL path is relative to the working directory; for example, WR8_Architecture
            // "x64" gives APPS\x64\SetACL_x64.exe. -rec cont_obj applies the change to the folder
            // and everything beneath it, so RD /S /Q can then remove the whole tree.
            component_Removed = "sisraid2"; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            // Blocks until the whole FOR loop has finished. This wait is required because the next
            // line overwrites Arguments on the same Process object and calls Start again.
            Remove_Process.WaitForExit();
            // Runs the same directory pass over winsxs. It reuses the component_Removed value set
            // above, so that value must stay "sisraid2" until the end of the method.
            folder_Removed = "Windows\\winsxs"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE /r lists files, not folders, whose names match *component_Removed*. These are
            // deleted with DEL rather than RD. /F removes read-only files, and /A lets the
            // delete take files whatever their attributes.
            folder_Removed = "Windows\\Inf"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Runs a file pass over System32\Drivers. If WHERE finds no match, its message goes to
            // stderr, which FOR /F does not read, so the loop body runs zero times.
            folder_Removed = "Windows\\System32\\Drivers"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Runs a file pass over all of DriverStore. This catches matching files that the
            // FileRepository directory pass left behind because their folder names did not contain
            // the component name.
            folder_Removed = "Windows\\System32\\DriverStore"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Removes matching manifest files from winsxs\Manifests. The earlier winsxs pass only
            // removed folders whose paths matched.
            folder_Removed = "Windows\\winsxs\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /S /K /F "*sisraid2*" searches key names below the root and prints each
            // match as a full key path. FOR then passes that path to SetACL with -ot reg and to
            // REG DELETE /F, which deletes without prompting. Keys are found only if the offline
            // hive is loaded under HKLM at this name; otherwise the query fails and nothing is
            // deleted.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Runs the same key search-and-delete pass over the Setup branch of the loaded
            // software hive.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            Remove_Process.WaitForExit();
			// Runs a key pass over ControlSet001\Services of the loaded system hive. Only that
			// control set is searched.
			folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
			Remove_Process.WaitForExit();
            // Runs a key pass over DriverDatabase in the loaded system hive.
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
            // This wait is for the last command of the group; each earlier one was waited for in
            // turn. The next group then begins only once Remove_Process has exited.
            Remove_Process.WaitForExit();

            // boot_Wim is compared as a string, so any value other than "1", including null, skips
            // the whole boot-image branch.
            if (boot_Wim == "1")
            {
                // All boot paths are built from Directory.GetCurrentDirectory(), so both TEMP_Boot
                // and the relative APPS path depend on the working directory at call time. This
                // directory pass starts at System32 itself rather than DriverStore\FileRepository,
                // so it also catches matching folders anywhere else under System32.
                component_Removed = "sisraid2"; folder_Removed = "Windows\\System32"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Runs the directory pass over winsxs in the boot tree.
                folder_Removed = "Windows\\winsxs"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                Remove_Process.WaitForExit();
				// Runs a file pass over Inf in the boot tree. It uses the same WHERE /r and DEL /F
				// /Q /A pattern as the image passes above.
				folder_Removed = "Windows\\Inf"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Runs one file pass over all of System32 in the boot tree. This replaces the
				// separate Drivers and DriverStore passes made on the image.
				folder_Removed = "Windows\\System32"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
				Remove_Process.WaitForExit();
                // Removes matching manifest files from winsxs\Manifests in the boot tree.
                folder_Removed = "Windows\\winsxs\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The root is written as HKEY_LOCAL_MACHINE here and as HKLM in the other passes.
				// REG accepts both forms, and SetACL receives whatever path REG QUERY prints.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Runs a key pass over SideBySide\Winners in the boot software hive, which must be
				// loaded as WR8_Boot_Software.
				folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
				Remove_Process.WaitForExit();
                // Runs a key pass over ControlSet001\Services in the boot system hive, which must
                // be loaded as WR8_Boot_System.
                folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Runs a key pass over DriverDatabase in the boot system hive. Its wait is the
                // last one before Close.
                folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+ ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            // Frees the resources tied to the last process run. Close runs on both paths, whether
            // or not the boot branch was taken.
            Remove_Process.Close(); 
		}
	}
}
