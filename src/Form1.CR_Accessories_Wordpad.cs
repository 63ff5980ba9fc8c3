/*
 * Strips Wordpad out of the Windows image mounted at WR8_MountFolder by running one cmd command
 * line after another through the shared Remove_Process. Each step sets folder_Removed, and for
 * search steps component_Removed, then rebuilds StartInfo.Arguments from them, starts the process
 * and waits before the next step overwrites the same fields. Every command passes each target to
 * the SetACL_ tool under APPS\<WR8_Architecture> twice, once to take ownership and once to grant
 * full access, and only then deletes it with RD, DEL or REG DELETE. Registry paths are used as
 * written under HKLM\WR8_Software with no mount-folder prefix, so the image's software hive must
 * already be loaded there.
 */
namespace Win8Reducer
{
	partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Works in four groups: side-by-side directories, manifests and Winners keys matched on
		/// windows-wordpad; the program folders, converter folders and Start Menu shortcut; fixed
		/// class, App Paths and Applets keys in both registry views; and event channel and
		/// class-identifier searches, finishing with two single values. Exit codes are never read,
		/// so a step that matches nothing or fails does not stop the steps after it.
		/// </summary>
		private void CR_Accessories_Wordpad()
		{
			// Remove Wordpad CBS package's files

			component_Removed="windows-wordpad"; 			folder_Removed="Windows\\winsxs";
			// DIR /A:D /B /S prints the full path of every directory under winsxs, and findstr /C:
			// keeps the lines that hold windows-wordpad as a literal, case-sensitive substring
			// anywhere in the path. The caret before the pipe stops the outer cmd from splitting
			// the line there, so the pipe runs inside the FOR's own command. FOR /F collects the
			// whole listing before its body runs, so folders below a matched folder are listed
			// too. By the time their lines come up, RD has already removed them with their parent,
			// and those calls find nothing.
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Manifests holds files rather than directories, so this step switches to WHERE /r
			// with a *windows-wordpad* wildcard and DEL. component_Removed still holds the value
			// set for the first step.
			folder_Removed="Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Remove Wordpad CBS package's registries

			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// folder_Removed now holds a registry key path, not a folder. REG QUERY /S walks every
			// subkey of Winners and prints the full name of each key that matches. The closing
			// summary line REG QUERY prints also reaches the loop body, where SetACL and REG
			// DELETE find no such key. -rec cont_obj carries the owner and access change down into
			// every subkey, so REG DELETE /F can remove the whole subtree.
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Remove Wordpad feature's files

			component_Removed="Accessories"; 				folder_Removed="Program Files\\Windows NT";
			// A new component name starts the feature's folders. Every directory under Program
			// Files\Windows NT whose path contains Accessories is taken over and removed,
			// including the folder named Accessories and anything nested in it.
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// This is the same search in the 32-bit program folder. When the image has no Program
			// Files (x86), DIR writes only an error, nothing reaches standard output, and the loop
			// body never runs.
			folder_Removed="Program Files (x86)\\Windows NT";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// TextConv moves the match to converter folders under Microsoft Shared. As with
			// Accessories, any deeper directory whose path contains the name is caught too.
			component_Removed="TextConv"; 					folder_Removed="Program Files\\Common Files\\Microsoft Shared";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="Program Files (x86)\\Common Files\\Microsoft Shared";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The Start Menu shortcut is a single file, so WHERE /r and DEL are used. WHERE also
			// finds any file matching *Wordpad.lnk* in subfolders of Accessories.
			component_Removed="Wordpad.lnk";					folder_Removed="ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Remove Wordpad feature's registries

			folder_Removed="HKLM\\WR8_Software\\Classes\\.rtf";
			// From here most steps name one fixed key instead of searching. folder_Removed goes
			// straight to SetACL and REG DELETE with no FOR loop. If the key is absent, both tools
			// fail quietly and the step just ends.
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The ProgID key is deleted whole. SetACL's recursive pass first opens every subkey
			// under it to the delete.
			folder_Removed="HKLM\\WR8_Software\\Classes\\Wordpad.Document.1";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Classes\\Applications\\wordpad.exe";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Classes\* is the literal key named * and is not a wildcard, because REG DELETE takes
			// its key path as written. Only the WordPad.exe entry under its OpenWithList goes, and
			// other Open With entries stay.
			folder_Removed="HKLM\\WR8_Software\\Classes\\*\\OpenWithList\\WordPad.exe";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Classes\\.docx\\OpenWithList\\WordPad.exe";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Classes\\.odt\\OpenWithList\\WordPad.exe";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Classes\\.rtf\\OpenWithList\\WordPad.exe";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Classes\\SystemFileAssociations\\text\\OpenWithList\\WordPad.exe";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Registry key names ignore case, so WORDPAD.EXE matches the key however the image
			// spells it.
			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WORDPAD.EXE";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// CurrentVersion\Wordpad and Applets\Wordpad are removed whole in the native view. The
			// two Wow6432Node steps below repeat the same pair for the 32-bit view.
			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Wordpad";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Wordpad";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Windows 8 x64 have a separate x86 (WOW64) Registry.

			folder_Removed="HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Wordpad";
			// On an image without Wow6432Node, both of these steps find no key and change nothing.
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed="HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Applets\\Wordpad";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// component_Removed changes to a mixed-case spelling. REG QUERY /F matches without
			// regard to case unless /C is added, so event channel keys containing Windows-Wordpad
			// are found in any casing.
			component_Removed="Windows-Wordpad";	folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channel";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Each of the next six steps searches all of Classes for keys whose names contain one
			// class identifier, and deletes every hit with its subtree. One identifier can
			// therefore clear more than one key. Each step scans the whole Classes tree again from
			// the top.
			component_Removed="73FDDC80-AEA9-101A-98A7-00AA00374959";	folder_Removed="HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed="fd6c8b29-e936-4a61-8da6-b0c12ad3ba00";	folder_Removed="HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed="698A4FFC-63A3-4E70-8F00-376AD29363FB";	folder_Removed="HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed="3037B4CD-A40B-401B-B676-2017EE8FAFF4";	folder_Removed="HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed="AA10385A-F5AA-4EFF-B3DF-71B701E25E18";	folder_Removed="HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed="6047F837-D527-467E-9DC1-6D51F92D9E45";	folder_Removed="HKLM\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The last two steps delete one value and leave the key: /V names the value. SetACL
			// still takes over the whole InboxApp key and its subkeys, because access rights
			// belong to keys and a value has none of its own. The value name is passed unquoted,
			// so it must contain no spaces.
			component_Removed="56230F2FD0CC3EB4_Wordpad_lnk_amd64.lnk";	folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F /V "+component_Removed+"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Wordpad is the value name under RegisteredApplications. The values of other
			// applications in that key stay.
			component_Removed="Wordpad";						folder_Removed="HKLM\\WR8_Software\\RegisteredApplications";
			Remove_Process.StartInfo.Arguments="/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F /V "+component_Removed+"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Close comes after the final WaitForExit, so no running step loses its Process
			// object. Every earlier cmd run had already ended under its own wait.
			Remove_Process.Close();
		}
	}
}
