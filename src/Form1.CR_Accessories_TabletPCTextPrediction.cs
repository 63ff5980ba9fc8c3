/*
 * Deletes the text prediction components from a Windows image mounted at WR8_MountFolder, along
 * with their registry keys. For each of five winsxs names, three passes run in order: matching
 * folders under Windows\winsxs, matching manifest files under winsxs\Manifests, and matching keys
 * under SideBySide\Winners in HKLM\WR8_Software. Each pass is a single command line given to
 * Remove_Process. It loops over a search's output and, for each path found, makes the
 * Administrators group owner with SetACL, grants that group full access, and then deletes the
 * path. The SKB folder, msTextPrediction files in System32 and SysWOW64, the TPG LanguageModel key
 * and Classes keys containing a GUID string are then removed the same way. All passes share
 * component_Removed, folder_Removed and the one Remove_Process, and each pass is waited on before
 * the next is built.
 */
using System.Windows;
using System.Windows.Forms;
namespace Win8Reducer { 
	public partial class Form1 : Form
	{
		/// <summary>
		/// It takes no input and returns nothing. It needs WR8_MountFolder, WR8_Architecture and
		/// Remove_Process set up before the call, and the APPS folder reachable from the process's
		/// working directory. No exit code is read, so the method goes on through every pass
		/// whatever each one returns.
		/// </summary>
		void CR_Accessories_TabletPCTextPrediction()
		{
			// Each Arguments string copies the current values of component_Removed and
			// folder_Removed when it is concatenated. A new value must therefore be assigned
			// before the string that should use it is built, and changing a field afterwards has
			// no effect on that string.
			component_Removed         = "windows-textprediction";
            folder_Removed            = "Windows\\winsxs";
			// The single % in %X suits a command passed with /C rather than a batch file. ^|
			// escapes the pipe so that findstr filters the DIR output inside the FOR's own
			// command. DIR /A:D /B /S prints the full path of every folder below winsxs, and
			// findstr keeps those containing the name. With an architecture value of x64, the tool
			// path becomes APPS\x64\SetACL_x64.exe. Steps are joined with &, so each one runs even
			// if the previous one failed.
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// FOR /F collects the whole search output before the first deletion, so the list is
			// fixed in advance. A folder nested inside one already removed still gets its steps,
			// which then find nothing.
			Remove_Process.Start();
			// Start reads StartInfo only at launch. Waiting here keeps the next pass from being
			// set up and started while this one is still deleting.
			Remove_Process.WaitForExit();
			// WHERE /r lists files, not folders, with a wildcard around the component name. DEL
			// /A with no attribute selects matching files whatever their attributes, so
			// manifests without the archive attribute are deleted too.
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The registry passes search under HKLM\WR8_Software, not under WR8_MountFolder, so
			// they only find keys when that key exists. If it is absent, the query lists no key
			// paths and the loop body never runs.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
	        // REG QUERY /S /K /F matches key names only, at any depth, and the surrounding
	        // wildcards make it a substring match. SetACL gets -ot reg here, with its ownership
	        // and access changes recursing into subkeys, before REG DELETE /F removes the key
	        // without a prompt.
	        Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			// WaitForExit applies to the process from the most recent Start, which here is the
			// registry pass. The folder and manifest passes started before it were each waited
			// on by their own calls.
			Remove_Process.WaitForExit();
			
		    // The same three passes repeat for each remaining winsxs name, and only
		    // component_Removed differs between blocks. folder_Removed has to be reset to winsxs
		    // because the previous block left it at the Winners key.
		    component_Removed         = "windows-t..predictionengine";
            folder_Removed            = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
	        Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
		    component_Removed         = "windows-t..ediction-deployment";
            folder_Removed            = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
	        Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
		    component_Removed         = "windows-t..ictionengine-events";
            folder_Removed            = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
	        Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
		    // This is the last of the five winsxs names. After its registry pass, folder_Removed
		    // changes meaning from a path relative to the mount folder to a full path.
		    component_Removed         = "windows-t..ionengine.resources";
            folder_Removed            = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
	        Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
            // The SKB folder of the mounted image. The SetACL calls and both RD commands take
            // it as written.
            folder_Removed            = WR8_MountFolder + "\\Windows\\SKB";
			// With no FOR loop, this pass acts on one fixed folder. If the folder does not exist,
			// SetACL and RD simply fail and the method moves on to the next pass.
			Remove_Process.StartInfo.Arguments =
			"/C APPS\\"  + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
		    // component_Removed now holds a file-name fragment rather than a winsxs name. The
		    // wildcards on both sides in the WHERE pattern match any file whose name contains it.
		    component_Removed         = "msTextPrediction";
            folder_Removed            = "Windows\\System32";
			// WHERE /r walks the whole System32 tree of the image. Each matching file gets the
			// same two SetACL calls with -ot file and is then removed by DEL /F /Q /A, which also
			// deletes read-only files.
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
            // This repeats the same file search in SysWOW64, keeping component_Removed from the
            // System32 pass. If the image has no such folder, WHERE lists nothing on standard
            // output, which is the only stream FOR /F reads, so no deletion runs.
            folder_Removed            = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
            // A single fixed key, written with the full HKEY_LOCAL_MACHINE root. Both SetACL and
            // REG DELETE are handed this exact string, with no search step in between.
            folder_Removed            = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\TPG\\LanguageModel";
			// SetACL first makes Administrators the owner and then adds the full-access entry,
			// both recursing into subkeys, so REG DELETE /F can then remove the whole
			// LanguageModel key.
			Remove_Process.StartInfo.Arguments =
			"/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

            // The GUID string is used only as a search fragment. Because the key-name search under
            // Classes is recursive, every key containing it at any depth is deleted together with
            // its subkeys.
            component_Removed         = "C6465C2C-7943-452a-9A57-F61DB6B452E9";
            folder_Removed            = "HKLM\\WR8_Software\\Classes";
		    // Keys found here arrive in %X as REG QUERY prints them, each path starting from its
		    // root key. SetACL and REG DELETE receive that text unchanged.
		    Remove_Process.StartInfo.Arguments =
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed  + "*\"') DO APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
			WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
		    // Close releases the resources held for the last started process. It runs only after
		    // the final WaitForExit, so it cannot cut the Classes pass short.
		    Remove_Process.Close();
		}
	}
}
