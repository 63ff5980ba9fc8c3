/*
 * Strips Internet Explorer parts out of an offline Windows image by running a long series of
 * command lines through the shared Remove_Process object. Each pass sets component_Removed and
 * folder_Removed, builds an argument string from them and from WR8_MountFolder and
 * WR8_Architecture, starts it, and waits for it before the next pass overwrites those fields.
 * Inside each command, a listing of matching folders, files or registry keys feeds a FOR loop that
 * takes ownership with SetACL, grants full access and then deletes each match. The winsxs,
 * Winners, System32, SysWOW64 and NameSpace passes always run, while the ieframe files and the
 * Classes keys depend on a checkbox.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {

        #region Network_InternetExplorer
        /// <summary>
        /// Runs every pass on the calling thread and returns nothing. No exit code or output of any
        /// command is read back, so the only result is what the commands changed in the image and
        /// in the loaded hive. Before the call, the image must be mounted under WR8_MountFolder,
        /// the software hive loaded as HKEY_LOCAL_MACHINE\WR8_Software, and the SetACL copies
        /// present under APPS\ plus the architecture name, relative to the working directory the
        /// started process gets. Remove_Process must also already hold a StartInfo whose program
        /// accepts /C. Both string fields keep the last values assigned here after the method
        /// returns.
        /// </summary>
        private void CR_Network_InternetExplorer_Engine()
        {
            // findstr keeps any path that contains this text, so every winsxs folder whose name
            // contains windows-ieframe is removed, not one exact component. findstr runs without
            // /I, so the text must match the case used in the folder names. The WHERE and REG
            // QUERY passes for the same text ignore case.
            component_Removed = "windows-ieframe";
            // A path relative to the image root. It is joined to WR8_MountFolder with a single
            // backslash, so with a mount folder of C:\Mount the DIR command walks
            // C:\Mount\Windows\winsxs. The field is read when the argument string below is built,
            // not when the process runs, so it has to be set before that assignment. Setting it
            // afterwards would leave this pass pointed at whatever the field held before.
            folder_Removed = "Windows\\winsxs";
            // The IN clause runs DIR piped into findstr. The ^ stops the outer cmd from treating
            // the pipe as its own, so the pipe runs inside the FOR's command instead. FOR /F reads
            // the output line by line. With tokens=* and a space as the delimiter, leading spaces
            // are dropped and the rest of the line, inner spaces included, becomes %X, so paths
            // with spaces stay whole. The variable has a single % because the text goes to cmd /C
            // on its command line, where a batch file would need %%X. The commands joined by & run
            // in order whether or not the one before succeeded.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + @"^| findstr /C:" + "\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q" + @" " + "\"%X\" & RD /S /Q" + @" " + "\"%X\"";
            // Start launches a new cmd process and rebinds Remove_Process to it. The process
            // started before has already been waited for and has ended. Every pass is waited
            // for before the next one starts, so passes never run alongside each other and
            // finish in the order they start. Each pass's deletions are done before the next
            // pass begins.
            Remove_Process.Start();
            // WaitForExit with no timeout blocks the calling thread until cmd has finished the
            // whole DIR walk and every deletion in this pass. ExitCode is never read afterwards,
            // so a pass that deleted nothing looks exactly the same to this method as one that
            // deleted many folders. Nothing here checks whether the image still holds any
            // windows-ieframe folder once the pass ends.
            Remove_Process.WaitForExit();
            // Manifests are files in their own folder. The DIR pass above lists only directories
            // (/A:D), so it never removes them, and a separate WHERE and DEL pass is needed for
            // each component.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The manifest pass. WHERE /r walks the Manifests folder recursively and prints the
            // full path of each file whose name matches. The * on both sides let component_Removed
            // appear anywhere in the name, and WHERE compares names without regard to case. When
            // nothing matches, WHERE writes only to its error stream, which FOR /F does not read,
            // so the loop body never runs and nothing is deleted. DEL /F also removes read-only
            // files. /A with no attribute lets DEL take files whatever their attributes, so a
            // matched file without the archive attribute goes too. SetACL's -rec cont_obj has
            // nothing below a single file to walk, so only the file itself changes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            // Process.Start throws when the program named in StartInfo cannot be launched. Nothing
            // in this method catches that exception, so it leaves the method at the first pass
            // that fails to start. The fields then still hold that pass's values, and every
            // deletion made by earlier passes has already happened and stays in the image, since
            // no pass is undone.
            Remove_Process.Start();
            // Because this wait has no timeout, any command in the loop that stopped to ask for
            // input would hang the method for good, since nothing writes to the process's input.
            // RD /S without /Q asks for confirmation before removing a tree. The /Q on every RD in
            // the folder passes turns that question off, so each RD either removes its folder or
            // fails and lets the loop go on.
            Remove_Process.WaitForExit();
            // Winners keys are matched by key name. This pass starts only after the two file passes
            // of the same component have ended, so the folders go before the keys do.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The key pass addresses HKEY_LOCAL_MACHINE\WR8_Software rather than the mount folder,
            // so it only finds anything while the image's hive is loaded under that name. REG
            // QUERY /S /K /F walks every subkey and matches component_Removed against key names
            // only, not value names or data. Without /C the match ignores case. Each match is
            // printed with its full root name, and that is the form SetACL and REG DELETE receive.
            // REG QUERY also prints a closing summary line. That line reaches SetACL and REG
            // DELETE like a key path, both reject it, and & lets the loop continue. When a matched
            // key has a matched subkey, deleting the parent removes the child too, and the child's
            // own line then finds nothing. Ownership and the ACE are applied with -rec cont_obj
            // because REG DELETE removes the whole subtree. /F skips the confirmation prompt,
            // which would otherwise wait for input that never comes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            // The arguments just built call SetACL with -ot reg, which tells it that %X names a
            // registry key rather than a file. The setowner action with -ownr makes the SID
            // written after n: the owner of the key and, through -rec cont_obj, of every key below
            // it. The ace action then adds an entry granting that same SID p:full. Ownership comes
            // first because an object's owner may rewrite its access list even when that list
            // grants the owner nothing, so the second call can succeed where it might otherwise be
            // refused.
            Remove_Process.Start();
            // WaitForExit waits for the process started last, which here is the Winners key
            // pass. The folder pass and manifest pass started before it were each waited for
            // already, so none of them is still running when the next component's group begins.
            // Each pass has its own wait, so every command of a batch has ended once this
            // wait returns.
            Remove_Process.WaitForExit();
            // The same three passes run again for a new text. Any winsxs folder, manifest or
            // Winners key whose name contains windows-ie-html is removed, including longer names
            // that merely contain it.
            component_Removed = "windows-ie-html";
            // folder_Removed still holds the Winners key path from the key pass just before, so it
            // must be set back to the winsxs folder before the folder pass string is built. The
            // string reads the field at the moment it is concatenated. Without this assignment DIR
            // would be handed a path made of the mount folder followed by a registry key path,
            // find no such folder, and remove nothing.
            folder_Removed = "Windows\\winsxs";
            // The argument text is rebuilt rather than stored once, because C# concatenation
            // copies the current field values into a new string, and changing component_Removed
            // later has no effect on this pass. For each listed folder, SetACL runs twice with -ot
            // file and -rec cont_obj. The first call sets the owner of the folder and everything
            // inside it, and the second adds a full-access entry for the same SID. Only after that
            // does RD /S /Q try to remove the tree, including files whose permissions would
            // otherwise refuse deletion.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + @"^| findstr /C:" + "\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q" + @" " + "\"%X\" & RD /S /Q" + @" " + "\"%X\"";
            // Start reuses the same StartInfo object on every pass, and only its Arguments
            // property changes between passes. Any other setting made on StartInfo elsewhere, such
            // as the program name, window style or working directory, therefore applies to every
            // pass in this method alike. Changing one of them affects all passes at once, and the
            // relative APPS path in each command depends on the working directory.
            Remove_Process.Start();
            // With /S, DIR names each folder before the folders inside it, and findstr tests the
            // whole printed path, not only the last folder name. A matching folder therefore
            // brings all of its subfolders into the list too, since their paths contain the same
            // text. The parent comes first and is removed with its tree, so the later lines name
            // paths that no longer exist. SetACL and RD fail on those and & carries the loop on.
            Remove_Process.WaitForExit();
            // FOR /F runs the command in its IN clause to the end and reads all of its output
            // before the loop body starts. Deletions made by the loop body therefore never change
            // which paths the loop visits. Each line of that listing is handled once, in the order
            // it was printed, even when an earlier line's deletion has already removed it.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // With component_Removed holding windows-ie-html, the pattern that reaches WHERE is
            // "*windows-ie-html*". A manifest named a_windows-ie-html_b.manifest matches, and so
            // does any name with more text around the hyphenated part. WHERE prints full paths, so
            // %X already carries the mount folder prefix, and DEL receives an absolute path that
            // does not depend on the working directory of the cmd process.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            // Each Start creates a separate process, so no state carries from one cmd to the next.
            // The FOR variable and anything else set inside one pass is gone when the next pass
            // starts. The only things passed from pass to pass are the C# fields and whatever the
            // commands changed in the image and in the loaded hive.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only folder_Removed changes for the key pass. component_Removed is left as it is, so
            // the key search below looks for windows-ie-html, the same text the folder and
            // manifest passes of this group just used. Keeping the three passes of a group on one
            // text depends on nothing between the group's first assignment and this pass writing
            // to component_Removed.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // FOR /F skips blank lines, so of REG QUERY's output only the key lines and the
            // closing summary line reach the loop body. A key line starts at the first column with
            // the root name, so the space delimiter trims nothing from it. A key whose name
            // contains spaces still arrives whole in %X, because tokens=* keeps everything after
            // the leading spaces.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The two dots are ordinary characters to WHERE, whose only wildcards are * and ?, so
            // the manifest pass looks for this exact text, dots included. A file name with other
            // characters where the dots stand does not contain the text and is left in place. The
            // folder pass and the key pass likewise compare names against this same text, taken
            // from the field as it stands.
            component_Removed = "windows-i..rendering.resources";
            // Every group opens by setting both fields, the text first and then the folder, and
            // each of its three passes sets folder_Removed again before building its string.
            // component_Removed stays fixed across the group. Keeping this layout means a group
            // can be read and changed on its own, without tracing what an earlier group left
            // behind in either field.
            folder_Removed = "Windows\\winsxs";
            // findstr prints each matching line unchanged, so %X receives the complete absolute
            // path DIR produced. With a mount folder of C:\Mount and a folder named
            // a_windows-i..rendering.resources_b, SetACL and RD each receive
            // "C:\Mount\Windows\winsxs\a_windows-i..rendering.resources_b", quoted so that any
            // space in the mount folder path stays part of one argument.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + @"^| findstr /C:" + "\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q" + @" " + "\"%X\" & RD /S /Q" + @" " + "\"%X\"";
            Remove_Process.Start();
            // The wait matters for more than ordering. The manifest pass walks winsxs\Manifests,
            // which lies inside the tree the folder pass lists and deletes. If the folder pass
            // were still running, the two commands would be listing and removing under winsxs at
            // the same time, and what each one saw would depend on timing rather than on the order
            // of the code.
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            // The manifest pass starts only when the folder pass has ended, so any folder the
            // folder pass removed is already gone while WHERE walks Manifests. Its match still
            // depends only on file names inside Manifests, where the text is searched without
            // regard to case, unlike the folder pass, whose findstr compares case exactly as
            // written.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The key search depends on component_Removed still holding this group's text. If an
            // edit moved the next group's text assignment above this point, the key pass would
            // search for that new text instead, and this group's Winners keys would be left in the
            // hive while the next group's keys were removed one pass early.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Another text with two dots in it. In the manifest and key passes it has to appear
            // exactly as written, dots included, in a file or key name. A name that has other
            // characters where these dots stand does not contain the text and stays, so this pass
            // removes only names that carry the dotted form.
            component_Removed = "windows-i..mlediting.resources";
            folder_Removed = "Windows\\winsxs";
            // Same folder pass as before with only component_Removed changed. The mount folder
            // path goes inside double quotes in the DIR command, so a mount folder with spaces in
            // its name is still read as one path. findstr gets the text after /C:, so the text is
            // searched as one string and not split at spaces.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + @"^| findstr /C:" + "\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q" + @" " + "\"%X\" & RD /S /Q" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The text goes between two * in the WHERE pattern, so a manifest whose name contains
            // windows-i..mlediting.resources anywhere matches. WHERE searches the Manifests folder
            // and every folder beneath it, and each printed path goes through the same ownership,
            // access entry and DEL steps before the next one is handled.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Adding another component means copying one whole group of three passes and changing
            // only this assignment. The folder, manifest and key strings all take the text from
            // component_Removed, so nothing else in the copied group needs editing. The copy also
            // has to keep a wait after each Start, so that no two passes run at once.
            component_Removed = "windows-i..ngsupport.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + @"^| findstr /C:" + "\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q" + @" " + "\"%X\" & RD /S /Q" + @" " + "\"%X\"";
            // Starting a pass does not clear what the previous pass printed, because each cmd
            // process has its own output. Nothing in this method reads any process output, so the
            // listing and error lines of each pass go only wherever StartInfo sends them, and are
            // never used to decide what the next pass does.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // This manifest pass matches on file name only. A manifest elsewhere whose folder path
            // contains the text but whose own name does not is left alone, unlike the folder pass,
            // which tests the full path. The two passes therefore do not always cover the same set
            // of names for one text.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The Winners path is written out with the long HKEY_LOCAL_MACHINE root. REG QUERY
            // prints matches in that same form, so the paths that SetACL and REG DELETE receive
            // look like the path given here, followed by the matching subkey names.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This group's folder, manifest and Winners passes end with a wait. The inetcpl files
            // themselves are removed later by a separate System32 and SysWOW64 pass.
            component_Removed = "windows-i..nternetcontrolpanel";
            // As in the groups above, this is the winsxs root. DIR /S searches its whole depth, so
            // a folder containing windows-i..nternetcontrolpanel at any level is removed, not only
            // folders directly inside winsxs. The walk covers every folder under winsxs on each
            // pass, so it takes as long as that tree is large.
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + @"^| findstr /C:" + "\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q" + @" " + "\"%X\" & RD /S /Q" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The manifest pass for this group uses the same WHERE, SetACL and DEL steps as the
            // earlier groups. The text begins with windows-i and ends with nternetcontrolpanel
            // with two dots between them, and the whole of it, dots included, has to appear in a
            // manifest file name for that file to be deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The last Winners key pass. After its wait, no winsxs folder, manifest or Winners key
            // pass runs again in this method. Everything that follows works on files in System32
            // and SysWOW64, on NameSpace keys, and, inside the checkbox block, on keys under
            // Classes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here on, files are searched under System32 and SysWOW64 instead of winsxs, with
            // one pass per folder for each name. Each WHERE walks its folder recursively, so
            // matches in subfolders are deleted as well.
            component_Removed = "mshtml";
            // System32 under the mount folder. With C:\Mount as the mount folder this becomes
            // C:\Mount\Windows\System32, and WHERE /r walks everything below it, subfolders
            // included. The pattern and the folder are quoted separately, so a space in either
            // path does not break the command.
            folder_Removed = "Windows\\System32";
            // Unlike the other WHERE patterns, this one has no leading *. It matches only names
            // that begin with mshtml, such as mshtml.dll, while a name with mshtml later in it is
            // not matched. A longer name that starts with mshtml, such as mshtmlx.dll, would still
            // match.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            // With a mount folder of C:\Mount and WR8_Architecture holding x86, the command built
            // above begins FOR /F ... IN ('WHERE /r "C:\Mount\Windows\System32" "mshtml*'), and
            // for each printed path it runs APPS\x86\SetACL_x86.exe -on "<path>" -ot file ...
            // twice before DEL /F /Q /A "<path>". The SetACL name and its folder both come from
            // the one architecture field, so they always agree.
            Remove_Process.Start();
            // After this wait, the mshtml files below System32 have been handed to DEL, but each
            // deletion was tried on its own. A file that DEL could not remove is left behind
            // without any report reaching this method, and the SysWOW64 pass still starts.
            Remove_Process.WaitForExit();
            // The same pattern under SysWOW64. On an image without that folder, WHERE finds
            // nothing, writes only to its error stream, and this pass deletes nothing.
            folder_Removed = "Windows\\SysWOW64";
            // Only folder_Removed changes between this pass and the System32 one.
            // component_Removed still holds mshtml, so the same pattern that matches only names
            // beginning with that text applies here, and WHERE walks SysWOW64 and all of its
            // subfolders.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            // The two mshtml passes together cover both folder trees. A file found under both
            // System32 and SysWOW64 is listed and deleted once per tree, because the two WHERE
            // searches run separately and each sees only its own folder.
            Remove_Process.WaitForExit();
            // The full name sits between wildcards, so the pass matches this file and any name
            // that contains it, for example the same name with a further extension added, in any
            // subfolder.
            component_Removed = "Microsoft-Windows-IE-HTMLRendering.ptxml";
            folder_Removed = "Windows\\System32";
            // The dot before ptxml is an ordinary character to WHERE, so the file must contain the
            // exact text with that dot. The leading * lets any prefix come before the name, and
            // the trailing one any suffix after it, so names in other folders below System32 that
            // carry this text are removed as well.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            // The same ptxml pattern under SysWOW64. component_Removed was not changed after the
            // System32 pass, so both passes search for the same text. Only the folder given to
            // WHERE differs between them.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            // The wait ends the ptxml passes. The next group sets component_Removed before
            // folder_Removed, in the same order as every earlier group, so no pass is ever built
            // with a new folder and an old text.
            Remove_Process.WaitForExit();
            // With both wildcards, *mshta.exe* also matches longer names that contain it, in any
            // subfolder below System32.
            component_Removed = "mshta.exe";
            folder_Removed = "Windows\\System32";
            // mshta.exe is matched with both wildcards, so besides the program itself, a name such
            // as mshta.exe.mui in a subfolder below System32 would match and be removed too. The
            // dot is ordinary to WHERE, so the text has to appear with its dot.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            // The SysWOW64 pass for mshta.exe. If the image has no such folder, WHERE finds
            // nothing and the loop body never runs, the same as for the other SysWOW64 passes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Any file whose name contains inetcpl anywhere below System32, and then below
            // SysWOW64, is removed, whatever its extension.
            component_Removed = "inetcpl";
            folder_Removed = "Windows\\System32";
            // The inetcpl pass below System32. A name such as inetcpl.cpl.mui in a language
            // subfolder would also be found by WHERE /r, and each match gets its own ownership
            // change, access entry and DEL before the next path is taken.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
            Remove_Process.Start();
            // After this wait every file pass outside the checkbox block has finished. The
            // remaining unconditional work touches only registry keys, through the hive loaded
            // under WR8_Software, and none of it reads the mount folder.
            Remove_Process.WaitForExit();
            // These NameSpace passes sit outside the protect block, so the matching NameSpace keys
            // are removed whatever the checkbox says.
            component_Removed = "A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE";
            // HKLM is the short root name. REG accepts it and prints matches with the long root
            // name, so the %X handed to SetACL is always in the HKEY_LOCAL_MACHINE form.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
            // The NameSpace search uses the same FOR, SetACL and REG DELETE form as the Winners
            // passes. Wildcards on both sides mean a key named with this text inside braces, or
            // with any other text around it, still matches, and the whole subtree under each
            // matching key is removed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            // The Microsoft branch searched here and the Wow6432Node branch searched next are
            // separate paths in the hive. The path given above does not pass through Wow6432Node,
            // so this search never reaches keys under it, and each branch needs its own pass.
            Remove_Process.WaitForExit();
            // The same search in the Wow6432Node branch. If the loaded hive has no such branch,
            // REG QUERY writes only to its error stream and nothing is deleted.
            folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
            Remove_Process.Start();
            // The checkbox is read only after this wait returns, when every unconditional pass has
            // already run. Its state at that moment decides whether the block below runs at all. A
            // change made to the box while the earlier passes were running therefore still decides
            // the outcome.
            Remove_Process.WaitForExit();
            // Everything inside this block runs only when the protect checkbox is unchecked. With
            // the box checked, the ieframe files, the mshta execution-options key and every
            // Classes key below stay in the image. Everything above this line has already been
            // started regardless of the box, including the winsxs folders, manifests and Winners
            // keys matched by windows-ieframe, and the two NameSpace passes.
            if (Presets_CheckBox_Presets_ProtectControlPanelAppearance.Checked == false)
            {
                // The ieframe files under System32 and SysWOW64 are removed only inside this
                // block. The pattern is wrapped in wildcards, so any file name containing ieframe
                // matches, in any subfolder.
                component_Removed = "ieframe";
                // The ieframe file passes run before any Classes key pass, and in the same order
                // as the unconditional file passes: System32 first, then SysWOW64. A file matching
                // *ieframe* in any subfolder below System32 is deleted, regardless of its
                // extension.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                // The SysWOW64 ieframe pass uses the same pattern and steps as the System32 one,
                // since component_Removed still holds ieframe. If the image has no SysWOW64
                // folder, WHERE finds nothing and this pass removes nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + @" " + "\"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A" + @" " + "\"%X\"";
                Remove_Process.Start();
                // This wait covers the SysWOW64 ieframe pass. The System32 pass started just
                // before it was waited for too, so both have ended when the Classes passes begin.
                Remove_Process.WaitForExit();
                // From here on, each pass names one text to look for in key names anywhere under
                // Classes, at any depth. REG QUERY matches without regard to case, so GUID texts
                // written in lower case and in upper case behave the same here. A key whose name
                // contains the text is deleted with its whole subtree.
                component_Removed = "05f6fe1a-ecef-11d0-aae7-00c04fc9b304";
                // Every Classes pass sets folder_Removed to this same value even though most of
                // the passes between them leave it unchanged. Only the fixed-key pass further down
                // writes another path, and the pass after it sets Classes again. Because each pass
                // sets both fields itself, passes can be moved or removed without one quietly
                // inheriting another's folder.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Each Classes pass walks the entire Classes tree from the top, one full walk per
                // pass, because REG QUERY /S starts over every time. The block's running time
                // therefore grows with the number of passes multiplied by the size of that tree,
                // so every pass added here adds another full walk.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "18845040-0fa5-11d1-ba19-00c04fd912d0";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                // Each pass starts a fresh REG QUERY, so keys deleted by earlier passes are no
                // longer listed. A key whose name matches two texts is removed by whichever of
                // those passes comes first, and the later pass simply finds nothing for it.
                Remove_Process.WaitForExit();
                // This value holds only the last four groups of a GUID. With the surrounding
                // wildcards it matches every key whose name contains this tail, whatever the first
                // group is, so several keys can go in one pass. The other shortened values in this
                // list follow the same rule.
                component_Removed = "03F9-11CF-8FD0-00AA00686F13";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A four-group tail like the one before it. Every key under Classes whose name
                // contains this tail, whatever precedes it, is removed together with its subtree.
                component_Removed = "98B5-11CF-BB82-00AA00BDCE0B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                // Every pass in this block is followed by its own wait, so each one has ended
                // before the next pass starts, and no pass of a batch is still running when
                // the next batch begins.
                Remove_Process.WaitForExit();
                // A full text of 36 characters with both wildcards matches only names containing
                // all of it. Unlike the shortened tails, it cannot reach a key whose first group
                // differs, so each full GUID here stands for exactly the keys that spell it out
                // completely.
                component_Removed = "429AF92C-A51F-11d2-861E-00C04FA35C89";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Within the loop body, the three commands run in order for each key. If one
                // SetACL call fails, REG DELETE is still tried, because & does not depend on the
                // result of the command before it. A key that cannot be opened or removed is
                // simply left behind.
                component_Removed = "607fd4e8-0a03-11d1-ab1d-00c04fc9b304";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "163BB1E0-6E00-11CF-837A-48DC04C10000";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1FF6AA72-5842-11CF-A707-00AA00C0098D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                // REG DELETE with a key path and /F removes that key with all its subkeys and
                // values. No /v or /va is given, so no pass in this block ever removes only the
                // values of a key while keeping the key itself.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A shortened value again. Every key whose name contains this tail matches, so the
                // number of keys deleted depends on how many names share it.
                component_Removed = "26CB-11D0-B483-00C04FD90119";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "626FC520-A41E-11CF-A731-00A0C9082637";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "96A0A4E0-D062-11CF-94B6-00AA0060275C";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A6D897FF-0A95-11D1-B0BA-006008166E11";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This tail has only three groups, one fewer than the four-group tails earlier, so
                // it narrows the match less. Any key whose name contains these three groups in
                // this order matches, whatever comes before them.
                component_Removed = "11D1-8B76-0080C744F389";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "8405-11CF-8BA1-00AA00476DA6";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This text was already searched earlier in this block. That earlier pass removed
                // every key it found together with its subtree, so this pass can only find keys
                // the earlier pass failed to delete. A key that could not be removed the first
                // time is simply tried again here.
                component_Removed = "98B5-11CF-BB82-00AA00BDCE0B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A name rather than a GUID. With the wildcards it also matches longer names that
                // contain it, such as the same name followed by a version suffix like ".1".
                component_Removed = "HtmlDlgHelper.HtmlDlgHelper";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Matches are printed with their full path. A key named
                // HtmlDlgHelper.HtmlDlgHelper directly under Classes reaches SetACL and REG DELETE
                // as HKEY_LOCAL_MACHINE\WR8_Software\Classes\HtmlDlgHelper.HtmlDlgHelper, and a
                // deeper key containing the text arrives with every parent name in between.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // HtmlDlgSafeHelper.HtmlDlgSafeHelper does not contain
                // HtmlDlgHelper.HtmlDlgHelper, because Safe sits inside both halves of the name.
                // The previous pass therefore left these keys in place, and this pass is needed to
                // reach them.
                component_Removed = "HtmlDlgSafeHelper.HtmlDlgSafeHelper";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same rule. Any key under Classes whose name contains this text matches,
                // including versioned forms of it.
                component_Removed = "Trident.HTMLEditor";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // The Trident.HTMLEditor search follows the same steps. Because each pass walks
                // Classes from the top, the order of these named passes does not change which keys
                // end up deleted, only which pass removes a key that matches more than one text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This pass targets one fixed key instead of searching, so folder_Removed holds
                // the full key path and no FOR loop is used. component_Removed keeps its previous
                // value and is not read here.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Image File Execution Options\\mshta.exe";
                // The key path is passed directly to SetACL and REG DELETE. If the key is absent,
                // both fail, nothing else changes, and & lets the command line run to its end.
                Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"" + folder_Removed + "\"" + @" " + "-ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"" + folder_Removed + "\"" + @" " + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"" + folder_Removed + "\"" + @" " + "/F";
                // SetACL and REG DELETE get the fixed path in double quotes because it contains
                // spaces, in Windows NT and in Image File Execution Options. Without the quotes,
                // cmd would split the path into several arguments and each tool would be handed a
                // path cut off at its first space.
                Remove_Process.Start();
                // After this wait the mshta.exe key and its subkeys are gone if they existed.
                // component_Removed still held the last Classes text during this pass, and the
                // next assignment replaces it before any command reads it again.
                Remove_Process.WaitForExit();
                // For this pass and the next two, the /F text is given without the * wrappers that
                // the GUID passes use. /S still searches the whole Classes tree, so a match at any
                // depth is deleted, not only a top-level key.
                component_Removed = ".hta";
                // Without /E, REG QUERY /F reports every key whose name contains the text, so
                // leaving out the * does not narrow the match. .hta matches any key at any depth
                // whose name contains it, the same as a wrapped pattern would.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // htafile does not contain .hta, since it has no dot, and .hta does not contain
                // htafile. Neither pass therefore covers the keys of the other, and each text
                // needs its own search of the Classes tree.
                component_Removed = "htafile";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The slash is part of the text searched for in key names. It is passed inside
                // quotes, so cmd leaves it untouched.
                component_Removed = "application/hta";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // For this pass, the search text contains a slash as an ordinary character in key
                // names. Key paths in REG output use backslashes as separators, so the slash never
                // splits a path when %X is handed on.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The GUID passes resume here with wildcards on both sides and the same rules as
                // before: key names only, any depth, case ignored.
                component_Removed = "40AEEAB6-8FDA-41e3-9A5F-8350D4CFCA91";
                // This is the first of a long run of full GUID texts. Each pass from here on
                // differs from the others only in the text assigned to component_Removed, and all
                // of them walk the same Classes tree, one after another.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "10BCEB99-FAAC-4080-B2FA-D07CD671EEF2";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The text is written in lower case, and since REG QUERY ignores case, keys
                // spelled in upper case match it too. Nothing in these passes depends on how the
                // text is cased.
                component_Removed = "9c7a1728-b694-427a-94a2-a1b2c60f0360";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "20CCEF1E-0185-41a5-A933-509C43B54F98";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ed72f0d2-b701-4c53-adc3-f2fb59946dd8";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "8c537469-1ea9-4c85-9947-7e418500cdd4";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "d63c23c5-53e6-48d5-adda-a385b6bb9c7b";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each pass's listing covers only key names, so a value whose data holds this
                // text, under a key with another name, is not found and not removed. Only keys
                // whose names contain the text, and everything below them, are deleted.
                component_Removed = "46CB32FA-B5CA-8A3A-62CA-A7023C0496C5";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4b360c3c-d284-4384-abcc-ef133e1445da";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "528d46b3-3a4b-4b13-bf74-d9cbd7306e07";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ffd90217-f7c2-4434-9ee1-6f1b530db20f";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "3e71f26d-136f-4545-813f-35276024b705";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The & between commands keeps one failure from stopping the rest. If SetACL
                // cannot open a key, REG DELETE is still tried on it, and the loop continues with
                // the next listed key in either case.
                component_Removed = "E569BDE7-A8DC-47F3-893F-FD2B31B3EEFD";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "43A8F463-4222-11d2-B641-006097DF5BD4";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ACE52D03-E5CD-4b20-82FF-E71B11BEAE1D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "9a096bb5-9dc3-4d1c-8526-c3cbf991ea4e";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "447EDBE5-0080-4036-A0BB-7B84C58C604F";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Every Classes pass uses the same quoting. %X goes inside double quotes for each
                // tool, so a key path that contains spaces reaches SetACL and REG DELETE as one
                // argument.
                component_Removed = "8E989135-2736-4767-8160-EA3613F69D24";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "AAC2B978-266D-48ae-AA28-60A3EBB872D0";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "53510d24-57eb-4713-9afb-e6e60530b87e";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "6f5bad87-9d5e-459f-bd03-3957407051ca";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E7E4BC40-E76A-11CE-A9BB-00AA004AE837";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "7057e952-bd1b-11d1-8919-00c04fc2c836";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // EAB22AC3 here, and EAB22AC1, AC2 and AC0 further down, differ only in the last
                // digits of their first group. Each full text matches only keys that contain all
                // of it, so none of these patterns reaches the others' keys, and each needs its
                // own pass.
                component_Removed = "EAB22AC3-30C1-11CF-A7EB-0000C05BAE0B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "8856F961-340A-11D0-A96B-00C04FD705A2";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4356b08e-ecb5-43d1-8e9f-7bef4fc960fe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "64AB4BB7-111E-11d1-8F79-00C04FC2FBE1";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "FBF23B40-E3F0-101B-8488-00AA003E56F8";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "3C374A40-BAE4-11CF-BF7D-00AA006946EE";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "FF393560-C2A7-11CF-BFF4-444553540000";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "7BD29E01-76C1-11CF-9DD0-00A0C9034933";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This text and the one before it differ only in the final digit of their first
                // group, so neither pattern matches the other's keys. Each of the two needs its
                // own walk of Classes.
                component_Removed = "7BD29E00-76C1-11CF-9DD0-00A0C9034933";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "CFBFAE00-17A6-11D0-99CB-00C04FD64497";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "2B4F54B1-3D6D-11d0-8258-00C04FD5AE38";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 55136805 here and 55136804 and 55136806 later share everything but the last
                // digit of the first group. As with the other near-matching texts, each pass
                // removes only the keys that spell out its own text in full.
                component_Removed = "55136805-B2DE-11D1-B9F2-00A0C98BC547";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "3DC7A020-0ACD-11CF-A9BB-00AA004AE837";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "06EEE834-461C-42c2-8DCF-1502B527B1F9";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "942bc614-676c-464e-b384-d3202aaa02da";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4DFED3F9-B794-4d3c-973B-DDA1C28105A9";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "9B0EFD60-F7B0-11D0-BAEF-00C04FC308C9";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Hex letters in this text are mixed in case, as in several other texts here. REG
                // QUERY ignores case, so the mix changes nothing about which keys match.
                component_Removed = "8E6E6079-0CB7-11d2-8F10-0000F87ABD16";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A6B222AB-A5EA-4899-B230-084657EDDC7D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "9FAE1230-74AC-4e33-B59C-4051BBEB0803";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1D1F0730-0748-4b5f-81DF-865694BD07AC";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "73CFD649-CD48-4fd8-A272-2070EA56526B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "07C45BB1-4A8C-4642-A1F5-237E7215FF66";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "43886CD5-6529-41c4-A707-7B3C92C05E68";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "30D02401-6A81-11d0-8274-00C04FD5AE38";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // After each of these passes, the matching keys and their subtrees are gone from
                // the loaded hive. Nothing is written back to the image file here, so whatever
                // persists depends on how the hive is saved and unloaded.
                component_Removed = "4D5C8C2A-D075-11d0-B416-00C04FB90376";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "F83DAC1C-9BB9-4f2b-B619-09819DA81B0E";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "3028902F-6374-48b2-8DC6-9725E775B926";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "98FF6D4B-6387-4b0a-8FBD-C5C4BB17B4F8";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "FDE7673D-2E19-4145-8376-BBD58C4BC7BA";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "6038EF75-ABFC-4e59-AB6F-12D397F6568D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "9D958C62-3954-4b44-8FAB-C4670C1DB4C2";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "B31C5FAE-961F-415b-BAF0-E697A5178B94";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "C21B45B8-5D76-4575-BA27-54823098C491";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E6EE9AAC-F76B-4947-8260-A9F136138E11";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same form again: the text sits between two * in /F, and /S walks every level of
                // Classes, so a key containing this text at any depth is removed with everything
                // below it.
                component_Removed = "05BDC38E-5493-487a-A7FF-8CF2246ABC13";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "2183DACA-D0BF-4a31-97F7-B87618A81955";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BFAD62EE-9D54-4b2a-BF3B-76F90697BD2A";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "553858A7-4922-4e7e-B1C1-97140C1C16EF";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "DC651A43-0720-4a2b-9971-BD2EF1329A3D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4B78D326-D922-44f9-AF2A-07805C2A3560";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "F2CF5485-4E02-4f68-819C-B92DE9277049";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1C1EDB47-CE22-4bbb-B608-77B48F83C823";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "6B4ECC4F-16D1-4474-94AB-5A763F2A54AE";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "44C76ECD-F7FA-411c-9929-1B77BA77F524";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "205D7A97-F16D-4691-86EF-F3075DCCA57D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Written in lower case like several earlier texts. Case is ignored, so keys
                // spelled with capital letters are found the same way.
                component_Removed = "098870b6-39ea-480b-b8b5-dd0167c4db59";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "c5efd803-50f8-43cd-9ab8-aafc1394c9e0";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The pattern form is unchanged. Each text is searched under the whole Classes
                // tree and every key whose name contains it is deleted with its subtree.
                component_Removed = "871C5380-42A0-1069-A2EA-08002B30309D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "34a3d570-67d9-4265-a9ee-8c3fa3dfeccf";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This text contains long runs of zeros. They are matched as characters like any
                // other, so only key names holding this exact sequence qualify.
                component_Removed = "00021493-0000-0000-C000-000000000046";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "0002DF05-0000-0000-C000-000000000046";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "34A715A0-6587-11D0-924A-0020AFC7AC4D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 55136804 joins 55136805 from earlier in the block and 55136806 just below. Each
                // of these texts is matched in full, so this pass finds only keys containing this
                // exact text.
                component_Removed = "55136804-B2DE-11D1-B9F2-00A0C98BC547";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "55136806-B2DE-11D1-B9F2-00A0C98BC547";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "729FE2F8-1EA8-11D1-8F85-00C04FC2FBE1";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A7FE6EDA-1932-4281-B881-87B31B8BC52C";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "528DF2EC-D419-40BC-9B6D-DCDBF9C1B25D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "B36E6A53-8073-499E-824C-D776330A333E";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A2A08B09-103D-4D3F-B91C-EA455CA82EFA";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "85CB6900-4D95-11CF-960C-0080C7F4EE85";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "D30C1661-CDAF-11D0-8A3E-00C04FC9E26E";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E572D3C9-37BE-4AE2-825D-D521763E3108";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // EAB22AC1 is one of the near-matching texts that also include AC3 from earlier
                // and AC2 and AC0 below. Only keys containing this exact text are removed by this
                // pass.
                component_Removed = "EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "EAB22AC2-30C1-11CF-A7EB-0000C05BAE0B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "F3470F24-15FD-11D2-BB2E-00805FF7EFCA";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "FE4106E0-399A-11D0-A48C-00A0C90A8F39";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The last text of the EAB22AC family. After this pass, keys containing any of the
                // four texts are gone, except any that a failing SetACL or REG DELETE left in
                // place.
                component_Removed = "EAB22AC0-30C1-11CF-A7EB-0000C05BAE0B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "D41E4F1F-A407-11D1-8BC9-00C04FA30A41";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "6CF48EF8-44CD-45d2-8832-A16EA016311B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "A4A1A128-768F-41E0-BF75-E4FDDD701CBA";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + @" " + "/S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn setowner" + @" " + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on" + @" " + "\"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE" + @" " + "\"%X\"" + @" " + "/F";
                // The last pass of the block. Its Start and wait follow the same pattern as all
                // the others, so when it ends, the method leaves the if and reaches Close.
                Remove_Process.Start();
                // After this wait, no process started by this method is still running.
                // Remove_Process still refers to the process that has just ended until the Close
                // below releases it.
                Remove_Process.WaitForExit();
            }
            // Close releases Remove_Process's handle to the last started process and neither waits
            // for nor ends any command. Whether or not the block above is skipped, every pass has
            // its own wait, the two NameSpace passes included, so none of them is still running
            // when this method returns. When the block runs, the final wait covers its last pass,
            // and the three started just before it were waited for too.
            Remove_Process.Close();
        }
        #endregion
    }
}
