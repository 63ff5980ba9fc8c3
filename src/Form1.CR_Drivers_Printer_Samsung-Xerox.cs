/*
 * Strips driver components, one per method, from a Windows image mounted under WR8_MountFolder,
 * deleting both their files and their registry keys. Each method runs the same seven passes
 * through the shared Remove_Process and changes only the component_Removed and folder_Removed
 * fields and the Arguments string before each Start. A pass lists matching folders, files or keys
 * with DIR and findstr, WHERE or REG QUERY, and hands each line to FOR /F. For each line, SetACL
 * makes the Administrators group (S-1-5-32-544) the owner with full control, and then the item is
 * deleted. The first four passes match the name with a leading underscore in winsxs and in two
 * registry trees, and the last three drop the underscore for DriverStore and Inf. Every Start is
 * followed by WaitForExit, because the next pass overwrites the fields and Arguments, and each
 * method ends with Close.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		//==========================================================================================================================
		//==========================================================================================================================
		// Hardware Related Procedure
		//==========================================================================================================================
		//==========================================================================================================================
		// Printer components (Samsung)
		//
		private void CR_Drivers_Printer_Samsung()
		{
			// component_Removed and folder_Removed are read only while the Arguments string is
			// being concatenated, so each must be set before that string is built; changing them
			// afterwards has no effect on a command already started.
			component_Removed="_prnsacl";
			// For file passes folder_Removed is a path under WR8_MountFolder; if WR8_MountFolder
			// held D:\Mount, the listing root here would be D:\Mount\Windows\winsxs.
			folder_Removed="Windows\\winsxs";
	  
			// The caret escapes the pipe so that it runs inside the FOR's listing command instead
			// of splitting the outer command line, and %X takes a single percent sign because this
			// runs as a command line, not a batch file. DIR /A:D /B /S prints one full folder path
			// per line, and tokens=* hands the whole line to the DO part with its leading spaces
			// stripped, so paths with spaces stay intact. The owner is set before the ACE is added
			// because an owner may always rewrite the DACL, whatever the current ACL grants.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Start does not block, so this pass is awaited right after. The next assignment to
			// Arguments and Start therefore run only once this command has finished deleting.
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// The root is the same, but this pass targets files: WHERE /r walks the tree and
			// prints the full path of each file whose name matches *_prnsacl*, so matching files
			// that lay outside the folders removed by the previous pass are caught here.
			folder_Removed="Windows\\winsxs";

			// DEL /F also removes read-only files, /A takes files with any attribute, including
			// hidden and system ones, and /Q keeps DEL from asking for confirmation.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// The registry passes address keys under HKLM\WR8_Software and HKLM\WR8_System, so
			// they find something only while keys exist under those names; otherwise REG QUERY
			// lists no keys and the pass removes nothing.
			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

			// /K with /F "*_prnsacl*" limits the search to key names and /S makes it recursive,
			// printing each match as a full key path. SetACL then works on that key with -ot reg,
			// and REG DELETE /F removes it together with its subkeys and without a prompt.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// The same pattern is searched in DriverDatabase, so every key in this tree whose name
			// holds _prnsacl is removed, at any depth.
			folder_Removed="HKLM\\WR8_System\\DriverDatabase";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			// WaitForExit waits for the process started last. The earlier passes in this group
			// were each awaited by their own call.
			Remove_Process.WaitForExit();


			// The underscore is dropped for the DriverStore and Inf passes, because a name that
			// starts with prnsacl has nothing in front of it and would not match "_prnsacl". The
			// bare text also matches more widely, since any name containing prnsacl now qualifies.
			component_Removed="prnsacl";
			folder_Removed="Windows\\System32\\DriverStore\\FileRepository";

			// Unlike WHERE, findstr tests each full path that DIR prints, and it is case-sensitive
			// because /I is not given. A match in a parent folder's name makes every folder below
			// it match too; DIR lists the parent first and its RD removes the whole tree, so the
			// later lines name folders that are already gone.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// WHERE compares the pattern only with file names, not with the folder names on the
			// path, so a file in Inf is removed only if its own name contains prnsacl.
			folder_Removed="Windows\\Inf";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// WHERE /r on the DriverStore root also descends into FileRepository, so it removes
			// matching files that the folder pass left there as well as matches in any other
			// DriverStore folder.
			folder_Removed="Windows\\System32\\DriverStore";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		//==========================================================================================================================
		// Scanner components (Samsung)
		//
		private void CR_Drivers_Scanner_Samsung()
		{
			// The same seven passes run here keyed on _wiasa00 and later on wiasa00. Only the
			// strings differ, so a change to one command's shape has to be repeated in every
			// method to keep them alike.
			component_Removed="_wiasa00";
			folder_Removed="Windows\\winsxs";

			// RD runs twice on the same path, joined by &, which runs the second RD whatever the
			// first returned. The second acts only on what the first left behind, and on a folder
			// already removed it prints an error and changes nothing.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\winsxs";

			// Because the commands are joined with & rather than &&, DEL runs even when a SetACL
			// call fails, and a failure on one item does not stop the loop over the later items.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

			// With -rec cont_obj, the owner and the ACE are applied to the matched key and to
			// everything below it, so REG DELETE /F can also remove subkeys that carried their own
			// ACLs.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="HKLM\\WR8_System\\DriverDatabase";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			// As in the other methods, the last of the four winsxs and registry passes is
			// awaited here; the other three were awaited already.
			Remove_Process.WaitForExit();


			// From this point the bare text is used; a FileRepository folder whose name begins
			// with wiasa00 does not contain _wiasa00 and would not be matched by the pattern used
			// above.
			component_Removed="wiasa00";
			folder_Removed="Windows\\System32\\DriverStore\\FileRepository";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// In Inf, each file whose own name contains wiasa00 is taken over and deleted,
			// whatever its extension.
			folder_Removed="Windows\\Inf";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			// This pass ends the scanner group; its WaitForExit must return before Close, so that
			// the last DEL loop has finished.
			folder_Removed="Windows\\System32\\DriverStore";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}

		//==========================================================================================================================
		//==========================================================================================================================
		// Printer components (Toshiba)
		//
		private void CR_Drivers_Printer_Toshiba()
		{
			// Within each tree the folder pass runs before the file pass, so WHERE afterwards
			// finds only the matching files that were not inside a removed folder.
			component_Removed="_prntscl";
			folder_Removed="Windows\\winsxs";

			// FOR /F reads the whole output of DIR and findstr before running any DO part, so
			// deleting folders during the loop does not change the list it walks.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\winsxs";

			// With the pattern *_prntscl*, WHERE matches file names that contain _prntscl
			// anywhere, not only at their start or end.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

			// In the Winners tree each matching key is first given to the Administrators group and
			// then deleted, one key per line of REG QUERY output.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="HKLM\\WR8_System\\DriverDatabase";

			// This is the fourth pass that uses the underscored name; the field is rewritten only
			// after its WaitForExit returns.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			Remove_Process.WaitForExit();


			// Dropping the underscore lets names that begin with prntscl match in DriverStore and
			// Inf.
			component_Removed="prntscl";
			folder_Removed="Windows\\System32\\DriverStore\\FileRepository";

			// The second RD in this command again only retries on what the first left behind for
			// the same path.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\Inf";

			// Each Inf file whose name contains prntscl goes through the same owner change, ACE
			// grant and forced delete as the winsxs files.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\System32\\DriverStore";

			// Matching files anywhere under DriverStore, FileRepository included, are removed in
			// this last Toshiba pass.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();
		}
		
		//==========================================================================================================================
		//==========================================================================================================================
		// Printer components (Xerox)
		//
		private void CR_Drivers_Printer_Xerox()
		{
			// SetACL is named by a relative path, APPS\<arch>\SetACL_<arch>.exe, which is resolved
			// against the current directory of the started process; if WR8_Architecture held x64,
			// it would be APPS\x64\SetACL_x64.exe.
			component_Removed="_prnxxcl";
			folder_Removed="Windows\\winsxs";

			// -on names the object, -ot file selects file-system objects, and -actn setowner with
			// -ownr sets the owner by SID; the second call adds a full-control ACE for that same
			// SID.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\winsxs";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

			// The same key paths are matched here as for the other components, only with _prnxxcl
			// in the pattern.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="HKLM\\WR8_System\\DriverDatabase";

			// The fourth and last registry-side pass for Xerox is built here; the next assignment
			// drops the underscore only after this command has been awaited.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & REG DELETE \"%X\" /F";
			this.Remove_Process.Start();
			Remove_Process.WaitForExit();


			// Without the underscore, names that begin with prnxxcl now match in the three
			// remaining trees.
			component_Removed="prnxxcl";
			folder_Removed="Windows\\System32\\DriverStore\\FileRepository";

			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\Inf";

			// Only file names are compared here, so a folder under Inf whose name contains prnxxcl
			// does not cause its files to be deleted.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			this.Remove_Process.WaitForExit();


			folder_Removed="Windows\\System32\\DriverStore";

			// The final pass sweeps all of DriverStore for files named with prnxxcl, after which
			// the shared process is awaited and closed.
			this.Remove_Process.StartInfo.Arguments="/C"+
										" FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"+
										" & DEL /F /Q /A \"%X\"";
			this.Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Closing here releases the handle of the last process. The earlier processes were
			// all awaited, so none is still running.
			Remove_Process.Close();
		}
	}
}
