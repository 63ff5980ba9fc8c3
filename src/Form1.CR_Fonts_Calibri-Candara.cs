/*
 * Deletes the Calibri, Cambria and Candara font families from a Windows image mounted under
 * WR8_MountFolder, and from the WR8_Software key under HKEY_LOCAL_MACHINE. Each method reuses the
 * shared Remove_Process object and the shared fields component_Removed and folder_Removed. For
 * each step it writes those fields, joins them into a cmd command line, starts it and waits before
 * building the next one. Every step first makes the Administrators group (well-known SID
 * S-1-5-32-544) the owner and grants it full control through the per-architecture SetACL
 * executable, and only then deletes. The order is component-store folders, manifests, SideBySide
 * winner keys, font files and then font registry values, and each method ends by closing the
 * process object.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Removes the Calibri family from the mounted image: component-store folders, manifests,
		/// SideBySide winner keys, font files, then the font registry values. Each Start launches a
		/// separate cmd instance on the same Process object and is waited for, so these steps run
		/// in sequence rather than overlap.
		/// </summary>
		void CR_Fonts_Calibri()
		{
			// component_Removed keeps this winsxs component string through the first three steps
			// and is only reassigned for the font-file step. The manifest and winner steps rely on
			// it still holding this value.
			component_Removed = "windows-font-truetype-calibri";
			folder_Removed = @"Windows\winsxs";
			// FOR /F with tokens=* takes each whole output line, with leading spaces stripped, as
			// %X. DIR /A:D /B /S lists the full path of every folder below winsxs. findstr /C:
			// keeps the paths that contain the component string as a literal, case-sensitive
			// substring. The pipe is escaped with ^ so that the inner command, not the outer cmd
			// line, receives it. Example: with WR8_Architecture "x64" the tool path becomes
			// APPS\x64\SetACL_x64.exe, resolved against the working directory.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The mount-relative path is joined as WR8_MountFolder + "\" + folder_Removed. With
			// WR8_MountFolder "C:\Mount", the search root is C:\Mount\Windows\winsxs\Manifests.
			folder_Removed = @"Windows\winsxs\Manifests";
			// WHERE /r searches the manifests folder recursively for any file name containing the
			// component string. Owner and ACE are set in two separate SetACL calls here, unlike
			// the folder step, which combines them. DEL /A with no attribute selects files
			// whatever their attributes.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Registry paths are used as they stand and are not prefixed with WR8_MountFolder, so
			// the WR8_Software key must already exist under HKEY_LOCAL_MACHINE when this runs. If
			// it is absent, REG QUERY writes its error to stderr, FOR /F reads no lines, and
			// nothing is deleted.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			// REG QUERY /S /K /F searches key names only, recursively and with wildcards, for the
			// component string, and each printed key path becomes %X. SetACL is given -ot reg here
			// instead of file. REG DELETE /F then removes the whole key, with its subkeys and
			// values, without prompting.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// WHERE matches names case-insensitively, so *calibri* catches every file under
			// Windows\Fonts whose name contains the string, for example calibri.ttf and
			// calibrib.ttf. Any other file with such a name would be caught as well.
			component_Removed = "calibri";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();

			// WaitForExit waits for the process most recently started on Remove_Process, here
			// the font-file deletion. The earlier instances were each waited for already.
			Remove_Process.WaitForExit();

			// Font registry values are deleted one per step, by exact name including the
			// (TrueType) suffix. If a name does not match, REG DELETE reports an error and that
			// step removes nothing, but the later steps still run because no exit code is checked.
			component_Removed = "Calibri (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			// There is no FOR loop here: SetACL targets the Fonts key itself, recursively, before
			// each value deletion. Ownership and full control are therefore re-applied to the
			// whole key on every value step. REG DELETE with /V removes only the named value and
			// leaves the key in place.
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Only component_Removed differs from the previous step. folder_Removed is reassigned
			// to the same Fonts key.
			component_Removed = "Calibri Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Calibri Bold Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Calibri Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Counting this step and the next, six values are removed for Calibri: regular, bold,
			// bold italic, italic, light and light italic.
			component_Removed = "Calibri Light (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Calibri Light Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();

			// No exit code is read after this or any earlier wait, so the method returns the same
			// way whether or not the deletions succeeded.
			Remove_Process.WaitForExit();
			// Close releases what the Process object holds for the last started instance, which
			// has already exited at this point.
			Remove_Process.Close();
		}

		/// <summary>
		/// Same sequence as for Calibri, with a wait after every step, the registry-winner step
		/// and the font-file step included.
		/// </summary>
		void CR_Fonts_Cambria()
		{
			// The Cambria component string drives the folder, manifest and winner steps exactly as
			// the Calibri string did.
			component_Removed = "windows-font-truetype-cambria";
			folder_Removed = @"Windows\winsxs";
			// Commands joined with & run whether or not the previous one succeeded, so RD is
			// attempted even if SetACL fails. Because findstr matches anywhere in the full path,
			// subfolders of a matched folder are listed too. By the time their turn comes, the
			// parent tree is already gone and RD on them removes nothing.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();

			// Waits for the SideBySide winner deletion. The font-file and registry-value
			// steps that follow start only after the earlier folder and manifest
			// instances have ended too.
			Remove_Process.WaitForExit();

			// The lower-case pattern works because WHERE ignores case. Reassigning
			// component_Removed here ends its use as the winsxs component string.
			component_Removed = "cambria";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The & in this value name sits inside double quotes on the cmd line. cmd therefore
			// passes it to REG as part of the name instead of treating it as a command separator.
			component_Removed = "Cambria & Cambria Math (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Cambria Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Cambria Bold Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Cambria has five value steps, one fewer than Calibri, because no Light faces are
			// listed. This is the last of them.
			component_Removed = "Cambria Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();

			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		/// <summary>
		/// Same sequence as for Cambria: folders, manifests and winner keys first, each waited
		/// for, then font files and the four registry values.
		/// </summary>
		void CR_Fonts_Candara()
		{
			// Candara follows the same order. With WR8_MountFolder "D:\Img", the first step lists
			// folders under D:\Img\Windows\winsxs whose paths contain
			// windows-font-truetype-candara.
			component_Removed = "windows-font-truetype-candara";
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs\Manifests";
			// DEL /F also removes read-only files and /Q suppresses confirmation, so this step
			// never waits for input.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();

			Remove_Process.WaitForExit();

			// Any step added after this point that needs the winsxs component string must set
			// component_Removed again.
			component_Removed = "candara";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Candara has four value steps: regular, bold, bold italic and italic.
			component_Removed = "Candara (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Candara Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Candara Bold Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "Candara Italic (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
			Remove_Process.Start();

			// Waiting before Close means the last value deletion has finished by the time the
			// method returns.
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}
	}
}
