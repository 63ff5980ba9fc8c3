/*
 * Deletes one language's folders, files, registry keys and registry values by running a long fixed
 * chain of shell commands, one after another. Each step sets the shared fields component_Removed
 * and folder_Removed and builds an argument string in one of four shapes. A folder step pipes DIR
 * to findstr and ends in RD. A file step uses WHERE and ends in DEL. A key step uses REG QUERY and
 * ends in REG DELETE. A fixed-path step runs SetACL twice and then a single REG DELETE. One
 * ungated group works on the mounted image and its loaded hives, a group gated by the combo box
 * text handles keyboard and locale entries, and two groups gated by boot_Wim repeat parts of that
 * work on TEMP_Boot and the boot software hive. System.IO is imported for
 * Directory.GetCurrentDirectory, which places TEMP_Boot.
 */
using System.IO;

namespace Win8Reducer
{
    public partial class Form1
    {
        /// <summary>
        /// Removes British English files, folders and registry entries from the mounted image at
        /// WR8_MountFolder, and from TEMP_Boot when boot_Wim is "1". Every command runs through
        /// Remove_Process, whose StartInfo is assumed to launch the command shell, since each
        /// argument string begins with "/C". The SetACL and TEMP_Boot paths are relative, so the
        /// current directory must be the tool's own folder. Each item is first given to the
        /// Administrators group (S-1-5-32-544) with full control, and only then deleted.
        /// </summary>
        private void CR_Languages_EnglishUK()
        {
            // component_Removed is a form field, not a local. Each argument string reads the value
            // it holds at the moment the string is built. This value therefore governs every pass
            // until the next assignment, which here means the four folder passes that follow.
            component_Removed = "en-GB";                                                                                                                //en-GB
            // folder_Removed is joined to WR8_MountFolder after a backslash, so it must be
            // relative and have no leading backslash. With a mount folder of C:\Mount, for
            // example, the DIR target becomes C:\Mount\Program Files\Common Files\microsoft
            // shared\ink.
            folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";                                                                                    //Eliminates "Program Files\\Common Files\\microsoft shared\\ink" folders with "en-GB" in them
            // "tokens=* delims= " hands each full path to %X as one piece, so paths with spaces
            // stay whole. The "^|" escapes the pipe so it runs inside the DIR command instead of
            // splitting the FOR line. findstr /C: matches the literal text with case, so "en-GB"
            // here will not match folders named "en-gb".
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Remove_Process is started several times, and each Start is followed by WaitForExit,
            // so these shells never run at the same time. A step may depend on the ones before
            // it, because each has ended before the next one starts.
            Remove_Process.Start();
            // WaitForExit returns when the shell itself ends, which is after every DO body of the
            // FOR loop has run. The exit code is never read, so a failing SetACL, RD or DEL does
            // not stop any later pass in this method.
            Remove_Process.WaitForExit();
            // DIR /B /S prints full paths and findstr tests the whole line, so the text may match
            // in any segment of the path. A folder below a matched folder is listed as well. Once
            // its parent has been removed, its own RD has nothing left to remove.
            folder_Removed = "Windows\\Boot";                                                                                    //Eliminates "Windows\\Boot" folders with "en-GB" in them
            // The loop variable is written %X with a single percent sign because the command
            // arrives through /C on the command line. In a batch file the same variable would have
            // to be written %%X.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Each Start launches a fresh shell from the StartInfo as it stands at that moment, so
            // the shell runs the Arguments string assigned just above and not the one used by any
            // earlier pass.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // System32 is searched over its whole subtree, and every folder path in it goes
            // through findstr. This pass therefore lasts longer than the narrow ones, and only
            // lines that hold the exact text "en-GB" reach SetACL and RD.
            folder_Removed = "Windows\\System32";                                                                    //Eliminates "Windows\\System32" folders with "en-GB" in them
            // In the folder passes, one SetACL call both sets the owner and adds the full-control
            // entry. -rec cont_obj carries both changes down to every folder and file inside, so
            // RD /S then meets items the Administrators group already owns.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            // WaitForExit is called with no time limit. A shell that stops to wait for input would
            // hold this method, and every pass after it, until that shell ends.
            Remove_Process.WaitForExit();
            // If the image has no SysWOW64 folder, DIR writes only an error message. findstr then
            // sees no line containing the text, the FOR loop runs no body, and the pass ends with
            // nothing changed.
            folder_Removed = "Windows\\SysWOW64";                                                                 //Eliminates "Windows\\SysWOW64" folders with "en-GB" in them
            // WR8_Architecture picks both the APPS subfolder and the tool's file name. A value of
            // x64, for example, gives APPS\x64\SetACL_x64.exe, resolved against the current
            // directory.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // This is the last start in the "en-GB" group, and the wait below follows it.
            Remove_Process.Start();                                                                               //Starts the first layer of the compositions folders removal.
            // After this wait every "en-GB" folder pass has finished. The new value assigned to
            // component_Removed below cannot reach a shell that is still running.
            Remove_Process.WaitForExit();
            // findstr is case-sensitive, so the lower-case spelling used in winsxs needs its own
            // pass. It cannot share the "en-GB" pass above.
            component_Removed = "en-gb";                                                                          //en-gb
            // The file system ignores case in paths, so "winsxs" here resolves the same as
            // "WinSxS" in later passes. Case matters only to findstr, which now receives "en-gb".
            folder_Removed = "Windows\\winsxs";                                                                   //Eliminates "Windows\\winsxs" folders with "en-gb" in them (note lower case "gb")
            // The DIR target here is the whole component store. The pass runs one SetACL call and
            // two RD calls for each matching path line, so the number of processes grows with the
            // number of matches.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            // The passes that follow keep reading component_Removed as "en-gb". The next
            // reassignment comes only after both registry searches have run.
            Remove_Process.WaitForExit();
            // From here the passes delete single files instead of folders. Each hit costs two
            // SetACL runs and one DEL, all chained with &, so a step that fails does not stop the
            // next one for the same file.
            folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";                                         //Eliminates "Windows\\BitLockerDiscoveryVolumeContents" files with "en-gb" in them (note lower case "gb")
            // For files, WHERE /r walks the tree and matches "*en-gb*" against file names.
            // Ownership and the ACE are set in two separate SetACL calls before DEL. /A with no
            // attribute lets DEL act on matching files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE takes the folder and the pattern as separate quoted arguments. Here the
            // pattern becomes "*en-gb*", so a file is hit when its name holds that text anywhere.
            folder_Removed = "Windows\\WinSxS\\Backup";                                                           //Eliminates "Windows\\WinSxS\\Backup" files with "en-gb" in them (note lower case "gb")
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // Backup is searched on its own even though it sits under winsxs. The folder pass
            // above removes only folders whose paths hold the text, not loose files that carry it
            // in their names.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // FileMaps is searched after the winsxs folder pass. WHERE therefore finds only
            // matching files whose folders were left standing by that pass.
            folder_Removed = "Windows\\winsxs\\FileMaps";                                                         //Eliminates "Windows\\winsxs\\FileMaps" files with "en-gb" in them (note lower case "gb")
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // A FileMaps file reaches DEL only after both SetACL runs have been tried on it.
            // Because of the & chaining, DEL still runs when either SetACL run fails.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Manifests is searched again later with "english". Files whose names hold both texts
            // are already deleted here, so the later pass simply does not list them.
            folder_Removed = "Windows\\winsxs\\Manifests";                                                        //Eliminates "Windows\\winsxs\\Manifests" files with "en-gb" in them (note lower case "gb")
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // Manifests can hold many files, and each match starts two SetACL processes and one
            // DEL inside the shell. This wait can therefore last much longer than the others.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // REG QUERY matches the /F text without regard to case unless /C is given. This key
            // pass therefore also catches names spelled "en-GB", unlike the findstr folder passes.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";        //Eliminates "en-gb" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect" registry key
            // REG QUERY /S /K /F searches key names only, under the whole subtree, and each match
            // is fed to SetACL with "-ot reg". The hive path names a hive loaded as
            // HKLM\WR8_Software, so that hive must already be loaded when this runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Each matching key reaches %X as the full path that REG QUERY prints, starting with
            // HKEY_LOCAL_MACHINE. Both SetACL and REG DELETE are given that same path.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Winners gets the same "*en-gb*" pattern as PackageDetect and runs after it. The two
            // software hive locations are searched strictly in that order.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";             //Eliminates "en-gb" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This wait closes the last "en-gb" step of the ungated group. All of the work below
            // uses other texts.
            Remove_Process.WaitForExit();
            // The "english" pass runs after the "en-gb" wait above. Folder names holding "english"
            // may lie under paths the earlier passes touched.
            component_Removed = "english";                                                                        //english
            // findstr stays case-sensitive, so "english" matches only the lower-case spelling. A
            // folder path that holds "English" is left in place by this pass.
            folder_Removed = "Windows\\winsxs";                                                                   //Eliminates "Windows\\winsxs" folders with "english" in them
            // The RD runs twice on the same path. The second call repeats the delete for anything
            // still there after the first.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Of the file locations, only Manifests gets an "english" pass. FileMaps, Backup and
            // BitLockerDiscoveryVolumeContents are searched for "en-gb" alone.
            folder_Removed = "Windows\\winsxs\\Manifests";                                                        //Eliminates "Windows\\winsxs\\Manifests" files with "english" in them
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This REG QUERY ignores case, so key names under Winners that hold "English" or
            // "ENGLISH" are deleted along with "english".
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";                  //Eliminates "english" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();                                                                               //Starts the second layer of composition file removal.
            Remove_Process.WaitForExit();
            // The files in Globalization\ELS are matched by the "7en." fragment, searched as
            // "*7en.*". The dot keeps the match tied to the spot just before a file extension.
            component_Removed = "7en.";                                                                           //7en.
            // WHERE receives the pattern "*7en.*", so a file name must contain that exact run of
            // characters, dot included. WHERE /r looks in every folder below ELS.
            folder_Removed = "Windows\\Globalization\\ELS";                                                                    //Eliminates components in the "Windows\\Globalization\\ELS" folders
            // This ELS pass and the Rfc1766 and English_UK steps after it sit outside every
            // condition, so they run on every call of this method.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();                                                                         //Starts the third layer of composition file removal.
            // Unlike every earlier value, "0809" is not a search pattern. It goes to REG DELETE /V
            // as the exact name of the single value to remove.
            component_Removed = "0809";                                                                           //0809
            // This step and the next one target fixed key paths, so no FOR loop is used. The
            // string runs SetACL twice and REG DELETE once against folder_Removed itself.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";                       //Removes the "0809" value from the "HKLM\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766" registry key
            // Only the single value "0809" is deleted (/V), and the Rfc1766 key itself stays.
            // Ownership is still taken on the whole key, recursively.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            // If the "0809" value is absent, REG DELETE reports an error and the shell ends.
            // Nothing later depends on that result.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The whole English_UK key is deleted here, since no /V is given. Only ControlSet001
            // is handled for this key.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\English_UK";                          //Removes the whole "English_UK" directory in the "HKLM\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\English_UK" registry key
            // Without /V, REG DELETE removes the English_UK key together with all of its subkeys
            // and values. /F skips the confirmation prompt, which would otherwise leave the shell
            // waiting for an answer.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // boot_Wim is compared as the string "1". Any other value, including null, skips the
            // boot image work.
            if (boot_Wim == "1")                                                                                                                //If the "boot.wim" file needs tweaking, then this area is done.
            {
                                                                                            //Starts Setacl.exe to take ownership of the "TEMP_Boot" folder first:
                component_Removed = "en-GB";
                // This targets TEMP_Boot under the current directory, not the mounted image.
                // Folders are matched case-sensitively, so "en-GB" and "en-gb" each get their own
                // pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The TEMP_Boot path is absolute and comes from Directory.GetCurrentDirectory when
                // the string is built, while the APPS path stays relative. Both resolve against
                // the same current directory, so that directory must not change while this block
                // runs.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The first TEMP_Boot pass has already removed folders whose paths hold "en-GB".
                // This second pass finds only paths where the lower-case spelling appears.
                component_Removed = "en-gb";
                // component_Removed stays "en-gb" for the file pass and the registry pass that
                // follow.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                                                                                            //Starts Setacl.exe to take ownership of the files present in the "TEMP_Boot" folder next:
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // This file pass walks all of TEMP_Boot, including folders the two folder passes
                // left standing. It deletes each file whose name holds "en-gb".
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WR8_Boot_Software is the boot image's software hive. It is loaded apart from
                // WR8_Software.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";             //Eliminates "en-gb" components in the "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
                // Like the key passes on WR8_Software, this search ignores case, so both spellings
                // are matched under the boot hive's Winners key.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Whichever way the boot_Wim test goes, component_Removed is reassigned before the
                // next string reads it. The value this block leaves behind has no effect on the
                // code below.
                Remove_Process.WaitForExit();
            }
            // The match is on the exact display text of the combo box. When the setup language is
            // English (United Kingdom), the UK keyboard files and layout keys in this block are
            // all kept.
            if (Unattended_Boot_ComboBox_Language_2.Text != "English (United Kingdom)")
            {
                // The trailing underscore narrows the match to names where "0809" comes right
                // before "_". This keeps hits on other text that only contains "0809" out of the
                // match.
                component_Removed = "0809_";                                                                                                //0809_
                // The block repeats the winsxs folder, FileMaps, Manifests, PackageDetect and
                // Winners passes, first with "0809_" and then with "452_", in the same order as
                // the "en-gb" group.
                folder_Removed = "Windows\\winsxs";                                                                                                //Eliminates "Windows\\winsxs" folders with "0809_" in them (note the underscore)
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // FileMaps is searched with "*0809_*" after the folder pass, so it finds only
                // matching file names in folders that pass left in place.
                folder_Removed = "Windows\\winsxs\\FileMaps";                                                                                  //Eliminates "Windows\\winsxs\\FileMaps" files with "0809_" in them (note the underscore)
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests uses the same pattern. When a folder pass has already removed a file's
                // parent, WHERE simply does not list that file.
                folder_Removed = "Windows\\winsxs\\Manifests";                                                                                 //Eliminates "Windows\\winsxs\\Manifests" files with "0809_" in them (note the underscore)
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The key pattern becomes "*0809_*". REG QUERY ignores case, but digits and an
                // underscore have no case, so for this text case-insensitive matching makes no
                // difference.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";        //Eliminates "0809_" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect" registry key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";             //Eliminates "0809_" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();                                                                                            //Starts Setacl.exe to take ownership of the registry folders mentioned above.
                Remove_Process.WaitForExit();
                // The "452_" pass runs after the "0809_" wait, with the same folder, FileMaps,
                // Manifests and two registry targets.
                component_Removed = "452_";                                                                                        //452_
                // component_Removed changes only at this assignment, so every string below up to
                // the next one searches for "452_" in the same five places.
                folder_Removed = "Windows\\winsxs";                                                                                        //Eliminates "Windows\\winsxs" folders with "452_" in them (note the underscore)
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\FileMaps";                                                                           //Eliminates "Windows\\winsxs\\FileMaps" files with "452_" in them (note the underscore)
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";                                                                          //Eliminates "Windows\\winsxs\\Manifests" files with "452_" in them (note the underscore)
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A key whose name holds both "0809_" and "452_" was already deleted by the
                // earlier PackageDetect pass, so this query does not list it again.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";        //Eliminates "452_" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect" registry key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";             //Eliminates "452_" components in the "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();                                                                                            //Starts Setacl.exe to take ownership of the registry folders mentioned above.
                Remove_Process.WaitForExit();
                // This step is about the UK keyboard layout file names.
                component_Removed = "KBDUK";                                                                                        //KBDUK
                // WHERE /r descends into every subfolder of System32. A file whose name starts
                // with "KBDUK" is therefore deleted wherever it sits below System32, not only at
                // its top level.
                folder_Removed = "Windows\\System32";                                                                                        //Eliminates "Windows\\System32" components with "KBDUK" in them
                // The pattern has no leading "*", so only names that start with "KBDUK" match.
                // That takes in both KBDUK and KBDUKX files in System32.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                // Each path that WHERE prints becomes one %X, so DEL removes exactly the files
                // WHERE listed, one at a time, after their owner and rights have been changed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SysWOW64 pass reuses component_Removed unchanged from the System32 pass.
                // Only folder_Removed differs between the two strings.
                folder_Removed = "Windows\\SysWOW64";                                                                                   //Eliminates "Windows\\SysWOW64" components with "KBDUK" in them
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();                                                                                            //Starts the second layer of Language file removal
                // The "00000809" layout key is removed in both ControlSet001 and ControlSet002. If
                // only one were cleared, the other control set would still list the layout.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000809";                                         //Removes the "00000809" directory in "HKLM\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts"
                // Here -rec cont_obj takes ownership of the whole 00000809 key tree. REG DELETE,
                // which removes the key and everything under it, then meets subkeys already owned
                // by the Administrators group.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();                                                                                            //Starts the third layer of Language file removal
                Remove_Process.WaitForExit();
                // If the hive has no ControlSet002, SetACL and REG DELETE both fail on the missing
                // path and the shell exits. The outcome is not checked, so the steps after it
                // still run.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000809";                         //Removes the "00000809" directory in "HKLM\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                // At this point the 00000809 layout key is handled in both control sets. The next
                // four steps remove values named "00000809" from other keys.
                Remove_Process.WaitForExit();
                // From here on, component_Removed is a value name deleted with /V. The
                // DosKeybCodes and Nls\Locale keys themselves are kept.
                component_Removed = "00000809";                                                                                             //00000809
                // Only the value named "00000809" is removed here. Any other values in
                // DosKeybCodes stay as they are.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";                                   //Removes the "00000809" value in "HKLM\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes"
                // Registry values carry no security of their own, so the owner and rights set on
                // the DosKeybCodes key are what REG DELETE /V relies on.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";                       //Removes the "00000809" value in "HKLM\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same "00000809" value is removed from Nls\Locale in both control sets.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";                                    //Removes the "00000809" value in "HKLM\\WR8_System\\ControlSet001\\Control\\Nls\\Locale"
                // Nls\Locale gets the same /V removal as DosKeybCodes, ControlSet001 first and
                // ControlSet002 next.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";                              //Removes the "00000809" value in "HKLM\\WR8_System\\ControlSet002\\Control\\Nls\\Locale"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();                                                                                            //Starts the second layer of Language file removal
                // The "00000452" layout key is removed in both control sets, in the same way as
                // "00000809" above.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000452";                                        //Removes the "00000452" directory in "HKLM\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts"
                // component_Removed still holds "00000809" here, but these two key deletes do not
                // read it. The key name is part of folder_Removed.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();                                                                                          //Starts the third layer of Language file removal
                Remove_Process.WaitForExit();
                // ControlSet002 is handled after ControlSet001, as in every paired step. A failure
                // in the first does not keep the second from running.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000452";                       //Removes the "00000452" directory in "HKLM\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The "00000452" value is removed from DosKeybCodes and Nls\Locale in both control
                // sets.
                component_Removed = "00000452";                                                                                          //00000452
                // With component_Removed now "00000452", this command and the three after it
                // delete that value name in DosKeybCodes and Nls\Locale of both control sets.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";                                //Removes the "00000452" value in "HKLM\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";                   //Removes the "00000452" value in "HKLM\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";                                //Removes the "00000452" value in "HKLM\\WR8_System\\ControlSet001\\Control\\Nls\\Locale"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";                          //Removes the "00000452" value in "HKLM\\WR8_System\\ControlSet002\\Control\\Nls\\Locale"
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec" +
                    " cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // After this wait, all edits this method makes to the WR8_System hive are
                // complete.
                Remove_Process.WaitForExit();
                // This nested boot image block runs only when both conditions hold: boot_Wim is
                // "1" and the setup language is not English (United Kingdom).
                if (boot_Wim == "1")                                                                                                                //If the "boot.wim" file needs tweaking, then this area is done.
                {
                    // The "0809_" folder and file passes in TEMP_Boot share this value with the
                    // boot software hive query below.
                    component_Removed = "0809_";                                                                                            //0809_
                                                                                            //Starts Setacl.exe to take ownership of the "TEMP_Boot" folder first:
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // The "0809_" folder pass runs DIR over the whole TEMP_Boot tree and findstr
                    // over each full path. It then takes ownership of and removes matching
                    // folders, just as in the mounted image.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                                                                                            //Starts Setacl.exe to take ownership of the files present in the "TEMP_Boot" folder next:
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    // The file pass uses "*0809_*" over all of TEMP_Boot, so it reaches files in
                    // folders the folder pass left in place.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Only Winners is cleared in the boot software hive. PackageDetect there is
                    // not touched by this method.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";             //Eliminates "0809_" components in the "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
                    // The boot hive's Winners key is searched with "*0809_*" without regard to
                    // case, the same pattern used on the mounted image's Winners key.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();                                                                                            //Starts Setacl.exe to take ownership of the registry folders mentioned above.
                    Remove_Process.WaitForExit();


                    // The "452_" passes repeat the "0809_" steps against TEMP_Boot and the boot
                    // software hive.
                    component_Removed = "452_";                                                                                         //452_
                                                                                            //Starts Setacl.exe to take ownership of the "TEMP_Boot" folder first:
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // The "452_" folder pass starts only after the "0809_" registry pass has
                    // exited. The TEMP_Boot and boot hive work stays in a strict sequence.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                                                                                            //Starts Setacl.exe to take ownership of the files present in the "TEMP_Boot" folder next:
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";             //Eliminates "452_" components in the "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" registry key
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();                                                                                            //Starts Setacl.exe to take ownership of the registry folders mentioned above.
                    Remove_Process.WaitForExit();


                    // In TEMP_Boot the keyboard files are named in full and matched as
                    // "*KBDUK.DLL*" and "*KBDUKX.DLL*". Each name needs its own WHERE pass.
                    component_Removed = "KBDUK.DLL";                                                                                     //KBDUK.DLL
                                                                                            //Starts Setacl.exe to take ownership of the files present in the "TEMP_Boot" folder:
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    // The pattern here is "*KBDUK.DLL*", with stars on both sides. Unlike the
                    // System32 pass, a name need not start with the text, but ".DLL" must follow
                    // KBDUK directly.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // KBDUKX.DLL needs its own pass because "*KBDUK.DLL*" requires a dot right
                    // after KBDUK, so the X name does not match that pattern.
                    component_Removed = "KBDUKX.DLL";
                                                                                            //Starts Setacl.exe to take ownership of the files present in the "TEMP_Boot" folder next:
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    // As in the other TEMP_Boot file passes, WHERE walks the entire tree, so a
                    // matching DLL in any folder below TEMP_Boot is deleted.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();                                                                                            //Starts the second layer of Language file removal.
                }
            }
            // Close releases the Process resources after the last wait. It runs on every path
            // through this method.
            Remove_Process.Close();
        }
    }
}
