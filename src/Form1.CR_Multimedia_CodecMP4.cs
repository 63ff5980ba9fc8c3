/*
 * Removes two component groups from the Windows image mounted at WR8_MountFolder, by running a
 * series of cmd command lines, one after another, through the shared Remove_Process. Each step
 * first sets the shared fields component_Removed (a name fragment) and folder_Removed (a folder or
 * registry root). It then builds a FOR /F loop that lists every match and, for each one, calls the
 * architecture-specific SetACL to take ownership and grant full control before deleting it. The
 * steps cover WinSxS folders, manifest files, SideBySide registry keys, System32 and SysWOW64
 * files, and three class keys.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Uses WR8_Architecture to choose between APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe paths,
		/// so these must exist relative to the working directory that Remove_Process starts in.
		/// </summary>
		void CR_Multimedia_CodecMP4()
		{
		// component_Removed is read by every later command string until it is reassigned, so each
		// group of steps must set it before building Arguments.
		component_Removed = "windows-mp4sdecd";
		folder_Removed = "Windows\\winsxs";
		// DIR /A:D /B /S lists every subfolder under winsxs as a bare full path, and findstr /C:
		// keeps the lines that contain the literal text. The pipe is escaped as ^| so that it runs
		// inside the FOR's command and does not split the outer line. findstr has no /I here, so
		// the match is case-sensitive. tokens=* keeps each whole line, spaces included, as %X. The
		// commands are joined with &, so each one runs even if the one before it failed. Owner is
		// set before the ACE because the owner of an object can always rewrite its DACL.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		// The manifests are files, so WHERE /r is used instead of DIR. It searches recursively for
		// names matching *component*, case-insensitively, and prints each full path.
		folder_Removed = "Windows\\winsxs\\Manifests";
		// /A with no attribute lets DEL take the matching files whatever their attributes,
		// archive set or not.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		// The registry root is HKLM\WR8_Software rather than the live SOFTWARE key, so the
		// deletions act on whatever hive is loaded under that name.
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		// REG QUERY /S /K /F searches only key names, recursively, for the wildcard pattern.
		// SetACL is given -ot reg so that the ownership and ACE changes apply to keys instead of
		// files.
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		// Remove_Process is reused for every step. Each Start launches a new cmd, and WaitForExit
		// waits for it before the next step is set up, so no step is still running when the
		// next one begins.
		Remove_Process.WaitForExit();
		//-------Remove mfAACEnc
		component_Removed = "windows-mfaacenc";
		// This repeats the three WinSxS, Manifests and Winners steps for the second component
		// fragment, in the same order.
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "Windows\\winsxs\\Manifests";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		// The fragment is now the bare name without the "windows-" prefix. WHERE therefore matches
		// any file under System32 whose name contains mp4sdecd, for example a .dll together with
		// its language resource files in subfolders.
		component_Removed = "mp4sdecd";
		folder_Removed = "Windows\\System32";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		// If the image has no SysWOW64 folder, WHERE writes its error to stderr only. FOR /F
		// receives no lines, and the step does nothing.
		folder_Removed = "Windows\\SysWOW64";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		//-------Remove AAC Codec
		component_Removed = "mfAACEnc";
		// The mixed-case fragment still matches lowercase file names, because WHERE compares
		// case-insensitively.
		folder_Removed = "Windows\\System32";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "Windows\\SysWOW64";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		Remove_Process.Start();		
		Remove_Process.WaitForExit();
		
		// These three steps delete every key under HKLM\WR8_Software\Classes whose name contains
		// the given identifier string. folder_Removed is reassigned each time even though its
		// value stays the same.
		component_Removed = "2a11bae2-fe6e-4249-864b-9e9ed6e8dbc2";
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "5686a0d9-fe39-409f-9dff-3fdbc849f9f5";
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "93af0c51-2275-45d2-a35b-f2ba21caed00";
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
		Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		Remove_Process.Start();
		// This is the last step. Its process handle is released by the Close call below.
		Remove_Process.WaitForExit();
		// Close releases the handle of the last process only. The next removal method starts the
		// object again with new Arguments.
		Remove_Process.Close();
		}
	}
}
