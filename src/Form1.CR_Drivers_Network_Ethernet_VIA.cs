/*
 * Removes every folder, file and registry key whose path or name contains netvf or netvg from the
 * image folder at WR8_MountFolder. When boot_Wim is "1", it does the same in the TEMP_Boot folder
 * under the current directory. For each step, the method sets the shared fields component_Removed
 * and folder_Removed and builds a cmd /C command line from them into the shared Remove_Process
 * object. It then starts that command and waits for it to end before building the next. Each
 * command lists its matches, makes the account given by the SID their owner, grants that account
 * full access with the SetACL tool under APPS, and deletes them.
 */
using System.Windows.Forms;
using System.IO;

#pragma warning disable 414, 612, 162
namespace Win8Reducer
{
    public partial class Form1 : Form
    {
	/// <summary>
	/// Runs one cmd command at a time, each a FOR /F loop over the output of a search: DIR piped to
	/// findstr for folders, WHERE /r for files, and REG QUERY for registry keys. Every path found
	/// gets the same three actions, chained with &amp;, so the delete is still tried when the owner
	/// or access change fails. No exit code is read and nothing is returned, so a step that matches
	/// nothing or fails shows only in the console.
	/// </summary>
	private void CR_Drivers_Network_Ethernet_VIA(){
		// Each Arguments string reads component_Removed when it is built, not when the command
		// runs. The name must therefore be set before the string is assembled. It stays netvf
		// until the same sequence is repeated for netvg.
		component_Removed = "netvf";
		// DIR /A:D /B /S prints every folder below WR8_MountFolder + "\" + folder_Removed as a
		// full path, for example C:\Mount\Windows\winsxs\... when WR8_MountFolder is C:\Mount. The
		// caret in ^| keeps the pipe inside the quoted FOR command, so findstr filters DIR's
		// output rather than the FOR's. findstr /C: keeps only lines that hold component_Removed
		// as a literal, case-sensitive substring. tokens=* passes each kept line whole to %X, so
		// paths with spaces stay intact.
		folder_Removed = @"Windows\winsxs";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
		// Start returns at once, but the WaitForExit after it holds the method until this one
		// ends, so the next command line is built only then. No steps run side by side.
		Remove_Process.Start();
		// For each folder, the command waited on here first sets the owner, then adds a
		// full-control entry, both with -rec cont_obj so they reach every subfolder and file below
		// %X. Owner comes first because an owner can change the access list even when no entry
		// grants it. RD /S /Q then runs twice, and & starts each part whatever the part before
		// returned.
		Remove_Process.WaitForExit();
		// The value is unchanged. The WHERE command joins it to WR8_MountFolder just as the DIR
		// pass did, and builds its pattern as "*" + component_Removed + "*", here *netvf*.
		folder_Removed = @"Windows\winsxs";
		// WHERE /r searches the tree for file names matching *name*, which covers files the folder
		// pass did not reach. /A on DEL, with no attribute, lets deletion take files whatever
		// their attributes.
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
		// WHERE prints one full file path per line, so %X names a single file. With no match,
		// WHERE writes only to the error stream, so FOR /F reads no lines and the DO body never
		// runs.
		Remove_Process.Start();
		// DEL /F also removes read-only files, which DEL otherwise refuses, and /Q keeps it from
		// stopping to ask.
		Remove_Process.WaitForExit();
		// Any folder under FileRepository whose full path contains the name is removed whole,
		// contents included.
		folder_Removed = @"Windows\System32\DriverStore\FileRepository";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// Only a file pass runs for Inf, so a folder named with the name there stays. WHERE /r
		// still descends into Inf's subfolders.
		folder_Removed = @"Windows\Inf";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
		Remove_Process.Start();
		// WaitForExit waits for the process Remove_Process was last started with, here the
		// Inf pass. The commands started before it were each waited for already. It blocks the
		// calling thread until that process ends.
		Remove_Process.WaitForExit();
		// The file pass over all of DriverStore also reaches FileRepository again. It catches
		// matching files inside folders whose own paths did not contain the name and so survived
		// the folder pass.
		folder_Removed = @"Windows\System32\DriverStore";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// Registry steps use the key path alone, and WR8_MountFolder takes no part in them. REG
		// QUERY with /S /K /F walks every subkey and prints the full path of each one whose name
		// matches *netvf*. The DO body passes -ot reg so the tool treats %X as a key. The search
		// finds nothing unless a key exists at this path when the command runs.
		folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
		// REG DELETE with /F removes the key with all its subkeys and values without asking. A
		// subkey listed after its deleted parent is already gone when its turn comes, and its
		// delete just fails.
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// Matching keys at any depth under Services are removed, for instance a key named netvf
		// directly below it.
		folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// DriverDatabase is searched the same way. The three registry steps differ only in the key
		// assigned to folder_Removed.
		folder_Removed = @"HKLM\WR8_System\DriverDatabase";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// Changing component_Removed repeats the eight steps above for netvg, in the same order
		// and with the same commands. folder_Removed is set again at every step, so no netvf-era
		// value carries over.
		component_Removed = "netvg";
		folder_Removed = @"Windows\winsxs";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
		Remove_Process.Start();
		// Same folder pass over winsxs, now keeping DIR lines that contain netvg.
		Remove_Process.WaitForExit();
		folder_Removed = @"Windows\winsxs";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// Any folder under FileRepository whose path contains netvg is removed whole, as for
		// netvf.
		folder_Removed = @"Windows\System32\DriverStore\FileRepository";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		folder_Removed = @"Windows\Inf";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// As in the netvf pass, this file pass also re-covers FileRepository for files the folder
		// pass left.
		folder_Removed = @"Windows\System32\DriverStore";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// The registry steps for netvg read the same three keys, so each key must still be present
		// when they run.
		folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		folder_Removed = @"HKLM\WR8_System\DriverDatabase";
		Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		// The boot pass runs only when boot_Wim is exactly the string "1"; any other value, null
		// included, skips it. Its paths come from Directory.GetCurrentDirectory() + "\TEMP_Boot\"
		// when each string is built, so the current directory must still hold TEMP_Boot at that
		// moment. The relative APPS\ path is resolved by cmd against its own working directory.
		if (boot_Wim == "1"){
			// Reset to netvf because the main pass left netvg in the field.
			component_Removed = "netvf";
			// A folder pass over all of System32 also reaches DriverStore and FileRepository below
			// it, so the boot pass removes those folders without separate steps.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The winsxs folder pass in the boot tree matches the same case-sensitive substring as
			// in the main image.
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Only files are removed under the boot tree's Inf, as in the main pass.
			folder_Removed = @"Windows\Inf";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// This file pass over System32 covers files anywhere below it, those under DriverStore
			// included.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Manifests lies under winsxs. Matching file names there go even when their folder's
			// path did not hold the name and so escaped the winsxs folder pass.
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// REG accepts the root written in full as HKEY_LOCAL_MACHINE as well as HKLM, so this
			// key is searched like the others.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// SideBySide\Winners is searched only in the boot tree's software key; the main pass
			// has no such step.
			folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Boot-tree service keys whose names match are removed at any depth, as in the main
			// image.
			folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// DriverDatabase in the boot system key is searched last for netvf.
			folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Reset to netvg, and the nine boot steps run again in the same order.
			component_Removed = "netvg";
			folder_Removed = @"Windows\System32";
			// The DIR under System32 again lists every folder beneath it, and findstr keeps those
			// whose path holds netvg.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ^| findstr /C:"""+component_Removed+@"""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\Inf";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The file pass over the boot tree's System32 catches netvg files left in folders that
			// survived the folder pass.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// As for netvf, matching manifest file names are removed by name, wherever their
			// folder sits under Manifests.
			folder_Removed = @"Windows\winsxs\Manifests";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+Directory.GetCurrentDirectory()+@"\TEMP_Boot\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The netvg registry steps read the same four boot keys as the netvf steps.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Service keys matching netvg in the boot system key are removed with their subkeys.
			folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Final registry step of the boot pass; after its wait, the method only closes
			// Remove_Process.
			folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """+folder_Removed+@""" /S /K /F ""*" +component_Removed+@"*""') DO APPS\"+ WR8_Architecture +@"\SetACL_"+ WR8_Architecture +@".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + WR8_Architecture +@"\SetACL_" + WR8_Architecture +@".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
		}
		// Close releases the Process object's handle on the last command; no command is
		// still running by then, since each one was waited for.
		Remove_Process.Close();
	}
    }
}
