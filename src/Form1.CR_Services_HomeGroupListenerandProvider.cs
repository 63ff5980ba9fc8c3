/*
 * Removes the HomeGroup feature from an offline Windows image by running a long chain of command
 * lines, one at a time, through the shared Remove_Process. Each step puts a search text in
 * component_Removed and a start folder or registry key in folder_Removed. It then builds
 * StartInfo.Arguments from those two fields plus WR8_MountFolder and WR8_Architecture, and calls
 * Start and WaitForExit before the next step may overwrite them. Every command gives the
 * Administrators group ownership and full control through SetACL before deleting what it found:
 * winsxs folders and manifests, program files, keys in the hives loaded as WR8_Software and
 * WR8_System, and firewall rule values.
 */
using System.ComponentModel;
using System.IO.Compression;
using System.Media;
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing; it reads WR8_MountFolder and WR8_Architecture
		/// and changes component_Removed, folder_Removed and Remove_Process. Before the call, the
		/// image must be mounted at WR8_MountFolder and its hives loaded under HKEY_LOCAL_MACHINE
		/// as WR8_Software and WR8_System.
		/// APPS\&lt;architecture&gt;\SetACL_&lt;architecture&gt;.exe is a relative path, so it must
		/// exist below the working directory of the started command. Only Arguments is set here, so
		/// StartInfo must already name the program that takes them. No exit code is read, so a
		/// failed pass never stops the later ones.
		/// </summary>
		private void CR_Services_HomeGroupListenerandProvider()
		{
			// component_Removed and folder_Removed are read only while the next Arguments string
			// is built. The concatenation copies their text, so reassigning them after Start has
			// no effect on a command already launched.
			component_Removed = "windows-shell-homegroup";
			// A path relative to the image root; the command joins it as WR8_MountFolder, a
			// backslash, then this value. With WR8_MountFolder set to C:\Mount, the search starts
			// at C:\Mount\Windows\winsxs. The file passes always store this relative form. The
			// registry passes below store a full key path beginning with HKEY_LOCAL_MACHINE or
			// HKLM in the same field, and the command shape used with it decides which reading
			// applies.
			folder_Removed = "Windows\\winsxs";
			// FOR /F runs the command in single quotes and hands each line it prints to %X.
			// Because tokens=* is used with a space as the delimiter, leading spaces are dropped
			// but the rest of the line is kept, so paths containing spaces arrive whole. The caret
			// before the pipe stops the outer command line from splitting there, so the pipe
			// belongs to the inner command. DIR /A:D /B /S prints every folder below the start as
			// a full path, and findstr /C keeps the lines containing component_Removed. The single
			// % in %X is the command-line form; a batch file would need %%X.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			// Start returns as soon as cmd is launched, so WaitForExit follows it. The manifest
			// pass below begins only after this folder loop has ended.
			Remove_Process.Start();
			// WaitForExit with no timeout blocks the calling thread for as long as the command
			// runs, so a pass that never ends holds the whole method here. If this method runs on
			// the form's UI thread, the window cannot repaint or respond to input until the last
			// pass of the method has finished.
			Remove_Process.WaitForExit();
			// Only the start folder changes for the next pass. component_Removed still holds
			// windows-shell-homegroup, so the manifest search uses the same text as the folder
			// search just finished. The value must be written here because the previous command
			// took Windows\winsxs from this field, and the next Arguments line reads whatever it
			// holds at that moment.
			folder_Removed = "Windows\\winsxs\\Manifests";
			// winsxs\Manifests holds files, not folders. This pass therefore uses WHERE and DEL
			// instead of DIR /A:D and RD. WHERE /r searches the folder and all its subfolders for
			// file names matching the wildcard, ignoring case, and prints full paths. DEL /A
			// takes the matching files whatever their attributes, so a file without the archive
			// attribute is deleted too. When nothing matches, the loop body never runs.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			// With WR8_MountFolder set to C:\Mount, the inner command just built reads WHERE /r
			// "C:\Mount\Windows\winsxs\Manifests" "*windows-shell-homegroup*". The asterisks come
			// from the fixed pieces on either side of component_Removed, so the field itself holds
			// only the bare text. Unlike findstr in the folder passes, which tests the whole path
			// line, WHERE tests each file name against the pattern, so the names of the folders
			// above a file play no part in the match.
			Remove_Process.Start();
			// FOR /F reads only the inner command's standard output. Any message that WHERE, DIR
			// or REG writes to the error stream, such as a report that nothing was found or that a
			// start path does not exist, is shown on the console but never handed to %X as a path.
			Remove_Process.WaitForExit();
			// Component Based Servicing is searched for this component only; the components after
			// it search SideBySide\Winners alone.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
			// Registry pass. The start key lies in the hive loaded as WR8_Software, not under
			// WR8_MountFolder, so that hive must stay loaded until this method returns. REG QUERY
			// /S /K /F "*name*" lists every key below the start key whose own name contains the
			// text, ignoring case. It prints them as full paths beginning with HKEY_LOCAL_MACHINE.
			// SetACL then works on each key with -ot reg, and REG DELETE /F removes the key with
			// all its subkeys without asking. If a listed key sits under one already deleted in
			// the same loop, its SetACL and REG DELETE simply fail and the loop continues. This
			// form has 13 pieces because it has no WR8_MountFolder and no extra path separator.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			// REG QUERY prints each match as a full key path, and for this start key every such
			// path contains Component Based Servicing with its two spaces. tokens=* passes the
			// whole line to %X, and the quotes around %X keep it as one argument for SetACL and
			// REG DELETE; splitting at either stage would give the tools a cut-off path. FOR /F
			// runs the quoted inner command in a child command interpreter and takes its whole
			// output first, so REG QUERY has finished listing before any key is deleted.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Same search and delete as the servicing pass, started under SideBySide\Winners.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// Only the start key differs from the servicing pass; the 13 pieces and their order
			// are the same. Any blank line in REG QUERY's output is skipped by FOR /F, so only
			// lines with text reach the SetACL and REG DELETE steps of the loop body.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			// Each Start launches a new process and returns at once, so every Start is followed by
			// a WaitForExit and the commands run one after another. Start also rebinds Remove_Process
			// to the process it just launched. This WaitForExit waits for the process started last;
			// the earlier ones from the same batch have already ended when the next batch begins.
			Remove_Process.WaitForExit();
			// The next component goes through the same three passes: winsxs folders, manifest
			// files, then Winners keys.
			component_Removed = "windows-homegroup-controlpanel";
			// Reset to the winsxs folder because the last command left the Winners key path in
			// this field. Without this line, the next DIR would start at WR8_MountFolder followed
			// by that registry path. It would find no such folder, and the loop would remove
			// nothing for this component.
			folder_Removed = "Windows\\winsxs";
			// Each path that reaches the loop body goes through three chained steps. SetACL first
			// makes the Administrators group, named by its SID S-1-5-32-544, the owner of the
			// folder and everything below it (-rec cont_obj). An owner may always change
			// permissions, so the second SetACL call can then give that group full control over
			// the same tree. With both done, RD /S /Q removes the folder and its contents without
			// prompting. The & separator runs each step even when the one before it failed.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			// Start returns a bool telling whether a new process was started, and that value is
			// not checked. If the program named in StartInfo cannot be launched, Start throws
			// instead. The method then stops at that pass, and every deletion made by earlier
			// passes stays in the image.
			Remove_Process.Start();
			// Nothing in this method reads the started process's output, so StartInfo must not
			// redirect standard output or error. A redirected stream that is never read can fill
			// up when a command prints a lot, and this wait would then never return.
			Remove_Process.WaitForExit();
			// Manifest pass for windows-homegroup-controlpanel. Its WHERE pattern becomes
			// *windows-homegroup-controlpanel*, so a manifest file is taken whenever that text
			// appears anywhere in its name, whatever comes before or after it.
			folder_Removed = "Windows\\winsxs\\Manifests";
			// DEL /F also removes files marked read-only, and /Q suppresses any confirmation
			// prompt, so the unattended command never stops to ask. Ownership and full control
			// come first because the file's existing permissions may not allow the deletion. A
			// file DEL still cannot remove only produces an error message, and the loop moves on
			// to the next line.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// REG QUERY /K compares the pattern with key names only, so a key whose values mention
			// the text but whose name does not is left in place. For this component the inner
			// command becomes REG QUERY
			// "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
			// /S /K /F "*windows-homegroup-controlpanel*".
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// For keys SetACL is given -ot reg, and -rec cont_obj carries the new owner and the
			// full-control entry down to every subkey. REG DELETE /F removes the listed key with
			// its whole subtree, so a subkey left with permissions that deny the Administrators
			// group could make that deletion fail.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			// Every pass calls Start on the same Process object and changes only
			// StartInfo.Arguments between calls. Any other StartInfo setting, such as the program
			// name or window options, is therefore the same for every command in this method.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The dots in names like this one are literal in findstr /C and in the WHERE and REG
			// wildcards. Only names containing this exact text are found.
			component_Removed = "windows-h..trolpanel.resources";
			// Each component block sets both fields before its first Arguments line, so no block
			// depends on what the block before it left behind. Moving a block or dropping one
			// therefore does not change what the other blocks search.
			folder_Removed = "Windows\\winsxs";
			// new string[15] must be followed by exactly 15 initializers; C# rejects an array
			// initializer whose element count differs from the stated size. The folder form has 10
			// pieces on its first row, 4 on the second and 1 on the third. Adding or removing a
			// piece in any of these commands means changing the number as well.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			// The loop body ends in two identical RD /S /Q commands on the same path. When the
			// first has removed the folder, the second finds nothing and only prints an error.
			// When the first left something behind, the second tries that path once more.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// As in every manifest pass, WHERE /r also enters each subfolder of Manifests. A file
			// whose name holds this text is therefore found at any depth below that folder, not
			// only directly inside it.
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// Both asterisks come from the fixed pieces around component_Removed, so the REG QUERY
			// pattern here is *windows-h..trolpanel.resources*. A key below Winners containing
			// that text anywhere in its name is listed and removed together with its subtree.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			// Batch boundary: as at the first wait, the process started last is awaited here.
			Remove_Process.WaitForExit();
			// A new component, handled with the same folder, manifest and Winners passes.
			component_Removed = "windows-homegroup-provsvc";
			// Switched back from the Winners key to the winsxs folder before this component's
			// folder pass; component_Removed was already set on the line above.
			folder_Removed = "Windows\\winsxs";
			// The mount path is part of every line findstr compares, so WR8_MountFolder must not
			// itself contain the component text. If it did, every folder below winsxs would match
			// and be removed. With C:\Mount as the mount folder, only the part of each line after
			// C:\Mount can decide whether it matches.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			// The folder passes list directories only (/A:D), so loose files in winsxs whose names
			// hold the text are not touched here. The manifest pass that follows deals with files,
			// but only with those below the Manifests folder.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			// DEL acts on the exact path WHERE printed, one file per turn of the loop, and leaves
			// every other file in the folder alone. With C:\Mount as the mount folder, WHERE here
			// searches C:\Mount\Windows\winsxs\Manifests for *windows-homegroup-provsvc*.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The Winners search for windows-homegroup-provsvc. /S walks every level under
			// Winners, so a matching key is found whether it sits directly under Winners or
			// deeper. Without /S, only the direct subkeys of Winners would be compared.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// windows-h..p-provsvc.resources does not contain windows-homegroup-provsvc, so none
			// of the three passes for the previous component could have matched its folders,
			// manifests or keys. It therefore gets a block of its own.
			component_Removed = "windows-h..p-provsvc.resources";
			folder_Removed = "Windows\\winsxs";
			// Of the 15 pieces, only four fields vary: WR8_MountFolder, folder_Removed,
			// component_Removed and WR8_Architecture. WR8_Architecture appears four times, once in
			// each SetACL directory and once in each SetACL file name. With x64, both calls run
			// APPS\x64\SetACL_x64.exe.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			// SetACL is given -ot file for manifest files just as for winsxs folders. On a single
			// file, -rec cont_obj has no children to reach, so only that file's own owner and
			// permissions change before DEL runs.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The text ends in -license and has ..oup where the name above has ..p, so it matches
			// neither windows-homegroup-provsvc nor windows-h..p-provsvc.resources. None of the
			// earlier provsvc passes could have listed what this block finds.
			component_Removed = "windows-h..oup-provsvc-license";
			folder_Removed = "Windows\\winsxs";
			// Because FOR /F has the whole DIR listing before the first RD runs, removing a folder
			// does not shorten the list. Paths listed below a folder already removed in this loop
			// still come up, and their SetACL and RD calls end with errors before the loop
			// continues.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			// WHERE /r prints one full path per line, including the mount path. If that path
			// contains spaces, tokens=* has already kept the line whole, and the quotes around %X
			// in both SetACL calls and in DEL keep it as one argument.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			// SetACL is given the group as n:S-1-5-32-544, a SID string, rather than a group name.
			// The same command therefore works whatever language the group's display name is
			// written in within the running system.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// findstr without /I matches case exactly, so this lower-case text finds folder paths
			// written in lower-case letters only. The later Windows-HomeGroupDiagnostic pass uses
			// different capitals and searches the whole Windows folder, so it is a separate
			// search, not a repeat of this one.
			component_Removed = "windows-homegroupdiagnostic";
			folder_Removed = "Windows\\winsxs";
			// Each folder pass lists the whole winsxs tree again and pipes it through findstr.
			// With thirteen winsxs components, that tree is listed thirteen times, so the time a
			// folder pass takes grows with the size of winsxs, not with the number of matches.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			// If RD cannot remove a folder, the owner and full-control entry that SetACL gave it
			// stay in place. Nothing in this method puts the earlier owner or permissions back on
			// what it fails to delete.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			// -silent keeps SetACL's own messages out of the output. What remains on the console
			// comes from the inner search and from RD, DEL or REG.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Each block matches its text three ways: findstr looks for it inside whole folder
			// paths, WHERE inside file names between the asterisks, and REG QUERY inside key names
			// between the asterisks. Only findstr tells upper from lower case, so the folder pass
			// is the one that depends on the exact capitals.
			component_Removed = "windows-h..iagnostic.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Each block writes its three Arguments strings out in full, so a change to any
			// command format has to be repeated in every copy in this method. The folder, manifest
			// and registry forms differ only in the text placed between their fixed pieces.
			component_Removed = "windows-h..pdiagnostic.interop";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// windows-h..controlpanel-applet and windows-homegroup-controlpanel share part of
			// their text, but neither contains the other. The earlier controlpanel block could
			// therefore not have matched this name.
			component_Removed = "windows-h..controlpanel-applet";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "windows-h...netlistmgr.interop";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Starts the block for windows-homegroup-listsvc. These three passes touch only
			// winsxs, its Manifests folder and keys under Winners. The passes for the file
			// ListSvc.dll come later and search System32 and SysWOW64.
			component_Removed = "windows-homegroup-listsvc";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// windows-h..p-listsvc.resources does not contain windows-homegroup-listsvc, so the
			// block above could not have listed its folders, manifests or keys.
			component_Removed = "windows-h..p-listsvc.resources";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			// This wait ends the last winsxs block. From here on the passes work on named folders
			// under Windows, on files in System32, SysWOW64 and assembly, and on registry keys and
			// values outside Winners.
			Remove_Process.WaitForExit();
			// From here the folder search widens from winsxs to the whole Windows folder.
			component_Removed = "HomeGroup";
			// With folder_Removed holding just Windows, DIR starts at WR8_MountFolder\Windows and
			// also reaches winsxs. Because findstr matches case, a folder spelled with lower-case
			// homegroup, like those the texts above match, is not taken by this pass; those are
			// left to the earlier blocks.
			folder_Removed = "Windows";
			// Unlike the earlier folder passes, this one lists every directory under the image's
			// Windows folder, not just winsxs, so it reads far more entries. findstr matches
			// "HomeGroup" case-sensitively anywhere in the full path. It therefore also lists
			// every folder inside a matching parent; after the parent is removed, RD on those
			// folders fails harmlessly.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Every path containing Windows-HomeGroupDiagnostic also contains HomeGroup with the
			// same capitals, so the pass just finished has already listed it. This pass can only
			// find such folders that are still present after that one.
			component_Removed = "Windows-HomeGroupDiagnostic";
			folder_Removed = "Windows";
			// Started only after the previous pass has ended, so the two searches do not walk the
			// Windows folder at the same time. A folder the previous pass already removed is not
			// listed again here.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// WHERE /r goes through every subfolder of System32. The pattern "*hgcpl.dll*" matches
			// any file name containing that text, so a name such as hgcpl.dll.mui is deleted as
			// well.
			component_Removed = "hgcpl.dll";
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// SysWOW64 exists only in 64-bit images. On any other image WHERE finds nothing and
			// the loop does nothing.
			folder_Removed = "Windows\\SysWOW64";
			// component_Removed is kept from the System32 pass and only the folder changes, so the
			// two passes look for exactly the same file names.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The pattern also matches longer names that contain provsvc.dll, such as resource
			// copies.
			component_Removed = "provsvc.dll";
			// Back to System32. Each file name below is searched first in System32 and then in
			// SysWOW64, and folder_Removed must be switched each time because the previous pass
			// left SysWOW64 in it.
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// 32-bit copy; skipped on images without SysWOW64.
			folder_Removed = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The pattern *provsvc.dll* does not match provsvc.ptxml, so this file needs a pass of
			// its own. It is searched in the same two folders, System32 first.
			component_Removed = "provsvc.ptxml";
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The file must contain this whole text in its name to match. WHERE ignores case.
			component_Removed = "provsvc-license-ppdlic.xrm-ms";
			// Searched in System32 and then SysWOW64, like the files before it. A file name must
			// contain the whole text, so a file named only provsvc.dll is not matched here.
			// Likewise, this file was not matched by the provsvc.dll passes.
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The same System32-then-SysWOW64 pair, for shell-homegroup-ppdlic.xrm-ms. The only
			// wildcards are the two asterisks added around the text, so a file name must hold all
			// of it, in this order.
			component_Removed = "shell-homegroup-ppdlic.xrm-ms";
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Only Windows\assembly is searched for this text; unlike the file names before it, it
			// gets no System32 or SysWOW64 pass. The two assignments may come in either order, as
			// long as both precede the Arguments line.
			component_Removed = "Microsoft-Windows-HomeGroupDiagnostic";
			// Files under Windows\assembly whose names contain this text are deleted one by one.
			// The folders that held them are left in place.
			folder_Removed = "Windows\\assembly";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// WHERE ignores case, so the mixed-case spelling here matches the file however it is
			// written on disk.
			component_Removed = "ListSvc.dll";
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[15]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// ControlSet001 is named directly because CurrentControlSet is a link that exists only
			// while a system is running; a loaded offline hive does not have it. Every service key
			// whose name contains the text is removed with its subkeys.
			component_Removed = "HomeGroupProvider";
			// /S takes the search below each service key as well. A subkey with HomeGroupProvider
			// in its name under any other service is therefore removed too, not only a service key
			// of that name directly under Services.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// "*GUID*" matches every key below Classes whose name contains the GUID, with or
			// without braces and under any parent. Each match is removed whole.
			component_Removed = "24D568C5-F3AE-4F91-9CD9-AA18876DA7C2";
			// Classes is searched recursively for every GUID, so each of these passes reads the
			// whole Classes tree of the image hive.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// These Classes passes need nothing but the loaded WR8_Software hive, and each GUID is
			// searched independently of the others. Their order matters only when one key name
			// holds two of the GUIDs: the first pass to match it removes it, and the later pass
			// finds nothing.
			component_Removed = "006E61DF-1A43-4F2C-B26F-780BAEA3A92D";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			// The search begins at Classes, a child of WR8_Software, and reaches only keys below
			// it. Keys elsewhere in the hive, such as those under Wow6432Node, lie outside these
			// passes.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// REG QUERY /F ignores case unless /C is given, so lower-case GUIDs match keys written
			// in upper case.
			component_Removed = "ffe1df5f-9f06-46d3-af27-f1fc10d63892";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "50a9ab2a-20f8-4d71-9f32-9fd305b49601";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "ff363bfe-4941-4179-a81c-f3f1ca72d820";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "C4050BC4-29E1-4c8f-BF6E-6EBAD21E0673";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "6f33340d-8a01-473a-b75f-ded88c8360ce";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "ED8C22CA-7722-464A-A522-7967ABF63C35";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "AA2E2C5B-0B0C-4ECC-B32B-3935269E0588";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// A matching key is removed with everything below it. When a GUID appears only in keys
			// nested under a key that an earlier pass already deleted, its own pass lists nothing
			// and runs no command.
			component_Removed = "7B90DAE3-4AD0-4F0D-BE80-A26B296C3156";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "C98F3822-3658-4D75-8A25-6621665ECD56";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "E4D5B02C-82A9-4363-BD02-8BA595200BCF";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "a86ca2f1-af74-4a74-980b-e185d4ca01b0";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "12fc5e89-5446-4a7c-ba46-207a29e2945d";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "abd2ad24-f1ff-47ad-82de-3a1edf38e7a1";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "879fb53b-cba3-4fc8-b233-d9a93afa7fbc";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The lower-case b27b520e-46db-4720-b9c5-5f80acab23a4 searched here comes up again
			// further down in upper case. Since REG QUERY ignores case, the later Classes pass
			// finds only what this one left.
			component_Removed = "b27b520e-46db-4720-b9c5-5f80acab23a4";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "31220067-EE3A-4ED7-B579-103D74930CB5";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "782FC20A-81CF-43DE-A625-072155BCD30C";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "8C1645B0-9864-465E-BE75-990B030E4B11";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "622A8646-1096-4765-8E07-91A3E661CEF9";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "4582EBA9-6AA1-4D79-824E-728929EF455D";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "009F3B45-8A6B-4360-B997-B2A009A16402";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "934A7048-1E4A-4D6E-9A9A-CB739F519B07";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "3730BBF8-631A-48FB-9085-E2143C11563B";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Shell command keys whose names contain Windows.HomeGroup are removed from the
			// command store.
			component_Removed = "Windows.HomeGroup";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
			// With /S the search also looks below each command key. A subkey whose own name holds
			// Windows.HomeGroup is therefore removed even when it sits under a command key named
			// otherwise.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// From here on, each GUID is searched first in Classes and then under XWizards. The
			// XWizards search below keeps the same component_Removed; only the start key changes.
			component_Removed = "B27B520E-46DB-4720-B9C5-5F80ACAB23A4";
			// All twelve GUIDs paired with XWizards below were already searched in Classes in the
			// first run. This one differs from its earlier spelling only in case, and REG QUERY /F
			// ignores case, so this Classes pass lists only keys the earlier pass did not remove.
			// The XWizards pass that follows is the first search for it there.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// component_Removed still holds the GUID set above; only folder_Removed is switched to
			// the XWizards key.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This GUID has already been searched in Classes earlier in this method, so keys
			// deleted then are no longer found here. The XWizards search that follows is new for
			// this GUID.
			component_Removed = "31220067-EE3A-4ED7-B579-103D74930CB5";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// XWizards lies under CurrentVersion, so the HomeGroup text search over CurrentVersion
			// further down also reaches it. That search matches key names holding HomeGroup, while
			// these passes match names holding the GUID.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "879FB53B-CBA3-4FC8-B233-D9A93AFA7FBC";
			// 879FB53B-CBA3-4FC8-B233-D9A93AFA7FBC was searched in Classes above in lower case. As
			// with the GUIDs before it, the Classes pass here finds only what is left, and the
			// XWizards pass after it is new.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "A86CA2F1-AF74-4A74-980B-E185D4CA01B0";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "782FC20A-81CF-43DE-A625-072155BCD30C";
			// 782FC20A-81CF-43DE-A625-072155BCD30C was searched in Classes above with exactly the
			// same spelling, so this Classes pass repeats that search. Only the XWizards pass
			// after it looks somewhere new.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "8C1645B0-9864-465E-BE75-990B030E4B11";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "622A8646-1096-4765-8E07-91A3E661CEF9";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "12FC5E89-5446-4A7C-BA46-207A29E2945D";
			// Each GUID here is followed by the XWizards search with component_Removed unchanged.
			// Every pair therefore first clears Classes and then XWizards for one GUID before the
			// next GUID is set.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "4582EBA9-6AA1-4D79-824E-728929EF455D";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "009F3B45-8A6B-4360-B997-B2A009A16402";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "934A7048-1E4A-4D6E-9A9A-CB739F519B07";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "3730BBF8-631A-48FB-9085-E2143C11563B";
			// The last Classes and XWizards pair. 3730BBF8-631A-48FB-9085-E2143C11563B was also
			// searched in Classes above, so again the XWizards pass below is the new part.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Rule values from here on are deleted by exact name. The hive loaded as WR8_System
			// must still be present.
			component_Removed = "HomeGroup Allow In";
			// The same key path is written before every rule deletion, so each pass reads it from
			// the assignment just above it and does not depend on the pass before. The path goes
			// through ControlSet001 in the hive loaded as WR8_System.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			// Firewall rules are values of this one key, not keys of their own, so there is no
			// search loop. SetACL runs on the fixed key, and REG DELETE /V removes only the value
			// whose name equals component_Removed. A value that is not there makes REG DELETE
			// report an error and nothing else happens. The rule name is quoted, so its spaces and
			// any parentheses reach REG unchanged. Because each command here is waited for, the
			// six rule deletions run one after another, each re-applying ownership
			// to the same key. This form has 17 pieces because folder_Removed appears three times
			// and the value name once.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// REG DELETE /V compares the whole value name, ignoring case as the registry does.
			// HomeGroup Allow Out is a different name from both HomeGroup Allow In and HomeGroup
			// Allow Out (PRNP), so each rule needs its own pass.
			component_Removed = "HomeGroup Allow Out";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "HomeGroup Allow In (PRNP)";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			// With WR8_Architecture set to x64, this command runs APPS\x64\SetACL_x64.exe twice on
			// the rule key, once with -actn setowner and once with -actn ace. It then runs REG
			// DELETE on the same key with /F /V "HomeGroup Allow In (PRNP)". The value name's
			// closing quote is the last of the 17 pieces.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The owner and full-control entry set by each of these passes stay on the rule key
			// and its subkeys after the value is removed. Nothing in this method restores the
			// key's earlier permissions.
			component_Removed = "HomeGroup Allow Out (PRNP)";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Block rules are values of the same key as the Allow rules. Only the value name
			// changes between these passes, and each one again sets ownership and full control on
			// the key before deleting.
			component_Removed = "HomeGroup Block In";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "HomeGroup Block Out";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Back to recursive key searches in Classes, one GUID per pass.
			component_Removed = "DE77BA04-3C92-4d11-A1A5-42352A53E0E3";
			// From here on, forty GUIDs are each searched once, in Classes only; none of them gets
			// an XWizards pass.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "EA022610-0748-4c24-B229-6C507EBDFDBB";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "C605507B-9613-4756-9C07-E0D74321CB1E";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "A188DB29-2ABC-46cb-9A38-40B82CF5D051";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "CC6F1005-CAE0-4892-B602-65A5FD7EC2D6";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "C992C58D-313B-469c-8202-456FF574FF4E";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "2DE92DB3-CD3E-4ad6-80F9-089036E1C81E";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "0C313C67-199B-4e68-884D-D36914E26EDD";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "6F7C8E8F-DC69-4e3f-BC05-439962A05FD5";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "5E032150-8C1E-4c9e-BC60-36E9BFFCFF56";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "9F36C194-166C-4cbf-B7EA-BF039F950172";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "B77C4C36-0154-4c52-AB49-FAA03837E47F";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "C707F6A6-A1F3-45d7-99AA-A2B9491E84AD";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "3ABEAFC4-F48F-4517-A9B0-8AD6A94A99A1";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "0D0E47ED-7220-411f-8F81-1118095DA5E7";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "19352205-42B0-4690-9AA4-D7DB9AE5F259";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Nothing in this method keeps a copy of a key before REG DELETE /F removes it; the
			// change is written into the loaded hive at once.
			component_Removed = "01F3E95C-7D8F-46e6-A408-9BA5D1FA5067";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "6DD062C7-B6E6-4702-98B0-6E6AB46C877D";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "7AAE5B4F-488C-419b-95E2-923F2AA70FFD";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "D8636558-AAF6-49c1-8171-FFA6668B65A7";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "AFFA1DA9-C637-4e6b-A0F3-276889D09F14";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "FB67F8D9-03A1-42b5-979A-1577F0193611";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "59F927B8-B249-4672-88D5-2D688BAFDF24";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "A05AD39D-C5E6-4723-8802-AB7788548580";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "FC80316A-0752-400d-AA2E-86DE4F6C26EF";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "42393E99-8513-42d3-8AEA-E0E5FBDC8F64";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "6473E7E7-D8D6-4696-9FBB-9F41DF134B7B";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "AAB9C730-3C6C-4faa-A87E-77198D9E2A57";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "9F4F643B-8806-4861-8A79-6699E94DCF66";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "F582A54C-90D3-45b3-9860-EE3143AA85A0";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "2F0888F4-2C5B-4353-A395-40CF3B6BA29E";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "429A7270-90D9-4397-8D0D-4A9DF14B74D0";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "7be73787-ce71-4b33-b4c8-00d32b54bea8";
			// Every Classes pass reassigns the same folder_Removed value. Inserting a pass for
			// another start key between two of them therefore does not change where the following
			// one searches.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "c2a71820-3463-498f-bab7-4798795a2ff6";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "0700F42F-EEE3-443a-9899-166F16286796";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "1F068127-5760-490e-998C-6E35B845F49E";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "DF60686C-2941-4893-80C0-F13173B719D3";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "79DBA461-677B-448A-8A5E-3006DABAF6F9";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "0B5AE219-805A-4e1e-A35D-FFE5554BEC0B";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "116DB76E-A14C-4f05-9CC9-095D2E83B8A5";
			// The last GUID of this run. The next passes switch from GUID searches to the plain
			// text HomeGroup over wider keys.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// "HomeGroup" is searched, ignoring case, through every subkey of CurrentVersion. It
			// matches any key with that text in its name, including keys the narrower searches
			// above may also have listed.
			component_Removed = "HomeGroup";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion";
			// Because /S goes through all of CurrentVersion, this pass also reaches the
			// CommandStore\shell and XWizards keys that were searched for narrower texts above.
			// REG QUERY ignores case, so a Windows.HomeGroup key still present there would match
			// HomeGroup here too and be removed.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The same text is searched under the Function Discovery publication store, with
			// component_Removed unchanged.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Function Discovery\\RegistryStore\\Publication";
			// Function Discovery sits under Microsoft, not under CurrentVersion, so the pass just
			// finished did not reach it.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// SettingSync lies under CurrentVersion, so any key below it whose name contains
			// HomeGroup was already listed by the CurrentVersion pass. This search finds only keys
			// that pass left in place.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SettingSync";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The braces are part of the pattern and are matched literally, so only key names
			// written with braces are found.
			component_Removed = "{c9bdb4eb-9287-4c8e-8378-6896f0d1c5ef}";
			// WDI\Scenarios belongs to the hive loaded as WR8_System and is reached through
			// ControlSet001, like the Services passes.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
			// The pattern REG QUERY receives here is *{c9bdb4eb-9287-4c8e-8378-6896f0d1c5ef}*,
			// with the braces inside the asterisks. A key name holding the GUID without braces is
			// therefore not listed.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This GUID is searched in three places in turn: the ControlPanel NameSpace key, its
			// Wow6432Node counterpart, then Classes.
			component_Removed = "67CA7650-96E6-4FDD-BB43-A8E774F73A57";
			// HKLM is REG's short form of HKEY_LOCAL_MACHINE and addresses the same loaded hive.
			// SetACL receives the full form, because it takes each path from REG QUERY's output.
			folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
			// With this start key, the inner command becomes REG QUERY
			// "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace"
			// /S /K /F "*67CA7650-96E6-4FDD-BB43-A8E774F73A57*". Any subkey whose name contains
			// the GUID, with or without braces, is listed.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Wow6432Node exists only in 64-bit images. On any other image this query finds
			// nothing.
			folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// After the two NameSpace searches, the same GUID is searched in Classes.
			component_Removed = "67CA7650-96E6-4FDD-BB43-A8E774F73A57";
			// The three start keys used for this GUID do not contain one another, so the order of
			// these searches does not change which keys match.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Service keys use the same ControlSet001 path as the provider's.
			component_Removed = "HomeGroupListener";
			// The listener's service keys live in the same offline control set as the provider's.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services";
			// HomeGroupListener does not contain HomeGroupProvider, so the earlier Services pass
			// could not have removed these keys. /S again reaches matches at any depth below
			// Services.
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The listener rules have value names of their own. The six HomeGroup rule deletions
			// above each matched one exact name, so they left these values in place.
			component_Removed = "HomeGroup Listener Block In";
			// Removes a firewall rule value from the same key as the other HomeGroup rules, using
			// the same fixed-key form.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The last value deletion; after it, the remaining passes return to key searches in
			// Classes.
			component_Removed = "HomeGroup Listener Block Out";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[17]
			{
				"/C APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture,
				"\\SetACL_", WR8_Architecture, ".exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F /V \"",
				component_Removed, "\""
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Remaining class GUIDs, each searched and removed the same way as above.
			component_Removed = "6A2A9381-5A92-4296-9397-564673AE1FDD";
			// Seven more GUIDs follow, each searched in Classes with the same 13-piece command as
			// the runs above.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "C4CDC408-581C-4480-9FFE-3B1C78D5C20D";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "8ADD018C-5C5F-43C5-BE1E-07BAE85593B7";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "EB6B4457-F013-4E5A-9B05-1D44E4D6FAEB";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "5255EFED-103A-4444-B124-F88F99E4EF8D";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "517F6AA6-D6FA-46D0-8094-17FF17E4CCF4";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			component_Removed = "956FADED-2450-4ABB-9F8C-4629FAFEBB92";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
			Remove_Process.StartInfo.Arguments = string.Concat(new string[13]
			{
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\", WR8_Architecture, "\\SetACL_", WR8_Architecture,
				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
			});
			// After this last wait every deletion is done. Nothing in this method unloads the
			// WR8_Software or WR8_System hives or unmounts the image, so they are still loaded and
			// mounted when it returns.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Close releases Remove_Process's hold on the last process started. No process is still
			// running: the wait just above covered that last one, and each earlier one was waited for.
			Remove_Process.Close();
		}
	}
}
