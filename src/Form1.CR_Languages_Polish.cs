/*
 * Deletes Polish language folders, files, registry keys and registry values from an offline
 * Windows image, and optionally from a TEMP_Boot tree and its hive, by running one command line
 * after another through Remove_Process. Each step writes the match text to component_Removed and
 * the search root to folder_Removed, then builds Arguments from those shared fields, so their
 * values at build time decide what is removed. Commands take four shapes: DIR piped to findstr for
 * folders, WHERE for files, REG QUERY for keys, and a direct SetACL plus REG DELETE on one fixed
 * key or value. The first three hand each listed path to SetACL_<arch>.exe, which gives ownership
 * and full control to S-1-5-32-544, the built-in Administrators group, before anything is removed.
 * Keyboard layout and locale entries are removed only when the second boot language box isn't set
 * to Polish (Poland).
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Removes the pl-PL display language from the image mounted at WR8_MountFolder, and from
		/// TEMP_Boot when boot_Wim is "1". Every step runs through Remove_Process. Each Start()
		/// is followed by WaitForExit(), so each command ends before the next one starts, and
		/// every command in a group has finished by the time
		/// the next group begins. APPS\ and TEMP_Boot are resolved from the current directory, so
		/// the working directory must hold APPS\&lt;arch&gt;\SetACL_&lt;arch&gt;.exe.
		/// </summary>
		void CR_Languages_Polish()
		{
			// component_Removed and folder_Removed are shared fields that every step overwrites
			// before it builds its command, and a value stays in place until the next assignment.
			// For example, pl-PL set here serves all four folder scans through SysWOW64 and is
			// only replaced at the winsxs step.
			component_Removed = "pl-PL";
			// Folder roots are relative to WR8_MountFolder and joined with a single backslash.
			// With WR8_MountFolder = C:\Mount, this scan starts at C:\Mount\Program Files\Common
			// Files\microsoft shared\ink.
			folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";
			// FOR /F with tokens=* hands each whole output line of the quoted command to %X,
			// spaces included, so paths under Program Files stay intact. The pipe is escaped as ^|
			// so it belongs to the inner DIR command instead of splitting the outer line. DIR /A:D
			// /B /S prints the full path of every subfolder, and findstr /C: keeps the lines
			// containing the literal text. Because findstr matches the whole path, a folder nested
			// below a pl-PL folder is listed as well.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																	   "\" ^| findstr /C:\"" + component_Removed +
																	   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// This DIR scan is waited for before the scans of the next folders start.
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Same folder command on a different root. findstr compares case-sensitively when no
			// /I is given, so only folders spelled exactly pl-PL match here, not pl-pl.
			folder_Removed = "Windows\\Boot";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																	   "\" ^| findstr /C:\"" + component_Removed +
																	   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// System32 gets the same scan. Any folder whose full path contains pl-PL is owned,
			// opened up and removed.
			folder_Removed = "Windows\\System32";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																	   "\" ^| findstr /C:\"" + component_Removed +
																	   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// If the image has no SysWOW64 folder, nothing DIR prints contains pl-PL, so findstr
			// passes no lines and the FOR body never runs.
			folder_Removed = "Windows\\SysWOW64";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																	   "\" ^| findstr /C:\"" + component_Removed +
																	   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// This wait covers the SysWOW64 command. The ink, Boot and System32 commands
			// started above were each waited for already.
			Remove_Process.Start(); Remove_Process.WaitForExit();

			// The lowercase spelling is needed from here on. Since findstr is case-sensitive, a
			// winsxs folder named with pl-pl would not match the pl-PL text used above.
			component_Removed = "pl-pl";
			// winsxs is scanned for folders again later with polish and 0415_, each pass adding
			// its own match text.
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																	   "\" ^| findstr /C:\"" + component_Removed +
																	   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// From here the steps list files instead of folders. WHERE /r walks the tree and
			// prints the full path of each file whose name matches *pl-pl*, so the asterisks let
			// the text sit anywhere in the file name.
			folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
			// Unlike the folder command, ownership and the access entry are set by two separate
			// SetACL runs before DEL. The & operator chains them unconditionally, so DEL is still
			// tried when a SetACL run fails.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" \"*" +
																		component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			// DEL /A with no attribute removes files whatever their attributes. A match without
			// the archive attribute is removed too.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Backup lies under winsxs, which the folder pass already scanned. That pass removes
			// folders whose path contains pl-pl, so this one catches files named with pl-pl that
			// sit in folders whose names lack it.
			folder_Removed = "Windows\\WinSxS\\Backup";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" \"*" +
																		component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// FileMaps gets the same file pass, with the *pl-pl* pattern still set in
			// component_Removed.
			folder_Removed = "Windows\\winsxs\\FileMaps";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" \"*" +
																		component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The file pass for Manifests is repeated later with polish and with 0415_.
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" \"*" +
																		component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Registry roots are full key paths, not folders under WR8_MountFolder. They resolve
			// only while a hive is loaded under HKEY_LOCAL_MACHINE as WR8_Software. When the key
			// is missing, no matching key is listed and nothing is deleted.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
			// REG QUERY with /S /K /F and *pl-pl* searches key names only, recursively, and prints
			// each matching key's full path for %X. The -ot reg switch points SetACL at registry
			// keys, and REG DELETE /F removes each matched key and its subkeys without a prompt.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																		"\" /S /K /F \"*" + component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Winners is searched with the same key-name pattern. Each SetACL run recurses, so
			// subkeys of a matched key are opened up before the key is deleted.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																		"\" /S /K /F \"*" + component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			// Waits for the Winners query. The PackageDetect and earlier file commands were each
			// waited on already.
			Remove_Process.Start(); Remove_Process.WaitForExit();

			// The findstr step below matches only the lowercase text polish in folder paths. REG
			// QUERY /F ignores case unless /C is given, so the Winners search further down also
			// matches other capitalisations.
			component_Removed = "polish";
			folder_Removed = "Windows\\winsxs";
			// The second RD /S /Q runs on the same path after the first, because & doesn't look at
			// the previous result. Once the first RD has removed the folder, the second finds
			// nothing to remove.
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																	   "\" ^| findstr /C:\"" + component_Removed +
																	   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// File pass for *polish* in Manifests, run after the folder pass above has already
			// removed matching folders under winsxs.
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" \"*" +
																		component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Key-name search for *polish* under Winners in the loaded software hive.
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																		"\" /S /K /F \"*" + component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start(); Remove_Process.WaitForExit();

			// The pattern becomes *7pl.*, so a file matches when 7pl. appears anywhere in its
			// name. Only * and ? act as wildcards in a WHERE pattern, so the dot must appear
			// literally.
			component_Removed = "7pl.";
			folder_Removed = "Windows\\Globalization\\ELS";
			Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" \"*" +
																		component_Removed +
																		"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
			Remove_Process.Start(); Remove_Process.WaitForExit();

			// Here component_Removed holds a value name for REG DELETE /V rather than search text.
			component_Removed = "0415";
			folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
			// No listing is run for this step. SetACL is pointed straight at the fixed Rfc1766
			// key, recursively, and REG DELETE /V then removes only the value named 0415 inside
			// it. The key and its other values stay.
			Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
			Remove_Process.Start(); Remove_Process.WaitForExit();

			// boot.wim
			if (boot_Wim == "1")
			{
				// boot_Wim is compared with the exact string 1, so any other value, including
				// null, skips every TEMP_Boot and WR8_Boot_Software step. Both pl-PL and pl-pl
				// folder scans run, because findstr is case-sensitive.
				component_Removed = "pl-PL";
				// TEMP_Boot is built from the current directory at the moment the string is built.
				// The DIR root is therefore the full path of the TEMP_Boot folder under it.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() +
																		"\\TEMP_Boot" +
																		"\" ^| findstr /C:\"" + component_Removed +
																		"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This lowercase value stays in component_Removed for the WHERE and Winners steps
				// below, so the boot file and key searches use *pl-pl*.
				component_Removed = "pl-pl";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() +
																		"\\TEMP_Boot" +
																		"\" ^| findstr /C:\"" + component_Removed +
																		"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The two RD passes above have been waited for, so this WHERE runs only after they
				// have finished removing folders. A file already deleted by them is simply not
				// listed.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot" +
																			"\" \"*" +
																			component_Removed +
																			"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The boot image's software hive must be loaded under HKEY_LOCAL_MACHINE as
				// WR8_Boot_Software for this search to list anything.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																			"\" /S /K /F \"*" + component_Removed +
																			"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start(); Remove_Process.WaitForExit();
			}

			// The check is an exact, case-sensitive string comparison with the combo box text.
			// When it reads Polish (Poland), every step in this block is skipped, including the
			// nested boot.wim steps. The method then ends with component_Removed holding 0415, or
			// pl-pl if the boot block ran.
			if (Unattended_Boot_ComboBox_Language_2.Text != "Polish (Poland)")
			{
				// The text 0415_ is matched as a substring of folder paths, file names and key
				// names in the steps below.
				component_Removed = "0415_";
				folder_Removed = "Windows\\winsxs";
				// FOR /F collects the whole listing before its body runs. A folder nested inside a
				// matched one is still handed to SetACL and RD after its parent is gone, and those
				// calls then find no folder.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
																		"\" ^| findstr /C:\"" + component_Removed +
																		"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																		".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// File pass for *0415_* under Manifests, left over after the winsxs folder pass
				// above.
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																			"\" \"*" +
																			component_Removed +
																			"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Key-name search for *0415_* under PackageDetect in WR8_Software. Each matched
				// key is taken over and deleted.
				folder_Removed =
					"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																			"\" /S /K /F \"*" + component_Removed +
																			"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The same *0415_* key search under Winners finishes the 0415_ passes in the main
				// image.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																			"\" /S /K /F \"*" + component_Removed +
																			"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start(); Remove_Process.WaitForExit();

				// This WHERE pattern has no asterisks, so only files named KBDPL1.DLL itself
				// match. A name such as KBDPL1.DLL.mui would not match here, unlike the boot.wim
				// steps further down, which wrap the name in *.
				component_Removed = "KBDPL1.DLL";
				folder_Removed = "Windows\\System32";
				// WHERE /r searches the whole System32 tree, so a KBDPL1.DLL in any subfolder is
				// deleted too.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																			"\" \"" +
																			component_Removed +
																			"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// SysWOW64 gets the same exact-name search. If the folder is missing, WHERE lists
				// nothing and the body doesn't run.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																			"\" \"" +
																			component_Removed +
																			"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();
				// KBDPL.DLL needs its own pass because the text KBDPL.DLL doesn't occur in
				// KBDPL1.DLL, and the reverse holds as well.
				component_Removed = "KBDPL.DLL";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																			"\" \"" +
																			component_Removed +
																			"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				// This wait lets the System32 KBDPL.DLL deletion finish before the same name is
				// searched in SysWOW64.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
																			"\" \"" +
																			component_Removed +
																			"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();

				// The layout key name is written straight into folder_Removed, so
				// component_Removed, still KBDPL.DLL, isn't used by these two steps. REG DELETE
				// without /V deletes the key with all its subkeys and values.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000415";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each control set in the loaded WR8_System hive is its own key, so ControlSet001
				// and ControlSet002 are handled in separate steps.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000415";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F";
				Remove_Process.Start(); Remove_Process.WaitForExit();
				// From here component_Removed names the single value that REG DELETE /V removes
				// from DosKeybCodes and Nls\Locale in both control sets.
				component_Removed = "00000415";
				// SetACL takes over the whole DosKeybCodes key recursively, although only the
				// 00000415 value is deleted from it.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();
				// The same value name is deleted from Nls\Locale. Any other values in that key
				// stay.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Second control set for the 00000415 Locale value.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();

				// The 00010415 layout key is deleted whole in both control sets, the same way as
				// 00000415 above.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00010415";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00010415";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F";
				Remove_Process.Start(); Remove_Process.WaitForExit();
				// The value name is now 00010415 and is removed from DosKeybIDs, DosKeybCodes and
				// Nls\Locale in both control sets.
				component_Removed = "00010415";
				// DosKeybIDs is handled only for 00010415. No 00000415 value is removed from it
				// above.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybIDs";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybIDs";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();
				// DosKeybCodes is taken over again, this time to delete the 00010415 value.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();
				// The 00010415 value is deleted from Nls\Locale in ControlSet001, then
				// ControlSet002.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																	   ".exe -on \"" + folder_Removed +
																	   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
																	   folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start(); Remove_Process.WaitForExit();

				// boot.wim
				if (boot_Wim == "1")
				{
					// Nested inside the language check, so these TEMP_Boot steps run only when
					// boot_Wim is 1 and the second language isn't Polish (Poland).
					component_Removed = "0415_";
					// Folders under TEMP_Boot whose paths contain 0415_ are owned, opened up and
					// removed.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() +
																			"\\TEMP_Boot" +
																			"\" ^| findstr /C:\"" + component_Removed +
																			"\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																			".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// component_Removed is still 0415_, so this file search uses *0415_* under
					// TEMP_Boot.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot" +
																				"\" \"*" +
																				component_Removed +
																				"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Key-name search for *0415_* in the boot software hive.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
																				"\" /S /K /F \"*" + component_Removed +
																				"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();
					// Unlike the exact-name main-image steps, this pattern becomes *KBDPL.DLL*, so
					// a file such as KBDPL.DLL.mui under TEMP_Boot matches as well.
					component_Removed = "KBDPL.DLL";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot" +
																				"\" \"*" +
																				component_Removed +
																				"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start(); 
					Remove_Process.WaitForExit();
					// *KBDPL1.DLL* needs its own pass, because *KBDPL.DLL* doesn't match names
					// containing KBDPL1.DLL.
					component_Removed = "KBDPL1.DLL";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot" +
																				"\" \"*" +
																				component_Removed +
																				"*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
																				".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start(); Remove_Process.WaitForExit();
				}
			}
			// Close() releases the Process object's resources without stopping anything. Every
			// command started earlier was waited on, so none is still running when this returns.
			Remove_Process.Close();
		}
	}
}
