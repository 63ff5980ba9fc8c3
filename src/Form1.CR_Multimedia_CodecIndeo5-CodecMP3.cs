/*
 * Strips Indeo 5 and MP3 codec parts from the Windows image mounted at WR8_MountFolder by running
 * a fixed series of cmd command lines through the shared Remove_Process. Every step writes
 * component_Removed and folder_Removed, splices them into StartInfo.Arguments, starts cmd and
 * waits for it, so the next step can overwrite the same fields. Three search shapes recur: DIR
 * piped to findstr for WinSxS folders, WHERE /r for files, and REG QUERY for registry keys. SetACL
 * first makes the Administrators group the owner of each hit, with full control, and then RD, DEL
 * or REG DELETE removes it.
 */
namespace Win8Reducer
{
	partial class Form1
	{
		/// <summary>
		/// Runs the Indeo 5 removal in two parts. First, two side-by-side names are each cleared
		/// from WinSxS folders, Manifests and SideBySide\Winners keys. Then three file-name
		/// fragments are each deleted under System32 and SysWOW64. Nothing is returned and no exit
		/// code is read, so a step that finds nothing or fails just lets the next one run.
		/// </summary>
		private void CR_Multimedia_CodecIndeo5()
		{
		 // The name is matched as a plain substring, so any WinSxS folder, manifest or key whose
		 // name merely contains it is removed, not only an exact match.
		 component_Removed = "windows-indeo5";
		 folder_Removed = "Windows\\winsxs";
		 // The command goes straight to cmd /C, not through a batch file, so the loop variable is
		 // written %X rather than %%X. The whole chain after DO, joined by &, runs once per listed
		 // folder. & runs each part whether or not the one before it succeeded. The SetACL path is
		 // relative: for an architecture value A it resolves to APPS\A\SetACL_A.exe under the
		 // process's working folder. S-1-5-32-544 is the well-known SID of the built-in
		 // Administrators group.
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		 Remove_Process.Start();
		 // WaitForExit has no timeout, so a hung SetACL, RD or REG call inside the loop blocks
		 // this method, and the thread running it, with no limit.
		 Remove_Process.WaitForExit();
		 folder_Removed = "Windows\\winsxs\\Manifests";
		 // WHERE /r walks the folder and all its subfolders and prints one full path per matching
		 // file. When nothing matches, no path reaches standard output, FOR /F gets no lines and
		 // the DO body never runs. DEL /F also removes read-only files.
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 // Unlike the file paths, this registry path has no WR8_MountFolder prefix. It reaches the
		 // image only while that image's software hive is loaded under HKLM\WR8_Software.
		 folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		 // REG QUERY /S /K /F lists the full path of every key under Winners whose name matches
		 // the wildcard pattern, at any depth. FOR /F drops the blank lines in that output. If a
		 // matching key is listed before one of its matching subkeys, REG DELETE /F on the first
		 // removes both. The later iteration then finds the subkey gone, and its commands fail
		 // without stopping the loop.
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 // The two dots are literal characters, not wildcards. findstr /C: takes the string as
		 // written, and WHERE treats only * and ? as wildcards, so this exact text must appear in
		 // each name.
		 component_Removed = "windows-i..o5-codecs.resources";
		 folder_Removed = "Windows\\winsxs";
		 // DIR /A:D /B /S lists every folder under winsxs at any depth, one full path per line.
		 // findstr then keeps the lines containing the name, case-sensitively because /I is
		 // absent. A matching folder F is listed before the folders inside it, and their paths
		 // also contain the name. RD /S /Q on F removes them all, so their own iterations find
		 // nothing left to delete.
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
		 
		 // The pattern *ir50_* makes WHERE match every file under the folder whose name contains
		 // ir50_, in subfolders as well.
		 component_Removed = "ir50_";
		 folder_Removed = "Windows\\System32";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 // In an image without SysWOW64 the WHERE search lists nothing, the loop body never runs,
		 // and the step costs only one cmd start.
		 folder_Removed = "Windows\\SysWOW64";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 // The fragment ends in an underscore, so only names with that character right after iac25
		 // are matched.
		 component_Removed = "iac25_";
		 folder_Removed = "Windows\\System32";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 folder_Removed = "Windows\\SysWOW64";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 
		 // ivfsrc has no delimiter after it, so *ivfsrc* also matches any longer file name that
		 // contains it.
		 component_Removed = "ivfsrc";
		 folder_Removed = "Windows\\System32";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 folder_Removed = "Windows\\SysWOW64";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 // Close releases the resources held for the last finished cmd. The object stays in the
		 // field, and CR_Multimedia_CodecMP3 starts it again after setting new Arguments.
		 Remove_Process.Close();
		}
		
		
		
		/// <summary>
		/// Runs the MP3 removal in four parts. Two side-by-side names go through WinSxS, Manifests
		/// and Winners. Two file fragments go through System32 and SysWOW64. Three single values
		/// are deleted from Drivers32, and one key search runs under Classes by GUID. Like the
		/// Indeo routine, it sets only Arguments, so the rest of StartInfo must already be set up.
		/// </summary>
		private void CR_Multimedia_CodecMP3()
		{
		 component_Removed = "windows-media-mp3acm";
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
		 
		 
		 // A second side-by-side name gets the same three searches. Its steps overwrite both
		 // fields, so nothing from the mp3acm steps carries over.
		 component_Removed = "windows-mp3dmod";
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
		 
		 
		 // *l3codec* also matches l3codeca.acm, the file named in the Drivers32 values below, and
		 // any other file whose name contains l3codec.
		 component_Removed = "l3codec";
		 folder_Removed = "Windows\\System32";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 folder_Removed = "Windows\\SysWOW64";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 component_Removed = "MP3DMOD";
		 folder_Removed = "Windows\\System32";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 folder_Removed = "Windows\\SysWOW64";
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 
		 // From here the target is a known key, so there is no search loop. The key and value
		 // names go straight into one chain of SetACL, SetACL and REG DELETE.
		 component_Removed = "msacm.l3acm";
		 folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Drivers32";
		 // SetACL is applied recursively to the whole Drivers32 key before the value is deleted,
		 // so REG DELETE has full control over that key. /V removes only the named value and keeps
		 // the key and its other values. If no such value exists, REG DELETE fails and the chain
		 // simply ends.
		 Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 
		 // This value name passes through cmd, which expands %SYSTEMDRIVE% from the running system
		 // before REG sees it. On a system whose drive is C:, REG DELETE receives the name
		 // C:\Windows\System32\l3codeca.acm.
		 component_Removed = "%SYSTEMDRIVE%\\Windows\\System32\\l3codeca.acm";
		 folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Drivers32";
		 Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 
		 // This is the same Drivers32 deletion for the SysWOW64 path. Each of the three deletions
		 // reapplies SetACL to the key, so each step works whether or not the ones before it ran.
		 component_Removed = "%SYSTEMDRIVE%\\Windows\\SysWOW64\\l3codeca.acm";
		 folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Drivers32";
		 Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 // The GUID is searched as a substring of key names under Classes. A key named with the
		 // GUID inside braces therefore matches, because the braces fall under the * on either
		 // side of the pattern.
		 component_Removed = "bbeea841-0a63-4f52-a7ab-a9b3a84ed38a";
		 folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
		 // Each matching key is removed together with its subkeys by REG DELETE /F. Before that,
		 // SetACL makes Administrators the owner of the key and every subkey, with full control.
		 Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		 Remove_Process.Start();
		 Remove_Process.WaitForExit();
		 
		 
		 // Releases the last cmd run; no further Start follows in this method.
		 Remove_Process.Close();
		}	
	}
}
