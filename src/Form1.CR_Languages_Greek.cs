/*
 * Strips Greek language resources, and unless Greek is the chosen setup language also the Greek
 * keyboard layouts, from an offline Windows image and its boot image by launching one command line
 * after another through the shared Remove_Process. Each step puts a search text or value name into
 * component_Removed and a root folder or registry path into folder_Removed, then builds the
 * command string from those fields plus WR8_MountFolder and WR8_Architecture. Every step has one
 * of four shapes: a folder listing filtered by findstr, a recursive WHERE file search, a REG QUERY
 * key-name search, or a fixed key or value path. In each shape, every match is first handed to the
 * SetACL tool under APPS to take ownership and full control, and is then deleted. No step reads
 * the result of another; the steps are linked only by the order in which the two fields are
 * assigned.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Win8Reducer
{
    //Create, Remove, Languages
    //This class is here to Remove_ provide Functions_ to delete the unneeded Microsoft Windows Language components
    public partial class Form1 : Form
    {
        //=========================================================================================Language 019

        private void CR_Languages_Greek()
        {
                // Removes the Greek files, folders and registry entries from the mounted image.
                // When boot_Wim is "1" it does the same in the boot image. Unless Greek is the
                // chosen setup language, it also removes the Greek keyboard layouts. Every step
                // reuses Remove_Process: it sets Arguments, then calls Start, so Arguments must be
                // assigned before each Start. This mixed-case text is the one searched for in the
                // first four folder scans.
                component_Removed = "el-GR";

                //Microsoft-Windows-InputMethod-TIP-EL-Package Object: Language Pack specific
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink"; //deletes gr-specific directories
                // How the folder command works: DIR /A:D /B /S lists every folder below the root
                // as a full path, one per line. The pipe is written ^| so that it belongs to the
                // command inside FOR's parentheses and does not split the outer line. findstr /C:
                // keeps the lines that contain the text literally, and FOR /F runs the DO part
                // once for each kept line, with that path in %X. Example: with WR8_MountFolder
                // D:\Mount, a folder D:\Mount\Program Files\Common Files\microsoft
                // shared\ink\el-GR is kept and removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                // Each scan in this group is waited for before the next one is set up and
                // started, so no two of them run side by side.
                Remove_Process.Start();
                // WaitForExit has no timeout, so a command that never ends, such as a tool that
                // stops to wait for input, would hold this method here indefinitely. Neither the
                // exit code nor any output is read, so a failing step does not prevent the next
                // one from running.
                Remove_Process.WaitForExit();

                // This step and the two below repeat the same scan; only the root changes:
                // Windows\Boot, then System32, then SysWOW64.
                folder_Removed = "Windows\\Boot"; //deletes gr-specific directories
                // tokens=* with delims set to a space gives FOR everything after the leading
                // spaces of each line as one token, so a folder path that contains spaces reaches
                // the DO part whole, and %X is quoted there for the same reason. Example:
                // D:\Mount\Windows\Boot\Some Dir\el-GR stays one value and is not cut after Some.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                // Calling Start again on the same Process object after the previous process has
                // exited launches a new process from the current StartInfo. The bool that Start
                // returns is ignored.
                Remove_Process.Start();
                // Nothing from the Boot scan is read back. The System32 step below runs its own
                // fresh DIR, so it does not depend on whether this scan matched anything.
                Remove_Process.WaitForExit();

                // findstr matches against the whole path, not only the last folder name, so
                // folders nested inside an el-GR folder also pass the filter. DIR lists a parent
                // before its children, so the parent's RD /S usually removes them first, and their
                // later iterations find nothing left to delete.
                folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                // The DO part chains commands with &, which runs each command whatever the
                // previous one returned. SetACL gets the path with -on and -ot file, then an owner
                // action naming S-1-5-32-544, the well-known SID of the built-in Administrators
                // group, then an ace action that grants that group full control. -rec cont_obj
                // applies both actions down the tree, and RD /S /Q then deletes the folder tree
                // without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                // If the program set in StartInfo cannot be launched, Start throws, and the
                // exception leaves this method at that point, so the later steps and the Close at
                // the end do not run.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // On an image without SysWOW64, DIR writes its error to stderr, so FOR gets no
                // lines and nothing is deleted.
                folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                // The DO part ends with RD /S /Q twice on the same %X. When the first RD removes
                // the folder, the second only reports that the path is missing. A path that DIR
                // did not print is never passed on, because FOR iterates only over lines on
                // standard output.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                // Waits for the last process of this group to exit before the winsxs group starts.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                
                // findstr /C: compares case-sensitively unless /I is given. The search text
                // therefore has to be written in the same case as the names it should match.
                component_Removed = "el-gr"; //this should be LOWERCASE this time

                // DIR /A:D lists folders only. Files whose names contain the text are left to the
                // WHERE steps that follow.
                folder_Removed = "Windows\\winsxs"; //deletes gr-specific directories
                // Example: a winsxs folder whose name contains _el-gr_ passes findstr and its
                // whole tree is removed, while a name written with EL-GR in upper case is left
                // untouched by this step. Because the full path is scanned, a folder that merely
                // sits below such a folder is listed as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                // The winsxs folder scan is waited for, so it has ended before the file
                // scans below walk the same tree.
                Remove_Process.Start();
                // RD /S removes every file inside each matched winsxs folder, so the file searches
                // that follow find only matching files outside those folders, for example files
                // directly under winsxs\Backup, FileMaps and Manifests, whose own folder names do
                // not contain the text.
                Remove_Process.WaitForExit();

                // WHERE /r walks the root recursively and prints the full path of every file that
                // matches the pattern. The text is wrapped in *...*, so for "el-gr" any file name
                // containing el-gr anywhere matches. File steps call SetACL twice, owner first and
                // then the ACE, and end with DEL instead of RD.
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; //deletes gr-specific files
                // DEL /A with no attribute selects matching files whatever their attributes,
                // archive set or not. /F also removes read-only files among them, and /Q
                // suppresses the prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                // When the folder holds no matching file, or does not exist, WHERE prints no path,
                // FOR runs no iteration, and the step ends without changing anything. The exit
                // status is ignored here as in every step, so an empty result and a failed search
                // look the same to this method.
                Remove_Process.Start();
                // WaitForExit returns once the command interpreter has exited. The interpreter
                // runs the DO commands for every printed path one after another before it exits,
                // so all SetACL and DEL work for this root is finished at this point.
                Remove_Process.WaitForExit();

                // The case of the path (WinSxS or winsxs) makes no difference to the file system;
                // only the findstr search text is case-sensitive.
                folder_Removed = "Windows\\WinSxS\\Backup"; //deletes gr-specific directories
                // Example: with WR8_MountFolder D:\Mount, WHERE searches
                // D:\Mount\Windows\WinSxS\Backup and everything below it for *el-gr*. A file named
                // abc_el-gr_def in any subfolder is printed with its full path, taken over, and
                // deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                // WR8_MountFolder is inserted into the line as it is, between double quotes, so it
                // has to be a path with no double-quote character in it for the quoting of the
                // whole command to hold.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // FileMaps is searched for files only. Folders under it whose names contain el-gr
                // were already handled by the winsxs folder scan, which covers the whole winsxs
                // tree.
                folder_Removed = "Windows\\winsxs\\FileMaps"; //deletes gr-specific directories
                // This command line is built the same way as the Backup one; it differs only in
                // the root folder taken from folder_Removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests"; //deletes gr-specific directories
                // DEL /F overrides only the read-only attribute, not file permissions. The owner
                // change and the full-control entry made first are what let DEL succeed on files
                // the current account could not delete before.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                // Ownership is taken before the access entry is added because the owner of a file
                // can always rewrite its permissions, so the ace action succeeds even where the
                // old access list gave Administrators no rights.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG QUERY /S /K /F searches key names only, recursively, and prints each
                // matching key as a full path. REG DELETE then removes that key and everything
                // under it. Without /C, /F ignores case, so the lowercase text also finds
                // mixed-case key names. The path only exists while a hive is loaded at
                // HKLM\WR8_Software; if none is loaded, the query prints no keys and nothing is
                // deleted.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect"; //deletes gr-specific directories
                // For registry objects SetACL takes -ot reg and runs the same two actions, as two
                // separate calls.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";  //fast version of the remove (save Unicode name)!
                // Example: a key named Some-Package~el-GR~1 under PackageDetect matches *el-gr*.
                // REG QUERY prints its full path, SetACL gives Administrators ownership and full
                // control over the key and its subkeys, and REG DELETE /F removes it without a
                // prompt.
                Remove_Process.Start();
                // REG QUERY also lists a matching key that sits below another matching key. If the
                // parent's delete has already removed it, the later REG DELETE fails on its own
                // and the loop goes on to the next line.
                Remove_Process.WaitForExit();

                // Same key-name search as PackageDetect, under SideBySide\Winners.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; //deletes gr-specific directories
                // Winners is searched with the same lowercase text and handled with the same
                // per-key sequence; only the root key in folder_Removed changes.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";  //fast version of the remove (save Unicode name)!
                // Waits for the last registry deletion before the Rfc1766 value is removed.
                Remove_Process.Start(); Remove_Process.WaitForExit();


                // From here on, component_Removed is used as an exact registry value name, not a
                // search pattern. REG DELETE /V removes only the value with exactly that name and
                // leaves the key in place.
                component_Removed = "0408"; //Removes Typing (-keys) for Locale/Language

                // From here on, folder_Removed names the key itself. It is used directly as the
                // SetACL target and the REG DELETE key, not as a root to search below, while
                // component_Removed supplies the value name.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                // Ownership and full control are set on the whole Rfc1766 key tree (-rec
                // cont_obj), even though only one value is deleted.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // REG DELETE with /V and /F removes only the named value and leaves Rfc1766 and
                // its other values in place. If the value is absent, REG reports an error and the
                // method carries on, because only the wait is observed.
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // boot_Wim is compared with the string "1". Any other value, including null, skips
                // the boot image.
                if (boot_Wim == "1") { //Also remove from Boot.wim

                        // The boot image is expected under TEMP_Boot in the process's current
                        // directory at the time of the call. If the current directory has changed,
                        // these scans point at a different folder.
                        component_Removed = "el-GR"; //Microsoft-Windows-InputMethod-TIP-EL-Package Object: Language Pack specific

                        // In the boot image a single folder scan covers the whole tree instead of
                        // a list of roots.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                        // This first boot-image scan uses the mixed-case el-GR text, like the
                        // first main-image group. Example: with a current directory of C:\Tool,
                        // DIR lists C:\Tool\TEMP_Boot and every folder below it, and any path that
                        // contains el-GR is removed.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Lowercase for the same findstr case rule as in the main image.
                        component_Removed = "el-gr"; //this should be LOWERCASE this time

                        // Second pass over the same boot tree, with the lowercase text. DIR runs
                        // afresh after the first pass has finished, so folders already removed are
                        // not listed again, and findstr keeps the remaining paths that contain
                        // el-gr in lower case.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Files whose names contain el-gr anywhere in the boot tree.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        // The folders removed by the two DIR passes took their files with them, so
                        // this search finds matching file names only in the folders that remain.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Expects a hive loaded at HKLM\WR8_Boot_Software; if it is missing, the
                        // query matches nothing.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; //deletes gr-specific directories
                        // In the boot hive only SideBySide\Winners is searched. PackageDetect and
                        // the Rfc1766 value are handled only in the main image's software hive.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; //fast version of the remove (save Unicode name)!
                        // End of the boot-image language block. folder_Removed still holds this
                        // boot hive path afterwards, but the keyboard branch assigns its own roots
                        // before it uses the field.
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                }
                
                // Exact, case-sensitive comparison with the combo box text. Only "Greek (Greece)"
                // keeps the keyboard files and keys; any other text, including an empty box,
                // removes them.
                if (Unattended_Boot_ComboBox_Language_2.Text != "Greek (Greece)") { //create a conditional for keeping the kbd of selected language packs.

                        // Matches names containing "0408_". The trailing underscore limits the
                        // match to places where those digits are followed by an underscore.
                        // Example: "x_0408_y" matches, "x04080y" does not.
                        component_Removed = "0408_";//Microsoft-Windows-InputMethod-TIP-EL-Package Object: Language Pack specific
                        // This scan and the others in the branch reuse the folder, file and key
                        // shapes from above, only with 0408_ as the text. Example:
                        // D:\Mount\Windows\winsxs\abc_0408_def passes findstr and is removed as a
                        // whole tree.
                        folder_Removed = "Windows\\winsxs"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Only Manifests is searched for files containing 0408_ in the main image;
                        // Backup and FileMaps are not searched again for this text.
                        folder_Removed = "Windows\\winsxs\\Manifests"; //deletes gr-specific directories
                        // WHERE receives *0408_*, so a manifest named a_0408_b.manifest matches
                        // and one named a0408b.manifest does not, because the underscore is part
                        // of the pattern.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();


                        // REG QUERY /F wraps the text as "*0408_*", so any key name with 0408_
                        // anywhere in it is deleted along with its subkeys.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect"; //deletes gr-specific directories
                        // 0408_ contains no letters, so case plays no part in this key-name match.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";//fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Same key-name search under Winners; as with PackageDetect, each match is
                        // deleted together with all its subkeys.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";//fast version of the remove (save Unicode name)!
                        // Waits for the last registry search before the keyboard DLLs are removed.
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // The main-image DLL steps pass the name with no wildcards. WHERE
                        // therefore matches only files named exactly KBDHE.DLL, in any subfolder
                        // of the root.
                        component_Removed = "KBDHE.DLL"; //Removes keyboard layout for Greece

                        // Each DLL is searched under System32 and then SysWOW64. Where SysWOW64
                        // does not exist, WHERE prints nothing to stdout and no deletion runs.
                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        // Example: for the root D:\Mount\Windows\System32, WHERE prints
                        // D:\Mount\Windows\System32\KBDHE.DLL, and each printed copy gets the
                        // owner change, the full-control entry and DEL in turn.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        // For every copy WHERE prints, three commands run one after another inside
                        // the same interpreter: SetACL for the owner, SetACL for the access entry,
                        // then DEL.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // The SysWOW64 path is built from WR8_MountFolder again, not from the
                        // System32 path above, so each root is searched on its own.
                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        // Waits for the SysWOW64 search before the next DLL name is set.
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // The remaining layout DLLs each get the same System32 and SysWOW64 pair;
                        // only component_Removed changes.
                        component_Removed = "KBDHE220.DLL"; //Removes keyboard layout for Greece

                        // KBDHE220.DLL follows the same pattern. Since no wildcard is added, this
                        // search does not match KBDHE.DLL, and the KBDHE.DLL search above did not
                        // match KBDHE220.DLL.
                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        // Both roots are searched with /r, so copies of the DLL in deeper
                        // subfolders below either root are deleted too.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                        // Each DLL name has to be in component_Removed before its System32 step,
                        // and the SysWOW64 step reads the same value. Moving this assignment below
                        // either step would make that step search for the previous DLL.
                        component_Removed = "KBDHE319.DLL"; //Removes keyboard layout for Greece

                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                        // KBDHELA2.DLL: the only difference from the previous pair of steps is the
                        // text in component_Removed.
                        component_Removed = "KBDHELA2.DLL"; //Removes keyboard layout for Greece

                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // KBDHELA3.DLL is a different exact name from KBDHELA2.DLL; it gets its
                        // own pair of WHERE searches, which share only the roots with the pair
                        // before it.
                        component_Removed = "KBDHELA3.DLL"; //Removes keyboard layout for Greece

                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // BDGKL.DLL does not start with KBDHE but is handled exactly like the
                        // others, with an exact-name search under both roots.
                        component_Removed = "BDGKL.DLL"; //Removes keyboard layout for Greece

                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // KBDHEPT.DLL is the last main-image DLL. After its SysWOW64 step,
                        // component_Removed changes meaning again, from a file name to a registry
                        // value name.
                        component_Removed = "KBDHEPT.DLL"; //Removes keyboard layout for Greece

                        folder_Removed = "Windows\\System32"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start(); 
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\SysWOW64"; //deletes gr-specific directories
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\""; //fast version of the remove (save Unicode name)!
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // An offline hive has no CurrentControlSet link, because that link is
                        // created at boot, so ControlSet001 and ControlSet002 are both changed. If
                        // one of them is missing from the hive, REG DELETE fails for that path and
                        // the next step still runs. Keyboard Layouts entries are deleted as whole
                        // keys (no /V), together with their subkeys.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000408";
                        // SetACL is aimed at the key itself here, not at a search result, so
                        // ownership is taken of exactly the key that REG DELETE removes next.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        // WaitForExit covers all three commands chained with & in this line,
                        // because the two SetACL calls and REG DELETE run inside the one command
                        // interpreter, which exits only after the last of them.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000408";
                        // This path differs from the one above only in the control-set number.
                        // Both are complete paths, and no part of them comes from
                        // component_Removed.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // The same value name is deleted from DosKeybCodes here and from
                        // Nls\Locale below; component_Removed is not reassigned in between.
                        component_Removed = "00000408";
                        // DosKeybCodes sits under Keyboard Layout, singular, which is a different
                        // key from the Keyboard Layouts key used above. The two names differ by
                        // one letter, so an edit that swaps them would point the step at a key
                        // that does not hold this value.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        // A value delete on DosKeybCodes leaves the key and its other values in
                        // place.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // Nls\Locale values are removed by name, reusing the layout ID set above.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        // After this step the 00000408 entries are gone from Keyboard Layouts,
                        // DosKeybCodes and Nls\Locale in both control sets, six commands in all.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                                                
                        // Layout IDs 00010408 to 00060408 follow the same pattern. The key of that
                        // ID is deleted under Keyboard Layouts, then the value with that name
                        // under DosKeybCodes and Nls\Locale (and DosKeybIDs for 00010408), each in
                        // both control sets. Example: for "00030408" the removed key is Keyboard
                        // Layouts\00030408, and the removed values are DosKeybCodes\00030408 and
                        // Nls\Locale\00030408. The key steps take the ID only from folder_Removed.
                        // At this point component_Removed still holds the previous ID, so it must
                        // be reassigned before the /V steps of each ID.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00010408";
                        // ControlSet001 is handled before ControlSet002, in the same order as for
                        // 00000408. The two control sets are separate keys, so the order does not
                        // change the result.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00010408";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // DosKeybIDs is cleared only for this ID; the other IDs touch only
                        // DosKeybCodes and Nls\Locale.
                        component_Removed = "00010408";
                        // DosKeybIDs gets a /V delete of the value 00010408 in both control sets.
                        // If that value is absent, REG prints an error and nothing changes.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybIDs";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        // component_Removed is assigned just before the DosKeybIDs steps, so the
                        // DosKeybCodes and Locale steps that follow use the same ID without
                        // assigning it again.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybIDs";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // component_Removed is still "00010408", so this removes the value of that
                        // name from DosKeybCodes.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();



                        // Traced for this ID: component_Removed was set to 00010408 before
                        // DosKeybIDs, so all six value deletions for it, in DosKeybIDs,
                        // DosKeybCodes and Nls\Locale of both sets, use that name.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();



                        // Same key, DosKeybCodes and Nls\Locale sequence for 00020408.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00020408";
                        // The key steps for 00020408 come before component_Removed is reassigned.
                        // While these two commands run it still reads 00010408, which they do not
                        // use.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00020408";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // From this assignment on, the DosKeybCodes and Locale value deletions
                        // target 00020408.
                        component_Removed = "00020408";
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        // As in every /V step, the value name follows /V in quotes, so it is
                        // passed as one argument even if it contained spaces.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();



                        // Same sequence for 00030408.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00030408";
                        // Traced for 00030408: after these two key deletions, Keyboard
                        // Layouts\00030408 is gone from ControlSet001 and ControlSet002, but
                        // DosKeybCodes and Nls\Locale still hold values named 00030408 until the
                        // next four steps run.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00030408";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        component_Removed = "00030408";
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();



                        // Same sequence for 00040408.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00040408";
                        // 00040408 goes through the same six commands in the same order: two key
                        // deletions, then two DosKeybCodes value deletions, then two Locale value
                        // deletions.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00040408";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        component_Removed = "00040408";
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                        // Same sequence for 00050408.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00050408";
                        // For 00050408, as for the other IDs, a layout that is absent from the
                        // image makes each of its six commands fail in its own process, and this
                        // method goes on to the next step.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00050408";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        component_Removed = "00050408";
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        // Same sequence for 00060408, the last layout ID handled.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00060408";
                        // 00060408 is the last layout ID; after its Locale steps, the branch
                        // either moves on to the boot image or ends.
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00060408";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        component_Removed = "00060408";
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();


                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                        // Nested in the keyboard branch, so this boot-image pass runs only when
                        // the keyboards are removed and boot_Wim is "1".
                        if (boot_Wim == "1") { //Also remove from Boot.wim

                                // Same "0408_" text as the main-image pass. Here one folder scan
                                // and one file scan cover the whole TEMP_Boot tree.
                                component_Removed = "0408_";
                                // DIR lists folders only; files containing 0408_ are handled by
                                // the WHERE step below.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; //fast version of the remove (save Unicode name)!
                                // The folder scan of TEMP_Boot with 0408_ matches against the full
                                // path, so any folder below a matching one is also listed and is
                                // removed along with it.
                                Remove_Process.Start();
                                // The boot-image keyboard pass keeps the same order as the main
                                // image: folders, then files, then keys, then the named DLLs.
                                Remove_Process.WaitForExit();

                                // A file is listed here only if it lies outside the folders the
                                // previous step removed, because WHERE runs after that step has
                                // finished.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();

                                // In the boot hive only SideBySide\Winners is searched for 0408_.
                                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; //deletes gr-specific directories
                                // This key-name search is the only registry step in the boot
                                // keyboard pass. No Keyboard Layouts, DosKeybCodes or Nls\Locale
                                // deletions follow for the boot image; those run only against the
                                // WR8_System hive.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; //fast version of the remove (save Unicode name)!
                                Remove_Process.Start(); Remove_Process.WaitForExit();

                                // Unlike the main image, the boot-image DLL patterns are wrapped
                                // in *...*, so names that merely contain the DLL name also match.
                                // Example: KBDHE.DLL.mui would be deleted along with KBDHE.DLL.
                                component_Removed = "KBDHE.DLL"; //Removes keyboard layout for Greece

                                //Microsoft-Windows-InputMethod-TIP-EL-Package Object: Language Pack specific
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                // Example: with current directory C:\Tool, WHERE searches
                                // C:\Tool\TEMP_Boot for *KBDHE.DLL*.
                                // C:\Tool\TEMP_Boot\Windows\System32\KBDHE.DLL matches, and so
                                // does a name that only ends in KBDHE.DLL, such as XKBDHE.DLL.
                                Remove_Process.Start();
                                // The * wildcard also matches no characters at all, so *KBDHE.DLL*
                                // finds a file named exactly KBDHE.DLL as well as longer names
                                // that contain it.
                                Remove_Process.WaitForExit();

                                component_Removed = "KBDHE220.DLL"; //Removes keyboard layout for Greece

                                // *KBDHE220.DLL* does not match KBDHE.DLL, and *KBDHE.DLL* above
                                // did not match KBDHE220.DLL, because in one name the dot follows
                                // the E directly and in the other it follows 220.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();

                                component_Removed = "KBDHE319.DLL"; //Removes keyboard layout for Greece

                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();

                                component_Removed = "KBDHELA2.DLL"; //Removes keyboard layout for Greece

                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                // One of the waits in the DLL list; the launches before it are also
                                // waited on one by one.
                                Remove_Process.Start(); Remove_Process.WaitForExit();

                                // Each boot-image DLL step searches the whole TEMP_Boot tree. The
                                // main image searched System32 and SysWOW64 separately, while here
                                // one WHERE per name covers both.
                                component_Removed = "KBDHELA3.DLL"; //Removes keyboard layout for Greece

                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();

                                // BDGKL.DLL is searched as *BDGKL.DLL*, so every file whose name
                                // contains that text, in any folder of the boot tree, is deleted.
                                component_Removed = "BDGKL.DLL"; //Removes keyboard layout for Greece

                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();

                                component_Removed = "KBDHEPT.DLL"; //Removes keyboard layout for Greece

                                // As in every step, component_Removed is set before Arguments is
                                // built, because the concatenation reads the field's current value
                                // at that moment.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + System.IO.Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                // Last wait of the keyboard branch.
                                Remove_Process.Start(); Remove_Process.WaitForExit();
                        }
                }

                // Runs on every path, whichever branches were taken. Close frees the resources
                // held for the last launched process, which has already exited.
                Remove_Process.Close();

        }

    }

}
