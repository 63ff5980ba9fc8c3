/*
 * Strips four fonts out of a Windows image mounted at WR8_MountFolder, one method per font, each
 * run as a fixed series of command passes through the shared Remove_Process. Every pass writes a
 * command line in cmd syntax into StartInfo.Arguments, starts it and waits for it to end, so
 * passes never overlap. Each pass first gives each match a new owner and a full-access entry with
 * SetACL, then deletes it: component folders and manifests under winsxs, keys under a SideBySide
 * Winners path, font files under Windows\Fonts, and the font's named values in a Fonts registry
 * key. The fields component_Removed and folder_Removed are scratch state rewritten between passes,
 * and some passes rely on the value an earlier pass left behind. Exit codes are never read, so a
 * pass that finds or deletes nothing does not stop the passes after it.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Removal for New Tai Lue; the other three methods run the same order of passes with their
		/// own match strings, differing only in how many registry values they delete.
		/// </summary>
		void CR_Fonts_MicrosoftNewTaiLue()
		{
			// The string is matched as part of a name, not as the whole name; the two dots are
			// plain characters in every pass, both for findstr /C: and inside the * wildcards of
			// WHERE and REG QUERY.
			component_Removed = @"windows-f..ruetype-new_tai_lue";
			// Joined to the mount folder below, so with WR8_MountFolder set to D:\Mount the scan
			// covers D:\Mount\Windows\winsxs and every folder beneath it.
			folder_Removed = @"Windows\winsxs";
			// DIR /A:D /B /S prints the full path of every folder below winsxs, one per line, and
			// findstr keeps lines containing the string; the ^ escapes the pipe so it runs inside
			// the FOR's command. tokens=* with an empty delims puts the whole line into %X, so a
			// path with spaces stays one item, and %X takes one percent sign because cmd /C runs
			// it, not a batch file. Owner and entry are set in a single SetACL call, recursive
			// over contents, before RD /S /Q removes the tree.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			// Each pass is waited for before the next Arguments
			// string is set and started. Each Start builds its own command from the Arguments
			// value current at that moment.
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// component_Removed is not reassigned, so this pass searches the manifests for the
			// same winsxs string; moving the reassignment further down up to here would change
			// what is matched.
			folder_Removed = @"Windows\winsxs\Manifests";
			// WHERE /r lists the full path of every file below Manifests whose name fits *string*;
			// each gets its owner and its entry in two separate SetACL calls, then DEL /F removes
			// it even when read-only.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// This is a registry path, used as is without WR8_MountFolder; only keys beneath it
			// are searched.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			// REG QUERY /S /K /F searches key names only, recursively, for the wildcard pattern;
			// each output line becomes %X, SetACL works on it with -ot reg, and REG DELETE /F
			// removes that key and its subkeys without asking.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			// This wait makes sure the registry pass has finished before
			// component_Removed is changed to the short font file stem.
			Remove_Process.WaitForExit();

			// The Fonts pass switches to a short file-name stem; *ntailu* matches every file under
			// Windows\Fonts whose name contains it, whatever its extension.
			component_Removed = @"ntailu";
			folder_Removed = @"Windows\Fonts";
			// DEL /A with no attribute takes files whatever their attributes, so a matched font
			// file is deleted even without the archive attribute.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// From here component_Removed holds a registry value name that REG DELETE /V must
			// match exactly, including the spaces and the "(TrueType)" suffix.
			component_Removed = @"Microsoft New Tai Lue (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			// No FOR loop here: the whole Fonts key gets its owner and entry recursively, then REG
			// DELETE /V removes only the one named value; if the value is missing REG DELETE fails
			// and the next pass still runs.
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The bold face is a separate value in the same key, so this pass repeats both SetACL
			// steps on the key before deleting that value.
			component_Removed = @"Microsoft New Tai Lue Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			// This last pass is waited for too, so no pass started in this method is still running
			// when Close is called.
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		/// <summary>
		/// Same six passes as the New Tai Lue removal, with the PhagsPa strings.
		/// </summary>
		void CR_Fonts_MicrosoftPhagsPa()
		{
			// Unlike the New Tai Lue string this one has no dots, so a folder name must contain
			// this exact run of text to match.
			component_Removed = @"windows-font-truetype-phagspa";
			folder_Removed = @"Windows\winsxs";
			// FOR /F collects the whole DIR output before the loop starts, so when a matched
			// folder lies inside one already removed, its path no longer exists and that iteration
			// has nothing left to delete.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs\Manifests";
			// Still the winsxs string set above, so manifests for the same component are matched.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Any file under Windows\Fonts whose name contains "phagspa" is removed, not only the
			// two faces whose values are deleted below.
			component_Removed = @"phagspa";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"Microsoft PhagsPa (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			// Regular face value; the bold value follows in its own pass.
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"Microsoft PhagsPa Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		/// <summary>
		/// Five passes instead of six: only one value is removed from the Fonts key.
		/// </summary>
		void CR_Fonts_MicrosoftSansSerif()
		{
			// Dots here are literal characters too, so the text, dots included, has to appear in
			// the folder name.
			component_Removed = @"windows-f..-microsoftsansserif";
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			// The pattern is wrapped in *, so "*windows-f..-microsoftsansserif*" matches any key
			// name that contains the string anywhere.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// *micross* matches every file under Windows\Fonts whose name contains the stem.
			component_Removed = @"micross";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"Microsoft Sans Serif (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			// With no bold value to delete, the method closes the process right after this single
			// value pass.
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		/// <summary>
		/// Same six passes and order as the other font methods, with Tai Le strings.
		/// </summary>
		void CR_Fonts_MicrosoftTaiLe()
		{
			// findstr without /I compares case-sensitively, so this string must match the case of
			// the folder name as DIR lists it.
			component_Removed = @"windows-font-truetype-tai_le";
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// *taile* removes every file under Windows\Fonts whose name contains the stem,
			// whatever its extension.
			component_Removed = @"taile";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"Microsoft Tai Le (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Bold face value, deleted in its own pass after the regular one.
			component_Removed = @"Microsoft Tai Le Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		/// <summary>
		/// Same six passes, with the Uighur strings.
		/// </summary>
		void CR_Fonts_MicrosoftUighur()
		{
			// Again matched as literal text containing two dots, first by findstr on folder paths,
			// then inside the WHERE and REG QUERY wildcards.
			component_Removed = @"windows-f..ype-microsoftuighur";
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// *msuighu* matches any file under Windows\Fonts whose name contains the stem, so one
			// pass covers every such file.
			component_Removed = @"msuighu";
			folder_Removed = @"Windows\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// component_Removed now holds a value name, no longer a match pattern, so REG DELETE
			// /V needs the exact name.
			component_Removed = @"Microsoft Uighur (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Last pass: the bold value in the same Fonts key, after which the process is closed.
			component_Removed = @"Microsoft Uighur Bold (TrueType)";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
			Remove_Process.StartInfo.Arguments = @"/C APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\"+WR8_Architecture+@"\SetACL_"+WR8_Architecture+@".exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+@""" /F /V """+component_Removed+@"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}
	}
}
