/*
 * Strips fonts and a language from a Windows image mounted at WR8_MountFolder, and from registry
 * keys under HKLM whose names start with WR8_, by building cmd.exe command lines and running them
 * one after another through the shared Remove_Process. Each step writes the shared fields
 * component_Removed and folder_Removed, concatenates them into Remove_Process.StartInfo.Arguments,
 * then calls Start and WaitForExit, so steps never overlap and each later step sees the earlier
 * deletions done. Every deletion is preceded by SetACL calls that give the built-in Administrators
 * SID ownership and full control. The language method also reads a combo box and boot_Wim to
 * decide how much to remove, and each method ends by closing Remove_Process.
 */
using Microsoft.Win32;
using System.IO;

namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs five cmd steps in a fixed order for the Webdings font: winsxs component folders,
        /// their manifest files, SideBySide Winners keys, font files under Windows\Fonts, and
        /// finally the font's value in the Fonts registry key.
        /// </summary>
        private void CR_Fonts_Webdings()
        {
            // findstr matches component_Removed as a literal substring, and WHERE and REG QUERY
            // get it wrapped in * wildcards, so it must be a fragment common to every target name
            // rather than a full name.
            component_Removed = "windows-font-truetype-webdings";
            // Relative to WR8_MountFolder; the concatenation inserts the backslash, so this path
            // must not start with one. For a mount folder C:\Mount the search root becomes
            // C:\Mount\Windows\winsxs.
            folder_Removed = "Windows\\winsxs";
            // DIR /A:D /B /S prints the full path of every directory under the root, one per line,
            // and findstr /C: keeps the lines that contain the component text. The pipe is escaped
            // as ^| so the outer cmd passes it into the FOR's inner command instead of splitting
            // the whole line at it. tokens=* with an empty delims hands each whole line, spaces
            // included, to %X. The & separators run each command whether or not the previous one
            // succeeded.
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", 
			WR8_MountFolder, 
			"\\", 
			folder_Removed, 
			"\" ^| findstr /C:\"", 
			component_Removed, 
			"\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
		});
			// This step is waited for, so the manifest step below starts only after it has
			// finished deleting. Remove_Process is reused: assigning Arguments and calling Start
			// again launches a new cmd.
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// Narrows the search to the Manifests subfolder; component_Removed is left unchanged,
			// so the same fragment now selects manifest files.
			folder_Removed = "Windows\\winsxs\\Manifests";
			// Ownership and the ACE are set in two separate calls here, unlike the combined call
			// used for folders. /A with no attribute lets DEL take files whatever their attributes.
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
			WR8_MountFolder, 
			"\\", 
			folder_Removed, 
			"\" \"*", 
			component_Removed, 
			"*\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// This is a registry path, not a folder: it is used without WR8_MountFolder, so the
			// key must already be reachable under HKLM as WR8_Software when this runs.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// REG QUERY /S /K /F searches key names only, recursively, for the wildcard pattern
			// and prints each matching key's full path, which becomes %X. /F on REG DELETE
			// suppresses the confirmation prompt, so the cmd does not sit waiting for input while
			// WaitForExit blocks.
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", 
			folder_Removed, 
			"\" /S /K /F \"*", 
			component_Removed, 
			"*\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
		});
			this.Remove_Process.Start();
			// This wait covers the last process started. It ensures the registry deletion has
			// finished before the font file step reuses Remove_Process.
			this.Remove_Process.WaitForExit();
			// The winsxs fragment is replaced by a shorter one; with the * wildcards added below,
			// any file under Windows\Fonts whose name contains webdings is deleted.
			component_Removed = "webdings";
			folder_Removed = "Windows\\Fonts";
			// Same file pipeline as the manifest step; only the root folder and the pattern
			// differ.
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
			WR8_MountFolder, 
			"\\", 
			folder_Removed, 
			"\" \"*", 
			component_Removed, 
			"*\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// Here component_Removed is a value name, not a search pattern: it is passed to REG
			// DELETE /V as written, so it must match the whole value name, parenthesised suffix
			// included.
			component_Removed = "Webdings (TrueType)";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
			// No search runs for this key: SetACL is applied to the fixed key, then REG DELETE
			// with /V removes only that one value and leaves the key and its other values in
			// place. S-1-5-32-544 is the well-known SID of the built-in Administrators group. The
			// tool path is relative to the working directory: with WR8_Architecture set to x64 it
			// is APPS\x64\SetACL_x64.exe.
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
			folder_Removed, 
			"\" /F /V \"", 
			component_Removed, 
			"\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// Releases the resources of the last cmd process; every step above waited for its
			// process, so nothing started here is still running.
			this.Remove_Process.Close();
		}

        /// <summary>
        /// Follows the same sequence as the Webdings method, for Wingdings, with a sixth step that
        /// also removes the font's value from the FontMapper key.
        /// </summary>
        private void CR_Fonts_Wingdings()
        {
            // The dots are ordinary characters here: findstr /C: matches the string literally, and
            // WHERE and REG QUERY treat only * and ? as wildcards, so target names must contain
            // this exact text.
            component_Removed = "windows-f..-truetype-wingdings";
            folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", 
			WR8_MountFolder, 
			"\\", 
			folder_Removed, 
			"\" ^| findstr /C:\"", 
			component_Removed, 
			"\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// component_Removed still holds the winsxs fragment set above, which now selects
			// manifest files.
			folder_Removed = "Windows\\winsxs\\Manifests";
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
			WR8_MountFolder, 
			"\\", 
			folder_Removed, 
			"\" \"*", 
			component_Removed, 
			"*\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// Uses the same fragment as the file steps, so a key is removed only if its own name
			// contains it.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", 
			folder_Removed, 
			"\" /S /K /F \"*", 
			component_Removed, 
			"*\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// The shorter fragment wingding, wrapped in *, matches any file under Windows\Fonts
			// whose name contains it.
			component_Removed = "wingding";
			folder_Removed = "Windows\\Fonts";
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
			WR8_MountFolder, 
			"\\", 
			folder_Removed, 
			"\" \"*", 
			component_Removed, 
			"*\"') DO APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// Exact value name for REG DELETE /V in the Fonts key.
			component_Removed = "Wingdings (TrueType)";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
			folder_Removed, 
			"\" /F /V \"", 
			component_Removed, 
			"\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// FontMapper is a separate key, so it needs its own step. Registry value names are
			// compared without regard to case, so this upper-case spelling also finds a value
			// stored in another case.
			component_Removed = "WINGDINGS";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
			this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
			folder_Removed, 
			"\" /F /V \"", 
			component_Removed, 
			"\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			this.Remove_Process.Close();
		}
        /// <summary>
        /// Removes one Albanian entry unconditionally. Only when
        /// Unattended_Boot_ComboBox_Language_2 does not show Albanian (Albania) does it go on to
        /// remove winsxs components, PackageDetect and Winners keys, KBDAL.DLL files, keyboard
        /// layout keys and locale values in both control sets. If boot_Wim is "1", it also removes
        /// the matching items under TEMP_Boot.
        /// </summary>
        private void CR_Languages_Albanian()
        {
            // This value name is deleted from the Rfc1766 key with REG DELETE /V, and this step
            // runs whether or not the language is kept below.
            component_Removed = "041C";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
		{
			"/C APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
			WR8_Architecture, 
			"\\SetACL_", 
			WR8_Architecture, 
			".exe -on \"", 
			folder_Removed, 
			"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
			folder_Removed, 
			"\" /F /V \"", 
			component_Removed, 
			"\""
		});
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();
			// This is an exact, case-sensitive comparison on the displayed text. Any other text,
			// including an empty box, lets the removal continue. When the box shows Albanian
			// (Albania), only the Rfc1766 value is removed.
			if (Unattended_Boot_ComboBox_Language_2.Text != "Albanian (Albania)")
			{
				// The trailing underscore narrows the match: a path containing 041c_ passes, while
				// text that only contains 041c, such as 0000041c, does not. findstr without /I is
				// case-sensitive, so the folder step below only keeps paths with this lower-case
				// spelling.
				component_Removed = "041c_";
				folder_Removed = "Windows\\winsxs";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", 
				WR8_MountFolder, 
				"\\", 
				folder_Removed, 
				"\" ^| findstr /C:\"", 
				component_Removed, 
				"\"') DO APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// component_Removed keeps 041c_, which is now used as *041c_* for WHERE.
				folder_Removed = "Windows\\winsxs\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
				WR8_MountFolder, 
				"\\", 
				folder_Removed, 
				"\" \"*", 
				component_Removed, 
				"*\"') DO APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Keys under PackageDetect whose names contain 041c_ are deleted; REG DELETE on a
				// key also removes all of its subkeys.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", 
				folder_Removed, 
				"\" /S /K /F \"*", 
				component_Removed, 
				"*\"') DO APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", 
				folder_Removed, 
				"\" /S /K /F \"*", 
				component_Removed, 
				"*\"') DO APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// This is a file name, not a fragment: the WHERE pattern built below has no *
				// around it, so only files named exactly KBDAL.DLL match anywhere under System32.
				component_Removed = "KBDAL.DLL";
				folder_Removed = "Windows\\System32";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
				WR8_MountFolder, 
				"\\", 
				folder_Removed, 
				"\" \"", 
				component_Removed, 
				"\"') DO APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Repeats the search under SysWOW64 with component_Removed still KBDAL.DLL. WHERE
				// reports a missing folder or no match on stderr, which FOR /F does not read, so
				// the body runs only for files that are found.
				folder_Removed = "Windows\\SysWOW64";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
				WR8_MountFolder, 
				"\\", 
				folder_Removed, 
				"\" \"", 
				component_Removed, 
				"\"') DO APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// REG DELETE without /V removes the whole key with its subkeys. The key path
				// itself is the target, so component_Removed is not used in this command.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000041c";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
				folder_Removed, 
				"\" /F"
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// ControlSet001 and ControlSet002 are separate keys, so each needs its own
				// deletion.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000041c";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
				folder_Removed, 
				"\" /F"
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// The eight-digit id is now used as a value name with /V for the DosKeybCodes
				// keys, and it is reused unchanged for the Nls\Locale values further down.
				component_Removed = "0000041c";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
				folder_Removed, 
				"\" /F /V \"", 
				component_Removed, 
				"\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
				folder_Removed, 
				"\" /F /V \"", 
				component_Removed, 
				"\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// component_Removed still holds 0000041c here, so the value with that name is
				// removed from the Locale key.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
				folder_Removed, 
				"\" /F /V \"", 
				component_Removed, 
				"\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
			{
				"/C APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
				WR8_Architecture, 
				"\\SetACL_", 
				WR8_Architecture, 
				".exe -on \"", 
				folder_Removed, 
				"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", 
				folder_Removed, 
				"\" /F /V \"", 
				component_Removed, 
				"\""
			});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// This is a string comparison: only the exact text 1 in boot_Wim runs the boot
				// image steps, and null or any other value skips them.
				if (boot_Wim == "1")
				{
					// Resets component_Removed from the layout id back to the folder fragment;
					// without this the searches below would look for 0000041c.
					component_Removed = "041c_";
					// The root is TEMP_Boot under the process's current directory rather than
					// WR8_MountFolder, and neither this command nor the next one reads
					// folder_Removed. Directory.GetCurrentDirectory is read when the string is
					// built, so changing the current directory between steps would change the
					// search root.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", 
					Directory.GetCurrentDirectory(), 
					"\\TEMP_Boot\" ^| findstr /C:\"", 
					component_Removed, 
					"\"') DO APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
					Directory.GetCurrentDirectory(), 
					"\\TEMP_Boot\" \"*", 
					component_Removed, 
					"*\"') DO APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
				});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Points at the WR8_Boot_Software path, so boot image keys are searched
					// separately from the WR8_Software keys above.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", 
					folder_Removed, 
					"\" /S /K /F \"*", 
					component_Removed, 
					"*\"') DO APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Unlike the System32 and SysWOW64 steps, the pattern below wraps the name in
					// *, so any file under TEMP_Boot whose name contains KBDAL.DLL is deleted.
					component_Removed = "KBDAL.DLL";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", 
					Directory.GetCurrentDirectory(), 
					"\\TEMP_Boot\" \"*", 
					component_Removed, 
					"*\"') DO APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", 
					WR8_Architecture, 
					"\\SetACL_", 
					WR8_Architecture, 
					".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
				});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
				}
			}
			// Reached on both branches of the language check, so the process is closed whether
			// only the first step ran or all of them did.
			this.Remove_Process.Close();
		}
    }
}
