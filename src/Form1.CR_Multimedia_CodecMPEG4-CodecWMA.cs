/*
 * Strips MPEG-4 and WMA codec components out of an offline Windows image mounted at
 * WR8_MountFolder, and out of its registry loaded under HKEY_LOCAL_MACHINE\WR8_Software. Both
 * methods work through a shared pair of fields: component_Removed holds the name fragment to match
 * and folder_Removed holds where to search. From these they build one command line at a time into
 * Remove_Process.StartInfo.Arguments, then start that process and wait for it. Each line has the
 * same shape: a FOR /F loop lists matching folders, files or registry keys. For each match it runs
 * the bundled SetACL tool twice and then deletes the match. The first SetACL run makes the
 * built-in Administrators group (S-1-5-32-544) the owner, and the second grants that group full
 * control. Exit codes are never read, so a step that finds nothing or fails to delete anything
 * just lets the next step begin.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Removes three codecs in three rounds. The first round deletes the winsxs folders,
		/// manifests and SideBySide Winners keys of windows-mpg4decd, windows-mfh264enc and
		/// windows-mp43decd. The second deletes files named MPG4DECD, mfh264enc and MP43DECD from
		/// System32 and SysWOW64. The third deletes Classes keys that match three identifiers.
		/// </summary>
		void CR_Multimedia_CodecMPEG4()
		{
			//MPG4DECD Components
			//Removing folders
			component_Removed = "windows-mpg4decd";
            // folder_Removed is relative to the image root, and the command below puts
            // WR8_MountFolder in front of it. For example, a mount folder of C:\Mount gives the
            // search root C:\Mount\Windows\winsxs.
            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every directory under winsxs. The escaped ^|
            // keeps the pipe inside the FOR's command, so findstr filters that list rather than
            // the loop's output. findstr /C: matches the text literally and, without /I,
            // case-sensitively. tokens=* passes each whole line to %X with leading spaces trimmed.
            // SetACL's -rec cont_obj applies the new owner and the full-control entry to every
            // subfolder and file, which RD /S /Q needs to delete the tree.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            // Each Start launches a separate cmd process and is followed by WaitForExit, so the
            // steps run one after another, never at the same time.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing files
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r searches the folder recursively and is not case-sensitive, so
            // *windows-mpg4decd* matches the name anywhere in a manifest file name. DEL /A
            // selects matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing keys
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F searches key names only, recursively, and prints each matching
            // key's full path, which becomes %X. If the WR8_Software key is not loaded, REG QUERY
            // writes its error to stderr, FOR /F reads no lines from stdout, and nothing is
            // deleted. The owner is set before the access entry is added because the owner may
            // rewrite a key's permissions even when its current entries deny that.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
			//MFH264ENC Components
			//Removing folders
			component_Removed = "windows-mfh264enc";
			folder_Removed = @"Windows\winsxs";
            // When a matched folder contains another matched folder, DIR lists the parent first.
            // RD /S then removes both, so the later RD on the child finds nothing to delete.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing files
			folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing keys
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // The concatenation wraps the fragment in asterisks, so the pattern becomes
            // *windows-mfh264enc* and matches key names that contain that text anywhere.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // WaitForExit blocks on the process started last; the earlier ones in this group
            // were each waited for and have already ended.
            Remove_Process.WaitForExit();
            
            
			//MP43DECD Components
			//Removing folders
			component_Removed = "windows-mp43decd";
			folder_Removed = @"Windows\winsxs";
			// Only component_Removed differs from the two groups above. The search root, the
			// SetACL calls and the deletion are identical, so a change to the command shape has to
			// be made in every copy.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing files
			folder_Removed = @"Windows\winsxs\Manifests";
			// The manifest search runs after the folder removal and uses the same fragment. DEL /F
			// also removes read-only files that match.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing keys
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            
			//MPG4DECD Components
			component_Removed = "MPG4DECD";
			// This round drops the winsxs prefix and matches bare module names. WHERE ignores
			// case, so the upper-case MPG4DECD also matches a lower-case file of that name. WHERE
			// /r walks every subfolder of System32, so a nested file whose name contains the
			// fragment is deleted as well.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//SysWOW64
			folder_Removed = @"Windows\SysWOW64";
			// SysWOW64 is searched separately with the same fragment. If the image has no such
			// folder, WHERE prints only an error, the loop body never runs, and the method moves
			// on.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//MFH264ENC Components
			component_Removed = "mfh264enc";
			// component_Removed changes here, and folder_Removed is set back to System32 because
			// the previous step left it at SysWOW64.
			folder_Removed = @"Windows\System32";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //SysWOW64
			//Removing files
			folder_Removed = @"Windows\SysWOW64";
			// This is the same SysWOW64 search as for MPG4DECD, now matching *mfh264enc* anywhere
			// in a file name under that folder.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//MP43DECD Components
			component_Removed = "MP43DECD";
			folder_Removed = @"Windows\System32";
			// The MP43DECD pair repeats the System32 and then SysWOW64 order. folder_Removed must
			// be reassigned before Arguments is built, because the string reads the field at that
			// moment.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//SysWOW64
			folder_Removed = @"Windows\SysWOW64";
			//Removing files
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            
            
            //MPG4DECD
			//Removing keys

            component_Removed = "f371728a-6052-4d47-827c-d039335dfe0a";
			// The third round searches the whole Classes tree of the loaded hive for key names
			// that contain each identifier. The identifier is passed through unchanged, and the
			// surrounding asterisks let it match whatever text, such as braces, frames it in a key
			// name.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
			// REG DELETE /F removes each matched key with all its subkeys, without prompting. A
			// match nested inside an earlier match is therefore already gone when its line comes
			// up.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // folder_Removed is reassigned to the same Classes path each time, and only the
            // identifier changes between these three passes. Each pass is a full recursive scan of
            // Classes.
            component_Removed = "6ca50344-051a-4ded-9779-a43305165e35";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            // This is the last of the three identifiers. Adding another would take one more
            // assignment, Arguments build, Start and WaitForExit in this same order.
            component_Removed = "cba9e78b-49a3-49ea-93d4-6bcba8c4de07";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // The last identifier's process is waited on too, like every earlier one, before Close
            // releases the process resources.
            Remove_Process.WaitForExit();
			// Close releases the resources of the process that has just ended.
			// CR_Multimedia_CodecWMA also ends by calling Close on this same Remove_Process field.
			Remove_Process.Close();
		}
		/// <summary>
		/// Applies the same pattern to one codec family. It removes the winsxs folders, manifests
		/// and Winners keys for windows-wma, then the WMADMO files in System32 and SysWOW64, then
		/// the Classes keys for three identifiers.
		/// </summary>
		void CR_Multimedia_CodecWMA()
		{
			//WMA components
			//Removing folders
			component_Removed = "windows-wma";
			folder_Removed = @"Windows\winsxs";
			// findstr /C:windows-wma matches any directory path that contains this text, so
			// folders with longer names that begin with windows-wma are removed too.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing files
			folder_Removed = @"Windows\winsxs\Manifests";
			// Manifest files are deleted after their folders and use the same wildcard fragment.
			// WHERE's match ignores case, while the findstr filter above does not.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//Removing keys
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
			// The Winners search uses the same *windows-wma* pattern, so every key under Winners
			// whose name contains that text is given to SetACL and then deleted.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            
            
            
			//WMA Components
			component_Removed = "WMADMO";
			// WMADMO is a different fragment from windows-wma, so only files whose names contain
			// WMADMO, in any case, are touched under System32 and its subfolders.
			folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
			//SysWOW64
			folder_Removed = @"Windows\SysWOW64";
            // folder_Removed must be switched to SysWOW64 before Arguments is rebuilt. Otherwise
            // the string would search System32 a second time.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A ""%X""";
            Remove_Process.Start();
            // WaitForExit waits for the SysWOW64 pass; the winsxs, manifest and Winners steps
            // started above were each waited on as well.
            Remove_Process.WaitForExit();
            
            
			//WMA Components
			//Removing keys
			
            component_Removed = "2eeb4adf-4578-4d10-bca7-bb955f56320a";
			// Each identifier gets its own REG QUERY pass over the whole Classes tree, and these
			// run one after another. A key is deleted only if its own name contains the
			// identifier, not if only a value inside it does.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            component_Removed = "5210f8e4-b0bb-47c3-a8d9-7b2282cc79ed";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
			// The identifier is the only thing that changes here. The string is rebuilt from the
			// fields at this point, so the previous identifier has no effect on this pass.
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            
            component_Removed = "70f598e9-f4ab-495a-99e2-a7c4d3d89abf";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
			Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO APPS\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + @".exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & APPS\" + this.WR8_Architecture + @"\SetACL_" + this.WR8_Architecture + @".exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close follows the last WaitForExit, so no shell started by this method is still
            // running when it returns.
            Remove_Process.Close();
		}
	}
}
