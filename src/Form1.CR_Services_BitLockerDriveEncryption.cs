/*
 * Strips the drive-encryption feature out of an offline Windows image by building cmd.exe command
 * lines and running them one after another through the shared Remove_Process component. Every step
 * first writes the shared fields component_Removed and folder_Removed and only then builds
 * StartInfo.Arguments from them, so those assignments must stay ahead of the string they feed.
 * Each search (DIR piped to findstr, WHERE, or REG QUERY) yields path lines. A FOR /F loop turns
 * each line into an ownership change, a full-control grant and a delete. The work moves from
 * component-store folders, manifests and Winners keys, to files under System32 and SysWOW64, and
 * then to service and shell registry keys.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Linq;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes the drive-encryption components from the image mounted at WR8_MountFolder by
        /// running a long chain of cmd /C command lines through the single Remove_Process
        /// component. Preconditions: the image is mounted there, and its registry hives are loaded
        /// under HKLM as WR8_Software and WR8_System. The working directory must hold the relative
        /// path APPS\&lt;WR8_Architecture&gt;\SetACL_&lt;WR8_Architecture&gt;.exe; with
        /// WR8_Architecture = "x86" that is APPS\x86\SetACL_x86.exe. The process needs rights to
        /// take ownership. Every step has the same shape: find, then for each hit make
        /// BUILTIN\Administrators (S-1-5-32-544) the owner, grant it full control, and delete. No
        /// exit code or output is read, so a missing item or a failed delete leaves no trace here
        /// and the next step still runs. Only an exception from Process.Start stops the method part
        /// way.
        /// </summary>
        private void CR_Services_BitLockerDriveEncryption()
        {
            // Each component is handled in three passes: winsxs folders, manifest files, and keys
            // under SideBySide\Winners. This text is matched as a substring of full directory
            // paths, so every winsxs folder whose name contains it is removed with its contents.
            // Names that hold the ".." form do not contain this text; the separate entries below
            // match those.
            component_Removed = "windows-securestartup";
            // WR8_MountFolder is joined with a single backslash and becomes part of every path
            // that findstr tests. It must not contain any of the search strings, or every
            // directory listed would match. Example: with WR8_MountFolder = C:\Mount, the inner
            // command is DIR /A:D /B /S "C:\Mount\Windows\winsxs" ^| findstr
            // /C:"windows-securestartup".
            folder_Removed = "Windows\\winsxs";
            // DIR /A:D /B /S lists every directory below winsxs, hidden ones included, as a bare
            // full path. The pipe is escaped as ^| so it belongs to the command inside IN ('...')
            // and does not split the outer command line. findstr /C: keeps the lines that contain
            // the search text anywhere in the full path, and it compares case-sensitively.
            // "tokens=* delims= " hands each whole line to %X, spaces included, and %X is quoted
            // in every command so such a path stays one argument. A single % is correct because
            // this runs under /C; inside a batch file the loop variable would need %%X.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            // Arguments is read when Start is called, so reassigning folder_Removed or Arguments
            // afterwards does not touch the command already started. Start on a component that
            // already refers to a process releases that association first; it does not stop the
            // earlier process. Inside the loop, & runs the next command whatever the previous exit
            // code, so a failed SetACL still leads to RD. RD runs twice on the same path; when the
            // first call removed the folder, the second one fails with path not found and has no
            // effect. Worked count: two matching folders give 2 × (2 SetACL + 2 RD) = 8 commands.
            Remove_Process.Start();
            // Each Start is paired with the WaitForExit on the next statement, and that pairing
            // keeps the passes strictly in sequence. Without this wait, the next Start would drop
            // the component's link to this cmd.exe while it is still running. The manifest pass
            // would then begin while RD is still removing folders in the same winsxs tree. cmd /C
            // runs the loop body command by command inside this one process, so when this returns,
            // every SetACL call and both RD attempts for every listed folder have finished.
            Remove_Process.WaitForExit();
            
            // The manifest pass matches file names, not paths. WHERE /r prints the full path of
            // every file below Manifests whose name fits *component*, at any depth, ignoring case.
            // This is a separate pass because DIR /A:D above returns directories only, so manifest
            // files never appear in its output. When WHERE finds nothing, no path line reaches the
            // loop and nothing is deleted.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The two SetACL calls must come before the delete and in this order. First,
            // BUILTIN\Administrators, given as n: with its well-known SID, becomes the owner; an
            // owner may rewrite the DACL even when the current DACL does not grant that. Second, a
            // full-control ACE for the same group is added. Without both steps, DEL on a protected
            // file fails with access denied. -rec cont_obj applies both to containers and objects
            // below the target, and -silent suppresses SetACL's own output.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            // DEL /F also removes read-only files. /A with no attribute lets it take matching
            // manifests whatever their attributes.
            Remove_Process.Start();
            // FOR /F runs the WHERE command to the end and reads all of its output before the loop
            // body runs for the first time. The list of manifests is therefore fixed before any of
            // them is deleted. A listed file that is already gone when its turn comes only makes
            // SetACL and DEL fail, and nothing in this method reads those failures.
            Remove_Process.WaitForExit();

            // This pass needs the image's hive loaded as HKLM\WR8_Software; without it REG QUERY
            // fails and the loop receives no key lines. /S walks all subkeys, and /K limits /F to
            // key names. The leading and trailing wildcards make the match a case-insensitive
            // substring test. Each printed key is a full HKEY_LOCAL_MACHINE\... path, and REG
            // DELETE /F removes it and its whole subtree without a prompt.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /F also prints a closing line with the match count, and FOR /F passes that
            // line to the loop like any other. SetACL and REG DELETE then find no such key, fail,
            // and change nothing. /S lists a parent key before its subkeys, so when both match,
            // the parent's REG DELETE removes the child first. The later delete of the child then
            // finds nothing.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";
            // This pass never uses WR8_MountFolder; it depends only on a hive being loaded as
            // WR8_Software. If the mount folder is wrong, the two file passes find nothing, while
            // this one still deletes Winners keys from whatever hive is loaded under that name.
            Remove_Process.Start();
            // FOR /F skips empty lines, so the blank lines that REG QUERY prints around its
            // results never reach the loop body. The default end-of-line character of FOR /F is a
            // semicolon, so a line starting with ';' would be dropped too. Key paths start with
            // HKEY_LOCAL_MACHINE, so none is lost that way.
            Remove_Process.WaitForExit();

            // The ".." is part of the search text exactly as written. The DIR pass matches it
            // case-sensitively, while the WHERE and REG QUERY passes ignore case.
            component_Removed = "windows-s..up-unlock.resources";
            // Same winsxs root as the first component. Its folders are listed only after line 27's
            // command has finished deleting folders in the same tree, because that command has
            // been awaited.
            folder_Removed = "Windows\\winsxs";
            // The text after /C starts with FOR, not with a double quote, so cmd.exe keeps every
            // embedded quote exactly as written instead of removing the first and the last one. A
            // change that puts a quoted program path directly after /C would switch that removal
            // on and unbalance the quotes around the paths inside this line.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            // Worked example with WR8_MountFolder = C:\Mount: findstr keeps
            // C:\Mount\Windows\winsxs\x_windows-s..up-unlock.resources_y. It also keeps that
            // folder's subfolder ...\sub, because the child's path contains the parent's name. DIR
            // /S prints a folder before the folders inside it, so the loop reaches the parent
            // first. The parent's RD /S also removes the child, so the child's later SetACL calls
            // and RD attempts find no path and change nothing.
            Remove_Process.Start();
            // component_Removed is set once per search text and is read unchanged by that text's
            // folder, manifest and Winners passes; that is what ties the three deletions to one
            // text. Assigning a new text between those passes would send the remaining passes
            // after a different name.
            Remove_Process.WaitForExit();

            // Manifest pass for this component. It runs after the folder pass started at line 58
            // has ended. That pass touches only directories, so the two do not delete the
            // same items.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // Worked example with WR8_MountFolder = C:\Mount: the search becomes WHERE /r
            // "C:\Mount\Windows\winsxs\Manifests" "*windows-s..up-unlock.resources*". With a star
            // on each side, the text may sit anywhere in a file name, with any prefix, suffix and
            // extension. WHERE prints each hit as one full path, which FOR /F hands to %X.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            // Inside the C# literal, \" becomes a plain double quote and \\ a single backslash,
            // while %X passes through untouched. cmd therefore receives DEL /F /Q /A "%X" and
            // replaces %X with each listed path when the loop body runs.
            Remove_Process.Start();
            // Once this returns, the only manifests left that carry this text are ones whose
            // delete failed. The Winners pass that follows works only on the registry, so its
            // result does not depend on how this file pass went.
            Remove_Process.WaitForExit();

            // Winners pass for this component. It runs after line 47's search of
            // the same tree has ended; each deletes only keys whose names contain its own text.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Here folder_Removed holds a registry key path, not a folder. The same field feeds
            // all three kinds of search, and only the command built around it decides how it is
            // read. The path is quoted inside the REG QUERY, so it would stay one argument even if
            // it contained a space.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";
            // Start reads the StartInfo object as it stands now. Every earlier Arguments value has
            // been overwritten, so only the Winners search for this text starts here. The bool
            // that Start returns is not read, so the method goes on to WaitForExit whatever it
            // reports.
            Remove_Process.Start();

            // Waits for the process the component refers to now, the one started at line 78.
            // The five command lines started before it since line 27 were each awaited already, so
            // none is still running. WaitForExit has no timeout, so a command that never ends
            // blocks the calling thread here indefinitely.
            Remove_Process.WaitForExit();
            // Starts the second group of six command lines, which ends at line 143.
            component_Removed = "windows-s..up-prompt.resources";
            // folder_Removed must be reset at the start of each component, because the previous
            // step left it pointing at the Winners registry path. Without the reset, the DIR pass
            // would list a path that does not exist in the file system and find nothing.
            folder_Removed = "Windows\\winsxs";
            // Worked example with WR8_MountFolder = C:\Mount: DIR /A:D /B /S
            // "C:\Mount\Windows\winsxs" ^| findstr /C:"windows-s..up-prompt.resources". /S is what
            // makes DIR /B print full paths. With /B alone, DIR would print only the bare names of
            // the direct subfolders of winsxs, which RD and SetACL would resolve against cmd's
            // working directory.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            // Same three-pass pattern as above. Changing the search text only changes which
            // folders, manifests and keys are hit.
            Remove_Process.Start();
            // Before this wait returns, cmd.exe has run SetACL, SetACL, RD and RD for every listed
            // folder, in that order for each folder. Worked count: three listed folders give
            // twelve commands, all inside this single process.
            Remove_Process.WaitForExit();

            // The folder pass above never removes Manifests itself. As long as WR8_MountFolder
            // contains no component text, the full path of Manifests contains none either, so the
            // manifest search finds its folder in place.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The program path APPS\<WR8_Architecture>\SetACL_<WR8_Architecture>.exe is relative.
            // It is resolved against cmd.exe's working directory, which is the application's
            // current directory unless StartInfo names another. If that directory changes before
            // this method runs, every SetACL call fails, and the delete after it still runs.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            // If SetACL cannot be found, cmd reports that the name is not recognized. Because the
            // commands are joined with &, it then goes straight on to DEL, which runs with
            // whatever rights the file already grants and fails on a protected manifest.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG DELETE /F skips the Yes/No confirmation that REG DELETE asks for otherwise.
            // Without /F, the command would wait for an answer that this method never supplies,
            // and the WaitForExit after the Start would not return.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";
            // Worked count: if REG QUERY reports two Winners keys, FOR /F receives three non-empty
            // lines, namely the two keys and the closing count line. The loop body then runs three
            // times, which is nine commands, and only six of them act on real keys.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Started in the same group as line 81's component, but its passes run only after
            // those of the component above have ended.
            component_Removed = "windows-s..up-notify.resources";
            // The notify text starts again from the winsxs root. Each text needs its own full DIR
            // walk of winsxs, because the findstr filter is part of each command line; the walk is
            // repeated once per text, not shared.
            folder_Removed = "Windows\\winsxs";
            // -rec cont_obj makes SetACL change the owner and add the ACE on every subfolder and
            // file below the matched folder, not only on the folder itself. RD /S needs delete
            // rights throughout the tree it removes, so without the recursion a protected file
            // deep inside would keep that folder from being removed.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // Worked example with WR8_MountFolder = C:\Mount: WHERE /r
            // "C:\Mount\Windows\winsxs\Manifests" "*windows-s..up-notify.resources*". When no file
            // matches, WHERE writes its message to the error stream and nothing to standard
            // output. FOR /F then receives no lines, and DEL never runs for this text.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Every text assigns the same Winners key path. Only component_Removed changes what
            // the /F filter inside REG QUERY selects below that path.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass started at line 141. The five command lines started
            // since line 90 were awaited already.
            Remove_Process.WaitForExit();
            // Third group. Its folder pass starts only after every command from the
            // second group has finished.
            component_Removed = "windows-s..terdriver.resources";
            // This text begins with its own DIR walk. Folders removed for earlier texts are
            // already absent from its listing, because this DIR starts only after the previous
            // Winners pass was waited for.
            folder_Removed = "Windows\\winsxs";
            // In -ace "n:S-1-5-32-544;p:full", n: names the trustee and p:full is the permission.
            // The SID form does not depend on the language of the image, whereas the display name
            // of the Administrators group differs between languages.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE compares file names without regard to case. A manifest whose name carries this
            // text in upper-case letters is therefore found here, even though the case-sensitive
            // DIR pass before it would have missed a folder spelled that way.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // -ot reg tells SetACL that %X is a registry key. With -ot file, as in the two file
            // passes, the same key path would be looked up on disk and not found, and the key's
            // owner and ACL would stay unchanged before REG DELETE.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Substring match on full paths. Any winsxs folder whose name contains this text is
            // removed, whatever comes before or after it.
            component_Removed = "windows-s..tartup-fveskybackup";
            // C# evaluates the Arguments concatenation at the moment of assignment. If this line
            // moved below the Arguments assignment, the DIR pass would search the Winners registry
            // path left over from the previous text and find nothing.
            folder_Removed = "Windows\\winsxs";
            // Worked example with WR8_MountFolder = D:\Img: DIR /A:D /B /S "D:\Img\Windows\winsxs"
            // ^| findstr /C:"windows-s..tartup-fveskybackup". The text must appear with exactly
            // this case somewhere in the path; a folder that holds it in upper case would not be
            // listed.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE tests the pattern against file names only, not against the folders it passes
            // through. A manifest whose own name lacks the text is left alone, even when the
            // folder it sits in carries that text.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY walks Winners with /S, so matching keys at any depth are listed, not only
            // direct children. A deeper key whose parent does not match is deleted on its own, and
            // its parent stays.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass from line 204. The five command lines started by
            // lines 153 to 194 were awaited already.
            Remove_Process.WaitForExit();
            // Its folders, manifests and keys are matched independently of line 144's component; a
            // name containing both texts is deleted by whichever pass reaches it first.
            component_Removed = "windows-s..tartup-filterdriver";
            folder_Removed = "Windows\\winsxs";
            // Worked example: with WR8_Architecture = x64, each SetACL call in the loop body is
            // APPS\x64\SetACL_x64.exe. The value appears twice in the path, so both the APPS
            // subfolder and the file name must carry it.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // /K limits the /F filter to key names. Without it, REG QUERY /F would also test value
            // names and data, and the loop would receive value lines. Those lines are not key
            // paths, so SetACL and REG DELETE would fail on them.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The DIR pass respects the case written here. The manifest and registry passes would
            // also match other capitalisations.
            component_Removed = "windows-s..rtup-core.resources";
            folder_Removed = "Windows\\winsxs";
            // findstr /C: treats the whole text as one search string. Without /C:, findstr would
            // split a text that contains spaces into separate words and keep every line that holds
            // any one of them.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // Worked example: a manifest
            // C:\Mount\Windows\winsxs\Manifests\x_windows-s..rtup-core.resources_y.manifest fits
            // the pattern. FOR /F hands its whole path to %X, so DEL /F /Q /A receives exactly
            // that quoted path.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Worked example: REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            // /S /K /F "*windows-s..rtup-core.resources*". Each key line it prints goes through
            // SetACL twice and then through REG DELETE "<key>" /F.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass started at line 267. The five earlier command lines from
            // this group were awaited already.
            Remove_Process.WaitForExit();
            // Fourth group, only three command lines long; it ends at the wait on line 301.
            component_Removed = "windows-s..restartup-repairbde";
            folder_Removed = "Windows\\winsxs";
            // This text and the one assigned after it both hold repairbde, but findstr needs each
            // whole text, and neither text contains the other. The two DIR passes therefore keep
            // different folders.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            // RD /S /Q removes the folder and everything in it without the "Are you sure (Y/N)?"
            // question that RD /S asks otherwise. No one answers that question in a cmd /C run, so
            // without /Q this wait would not return.
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for line 299. Lines 279 and 289 started the folder and manifest passes
            // for the same component, and these were awaited already.
            Remove_Process.WaitForExit();
            // A group of three again, ending at line 333. Its command lines run one at a time,
            // after every earlier one has finished.
            component_Removed = "windows-s..repairbde.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            // Worked count for a DIR pass: five matching lines, one parent and four of its
            // subfolders, run twenty commands. Only the parent's two SetACL calls and its first RD
            // do any work; the rest fail on paths the parent's RD /S has already removed.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass started at line 331.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 396.
            component_Removed = "windows-s..restartup-baaupdate";
            folder_Removed = "Windows\\winsxs";
            // RD runs twice for each path. If the first attempt fails because a file is in use or
            // access is denied, the second is a plain retry with the same arguments, and its
            // result is not checked either.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // %X is a FOR variable, and FOR variables are case-sensitive. The loop body must write
            // %X exactly as the FOR clause declares it; %x would reach the commands as literal
            // text.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Shares the group of line 334, but starts only after that component's passes end.
            component_Removed = "windows-s..p-ui-libs.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            // Worked example: WHERE /r "C:\Mount\Windows\winsxs\Manifests"
            // "*windows-s..p-ui-libs.resources*". With no match, only WHERE's not-found message is
            // produced, and it goes to the error stream, which FOR /F never reads.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for line 394. The five command lines started since line 343 were
            // awaited already.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 459.
            component_Removed = "windows-s..p-service.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folders, manifests and keys for this text are searched after line 397's passes have
            // finished.
            component_Removed = "windows-s..owershell.resources";
            folder_Removed = "Windows\\winsxs";
            // Worked example with WR8_Architecture = x86: for a listed folder F, the loop's first
            // command is APPS\x86\SetACL_x86.exe -on "F" -ot file -actn setowner -ownr
            // "n:S-1-5-32-544" -rec cont_obj -silent, and the second adds the full-control ACE on
            // the same path.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Every pass is awaited, so the Winners tree this REG QUERY sees no longer holds any
            // key deleted for an earlier text. A key whose name holds both an earlier text and
            // this one is listed here only if the earlier delete failed.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass from line 457.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 522.
            component_Removed = "windows-s..hange-pin.resources";
            folder_Removed = "Windows\\winsxs";
            // /A:D selects entries by the directory attribute alone. Without an attribute switch,
            // DIR leaves out hidden and system folders, so such folders would never reach findstr.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Worked example: REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            // /S /K /F "*windows-s..hange-pin.resources*". The closing count line reaches the loop
            // too, so the loop body runs at least once whenever REG QUERY prints that line, even
            // with no match.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The text begins after the "..", so the DIR pass requires exactly this sequence
            // somewhere in the folder path.
            component_Removed = "windows-s..itlockeraccessagent";
            folder_Removed = "Windows\\winsxs";
            // findstr keeps a path only when windows-s..itlockeraccessagent appears in it in this
            // order and case. A path that contains only the part after the .. is not kept.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for line 520. The five command lines started since line 469 were
            // awaited already.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 585.
            component_Removed = "windows-s..estartup-change-pin";
            folder_Removed = "Windows\\winsxs";
            // Worked example with WR8_MountFolder = C:\My Mount: the searched root becomes "C:\My
            // Mount\Windows\winsxs". The quotes added around it keep the space inside one DIR
            // argument, and because tokens=* passes each listed line whole, the space also stays
            // inside every path given to %X.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same three passes. Results of the DIR pass depend on case; the other two do not.
            component_Removed = "windows-s..ertificates-utility";
            folder_Removed = "Windows\\winsxs";
            // Worked example: a folder listed as
            // C:\Mount\Windows\winsxs\x_windows-s..ertificates-utility_y gets SetACL on that path,
            // then a second SetACL, then RD /S /Q twice. The first RD removes the folder and
            // everything inside it.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass from line 583.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 648.
            component_Removed = "windows-s..eparation.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Runs in the same group as line 586, but starts only after that component's passes end.
            component_Removed = "windows-s..baaupdate.resources";
            folder_Removed = "Windows\\winsxs";
            // This text and the restartup-baaupdate text both contain baaupdate, but findstr needs
            // each whole text, and neither text contains the other. Their folder passes therefore
            // keep different paths.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for line 646. The five command lines started since line 595 were
            // awaited already.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 711.
            component_Removed = "windows-s..artup-cpl.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Any folder, manifest or Winners key whose name contains this text is removed; a
            // longer name that contains it is removed too.
            component_Removed = "windows-s..accessagent-version";
            folder_Removed = "Windows\\winsxs";
            // windows-s..accessagent-version and windows-s..itlockeraccessagent both contain
            // accessagent, yet findstr needs the whole text. A folder is kept here only when its
            // path holds windows-s..accessagent-version, which the other text does not contain.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for the Winners pass from line 709.
            Remove_Process.WaitForExit();
            // Group of six, ending at line 774.
            component_Removed = "windows-s..-tool-exe.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same three passes for this text.
            component_Removed = "windows-s..-toast-registration";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for line 772. The five command lines started since line 721 were
            // awaited already.
            Remove_Process.WaitForExit();
            // Last winsxs component. Group of three, ending at line 806.
            component_Removed = "help-chm.bitlocker";
            folder_Removed = "Windows\\winsxs";
            // Unlike every other winsxs text, this one does not start with windows-s... The DIR,
            // WHERE and REG passes look for help-chm.bitlocker anywhere in folder paths, manifest
            // names and Winners key names, under the same case rules as before.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";;
            Remove_Process.Start();

            // Waits for line 804. The winsxs folder and manifest passes from lines 784 and
            // 794 have ended before the System32 passes begin.
            Remove_Process.WaitForExit();
            // From here on the targets are outside winsxs. The directory pass matches "BitLocker"
            // case-sensitively against the full path of every directory under System32. A folder
            // spelled with different case is not removed by this pass. Any directory below a
            // matching one matches too, because its path contains the parent's name; its RD finds
            // nothing once the parent is gone.
            component_Removed = "BitLocker";
            folder_Removed = "Windows\\System32";
            // Worked example with WR8_MountFolder = C:\Mount: DIR /A:D /B /S
            // "C:\Mount\Windows\System32" ^| findstr /C:"BitLocker". DIR walks all of System32,
            // but findstr filters before FOR /F, so the loop holds only the few matching paths.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            // -rec cont_obj gives the administrators ownership and full control over every file
            // inside a matched System32 folder before RD /S removes it. RD leaves behind any file
            // it cannot delete, and then the folder that holds it.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // SysWOW64 is present only in 64-bit images. Elsewhere DIR writes its error to stderr,
            // findstr receives nothing, and the loop never runs.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "RD /S /Q \"%X\" & RD /S /Q " + "\"%X\"";
            // This SysWOW64 listing is taken after the System32 folders are gone. The two trees
            // are separate, so neither pass changes what the other lists.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE pattern with a wildcard only at the end: a file name must start with this
            // text, and any extension is accepted. /r also searches subfolders of Help.
            component_Removed = "bitlocker.CHM";
            folder_Removed = "Windows\\Help";
            // Here the pattern is "bitlocker.CHM*". The dot is a literal character for WHERE and
            // case is ignored, so bitlocker.chm itself matches, as does any longer name that
            // starts with that text.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix search below PolicyDefinitions and all of its subfolders. Every file whose
            // name starts with bdesvc is deleted, whatever its extension or depth.
            component_Removed = "bdesvc";
            folder_Removed = "Windows\\PolicyDefinitions";
            // Worked example: WHERE /r "C:\Mount\Windows\PolicyDefinitions" "bdesvc*". With only a
            // trailing star the text must open the file name, so a name that holds bdesvc in the
            // middle is not matched. The winsxs manifest pass, by contrast, puts a star on both
            // sides.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same prefix over all of System32, recursively. The walk covers the whole folder tree
            // each time, so every System32 and SysWOW64 step here is a full scan.
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            // WHERE prints each match as a full path, so DEL works on the exact file even when it
            // sits several folders deep below System32.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // In an image without SysWOW64, WHERE finds nothing and no delete runs.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Example of the composed search: WHERE /r "C:\Mount\Windows\System32"
            // "SecureStartupFeature*".
            component_Removed = "SecureStartupFeature";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only folder_Removed changes here. component_Removed keeps SecureStartupFeature from
            // the System32 pass, so the same prefix is searched under SysWOW64.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for line 889. The System32 and SysWOW64 passes started since line 816,
            // seven command lines in all, were awaited already.
            Remove_Process.WaitForExit();
            // From here each group holds two names with two folders each, four command lines per
            // group.
            component_Removed = "BdeUISrv";
            folder_Removed = "Windows\\System32";
            // Worked example: WHERE /r "C:\Mount\Windows\System32" "BdeUISrv*" would list a file
            // named BdeUISrv.exe, and any other file whose name begins with that text in any case,
            // at any depth.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            // The System32 and SysWOW64 searches for a name run as separate processes, each one
            // awaited. A failure in one tree never stops the other tree from being searched.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match. Every file under System32 or SysWOW64 whose name begins with fveui is
            // deleted.
            component_Removed = "fveui";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for the SysWOW64 pass from line 932.
            Remove_Process.WaitForExit();
            // Prefix match on bdeui. Names that start with BdeUISrv were handled at line 892 and
            // do not start with this text.
            component_Removed = "bdeui";
            folder_Removed = "Windows\\System32";
            // WHERE ignores case, so bdeui* also fits names that begin with BdeUISrv. Any such
            // file that the earlier BdeUISrv pass left behind is listed again here and gets a
            // second delete attempt.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match, so every file whose name starts with manage-bde matches, whatever its
            // extension.
            component_Removed = "manage-bde";
            folder_Removed = "Windows\\System32";
            // The hyphen is an ordinary character for WHERE, so a name such as manage-bde.exe
            // matches, and so does any longer name that starts with manage-bde.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for line 975. The three command lines started since line 944 were
            // awaited already.
            Remove_Process.WaitForExit();
            // Prefix match on file names, case ignored, in both system folders.
            component_Removed = "bdeunlock";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Files whose names begin with fveapi, at any depth below either system folder.
            component_Removed = "fveapi";
            folder_Removed = "Windows\\System32";
            // Worked example with WR8_MountFolder = C:\Mount: WHERE /r "C:\Mount\Windows\System32"
            // "fveapi*". A file named fveapi.dll matches, and so would any longer name that begins
            // with fveapi, since anything may follow the prefix.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for the SysWOW64 pass from line 1018.
            Remove_Process.WaitForExit();
            // Prefix match in System32 and then SysWOW64.
            component_Removed = "fvenotify";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same prefix search. The WHERE pattern adds only a trailing wildcard.
            component_Removed = "fvecpl";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for line 1061. The three command lines started since line 1030 were
            // awaited already.
            Remove_Process.WaitForExit();
            // The WHERE pattern is a prefix, so any file whose name begins with BitLockerWizard
            // matches. Line 1257's "BitLocker*" also matches those names, so whatever this step
            // leaves is caught there.
            component_Removed = "BitLockerWizard";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match on fvewiz in both system folders.
            component_Removed = "fvewiz";
            folder_Removed = "Windows\\System32";
            // fvewiz* and fveui* do not overlap, because neither text starts with the other, so a
            // file is picked up by at most one of these two passes.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for the SysWOW64 pass from line 1104.
            Remove_Process.WaitForExit();
            // The underscore is an ordinary character in the WHERE pattern, so names must start
            // with exactly this text.
            component_Removed = "Win32_EncryptableVolume";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match on fveprompt.
            component_Removed = "fveprompt";
            folder_Removed = "Windows\\System32";
            // fveprompt* does not overlap fvenotify*, fvecpl*, fveapi* or fvewiz*. None of these
            // texts starts with another, so each fve pass finds only its own files.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for line 1147.
            Remove_Process.WaitForExit();
            // Prefix match on BdeHdCfg in both system folders.
            component_Removed = "BdeHdCfg";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same text as the winsxs entry at line 175's component, but here it is a
            // file-name prefix searched under System32 and SysWOW64.
            component_Removed = "fveskybackup";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for the SysWOW64 pass from line 1190.
            Remove_Process.WaitForExit();
            // Prefix match on repair-bde.
            component_Removed = "repair-bde";
            folder_Removed = "Windows\\System32";
            // repair-bde and manage-bde share only their -bde ending. WHERE compares from the
            // start of the name, so each pass finds its own files.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match on bderepair. It is a different prefix from repair-bde at line 1193, so
            // each step finds its own files.
            component_Removed = "bderepair";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for line 1233.
            Remove_Process.WaitForExit();
            // Prefix match on baaupdate in both system folders.
            component_Removed = "baaupdate";
            folder_Removed = "Windows\\System32";
            // baaupdate* is a prefix search in the two system folders. The winsxs texts that
            // contain baaupdate were substring matches on folder paths, which is a different rule
            // on a different tree.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match on file names, ignoring case, at any depth under System32. It covers
            // every name starting with BitLocker, including the BitLockerWizard files from line
            // 1064. This differs from the directory pass at line 807, which matched the text
            // anywhere in a path and respected case.
            component_Removed = "BitLocker";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            // Worked count: if WHERE lists four files under System32, the loop runs four times,
            // twelve commands in all. A BitLockerWizard file that was already deleted is not in
            // this listing, because the listing is taken after that earlier pass was awaited.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for the SysWOW64 pass from line 1276.
            Remove_Process.WaitForExit();
            // Prefix match on bdechangepin.
            component_Removed = "bdechangepin";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix match on fvecerts.
            component_Removed = "fvecerts";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for line 1319.
            Remove_Process.WaitForExit();
            // Searches BdeHdCfg* again in both system folders. The first BdeHdCfg pass has
            // finished by now, so this one lists only files that pass could not delete and gives
            // each a second SetACL and DEL.
            component_Removed = "BdeHdCfg";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Prefix search below Windows\ToastData. The dots are ordinary characters in the WHERE
            // pattern, so any file whose name starts with this text is deleted.
            component_Removed = "Windows.SystemToast.BdeUnlock";
            folder_Removed = "Windows\\ToastData";
            // Worked example: WHERE /r "C:\Mount\Windows\ToastData"
            // "Windows.SystemToast.BdeUnlock*". Unlike the system folders, ToastData gets a single
            // pass, and no second folder is searched for this name.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"" + "') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();

            // Waits for the ToastData step from line 1352. Registry steps follow.
            Remove_Process.WaitForExit();
            // ControlSet001 is addressed directly because an offline SYSTEM hive has no
            // CurrentControlSet link; that link exists only in a running system. There is no FOR
            // loop here: the key path is fixed, so the three commands run once. If the key is
            // absent, SetACL and REG DELETE just fail.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\bdesvc";
            // The text after /C starts with APPS, not with a quote, so cmd keeps the quotes around
            // each key path as written. With no FOR loop, C# writes the key path into the line
            // three times, so folder_Removed must hold the exact key. If WR8_System is not loaded,
            // all three commands fail on a missing path and the next step still runs.
            Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
            // REG DELETE without /V removes the whole key, its values and every subkey. -rec
            // cont_obj has already given the administrators ownership and full control down that
            // tree, and a tree delete needs that access at every level.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // A second fixed key in the same offline control set. It runs once, and nothing
            // happens beyond an error if the key is absent.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\bdesvc";
            Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Here component_Removed is a value name, not a search pattern. It goes to REG DELETE
            // /V, which removes only that one value. The two SetACL calls still target the whole
            // InboxApp key with -rec cont_obj. Ownership and the new ACE therefore change on that
            // key and all of its subkeys, not only where the value lives.
            component_Removed = "4D0471B859942316_Windows_SystemToast_BdeUnlock_lnk_amd64.lnk";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            // Worked example: the command ends in REG DELETE
            // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp"
            // /F /V "<value name>". When no value of that name exists, REG DELETE reports an
            // error, and the key and its other values stay as they were, apart from the owner and
            // ACE changes already made.
            Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
            Remove_Process.Start();

            // Waits for the value delete started at line 1375.
            Remove_Process.WaitForExit();
            // The text is matched as a substring of key names, so a key that wraps it in braces
            // matches as well.
            component_Removed = "D9EF8727-CAC2-4e60-809E-86F80A666C91";
            // REG accepts the short form HKLM. REG QUERY still prints full HKEY_LOCAL_MACHINE
            // paths, and those are what reach SetACL and REG DELETE.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
            // Worked example: REG QUERY
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace"
            // /S /K /F "*D9EF8727-CAC2-4e60-809E-86F80A666C91*". REG's /F match ignores case, so
            // the lower-case letters in the text still match a key name written in upper case.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            // The two NameSpace searches use the same text on separate trees. A match deleted in
            // one does not remove its counterpart in the other, so each tree needs its own pass.
            Remove_Process.WaitForExit();

            // Wow6432Node is present only in 64-bit images. Elsewhere REG QUERY fails and only its
            // messages, not key paths, are produced.
            folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // "*Windows.BitLocker*" also matches Windows.BitLocker.Manage and
            // Windows.BitLocker.ResetPasswordPin, which lines 1433 and 1467 search for again. This
            // pass has finished by then, because each command is waited for, so those later
            // searches return only the summary line and never work on the same key at once.
            component_Removed = "Windows.BitLocker";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            // The dot in Windows.BitLocker is an ordinary character for REG's /F filter. Only key
            // names that contain this exact sequence, case aside, match, and each one is deleted
            // with its whole subtree at whatever depth /S finds it.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matches keys whose names contain Windows.encrypt-bde-elev.
            component_Removed = "Windows.encrypt-bde-elev";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for line 1419. The CommandStore search from line 1408 has already
            // finished.
            Remove_Process.WaitForExit();
            // "*Windows.encrypt-bde*" also matches Windows.encrypt-bde-elev from line 1410, so
            // keys that step did not remove are removed here.
            component_Removed = "Windows.encrypt-bde";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            // For encrypt-bde and manage-bde, the CommandStore steps run the longer -elev text
            // first and the shorter text after it. For Windows.BitLocker, the shorter text runs
            // first, so the longer BitLocker texts that follow find no keys left to delete.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Already covered by line 1399's pattern. That pass has finished, so this search finds
            // only the summary line.
            component_Removed = "Windows.BitLocker.Manage";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matches names containing Windows.manage-bde-elev.
            component_Removed = "Windows.manage-bde-elev";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // "*Windows.manage-bde*" also matches the -elev keys from line 1444.
            component_Removed = "Windows.manage-bde";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for line 1464.
            Remove_Process.WaitForExit();
            // Also covered by line 1399's pattern.
            component_Removed = "Windows.BitLocker.ResetPasswordPin";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Substring match under CommandStore; a key is deleted with its whole subtree.
            component_Removed = "Windows.change-passphrase";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            // Windows.change-passphrase and Windows.change-pin share only the Windows.change-
            // start. REG needs the whole text between the stars, so neither step deletes the
            // other's keys.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matches Windows.change-pin and any longer key name containing it.
            component_Removed = "Windows.change-pin";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same name as the ToastData file at line 1343, but matched here as a key under
            // PushNotifications\Applications.
            component_Removed = "Windows.SystemToast.BdeUnlock";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PushNotifications\\Applications";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for the PushNotifications search from line 1509.
            Remove_Process.WaitForExit();
            // /S over all of Classes walks every subkey, so each Classes step is a full-tree scan.
            // Any key whose name contains this text is deleted with its subtree.
            component_Removed = "D9EF8727-CAC2-4e60-809E-86F80A666C91";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // This is the first of seventeen Classes steps. Each one makes REG QUERY walk the
            // whole Classes tree once more, because the /F filter belongs to each command line and
            // no listing is shared between steps.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Worked example: REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Classes" /S /K /F
            // "*C4AB7CB7-E735-48FF-AADD-39D09668F444*". The text is used only between the two
            // stars, and every key printed is deleted with its subtree.
            component_Removed = "C4AB7CB7-E735-48FF-AADD-39D09668F444";
            // This assignment repeats the value the field already holds. Because each Classes step
            // sets both fields, any step can be moved without depending on the one before it.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Substring match: every key under Classes whose name contains BdeUISrv is removed,
            // including longer names.
            component_Removed = "BdeUISrv";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // The match is on key names, so a Classes key that mentions BdeUISrv only in a value
            // or in value data is not listed. /K leaves values and data out of the search.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Any Classes key containing unlock-bde matches, wherever it sits in the tree.
            component_Removed = "unlock-bde";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for line 1554. The three Classes scans started since line 1521 were
            // awaited already.
            Remove_Process.WaitForExit();
            // A key named by this text, with or without surrounding braces, matches.
            component_Removed = "AB93B6F1-BE76-4185-A488-A9001B105B94";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Another hyphenated text searched as a key-name substring under Classes. The hyphens
            // and hex letters are plain characters to REG's /F filter.
            component_Removed = "353D638F-C81B-4476-8323-63A7EE274205";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "8961F0A0-FF62-403B-91B4-7B9280241CEB";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "A7A63E5C-3877-4840-8727-C1EA9D7A4D50";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for line 1599.
            Remove_Process.WaitForExit();
            // This text begins after a wait. The previous Classes search has ended, so this REG
            // QUERY sees Classes with every key the earlier texts removed already gone.
            component_Removed = "0245858B-948D-4f36-A574-1A71EF5111CB";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Substring match under Classes.
            component_Removed = "encrypt-bde-elev";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Classes is searched for encrypt-bde-elev only, while CommandStore was also searched
            // for the shorter Windows.encrypt-bde. A Classes key whose name holds encrypt-bde
            // without the -elev ending is not matched by this text.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Substring match under Classes for resume-bde.
            component_Removed = "resume-bde";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
               "/C FOR /F \"tokens=* delims= \" %X " +
               "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
               "DO " +
                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                   "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // "*manage-bde*" also matches manage-bde-elev, so keys of both names under Classes are
            // removed.
            component_Removed = "manage-bde";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
               "/C FOR /F \"tokens=* delims= \" %X " +
               "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
               "DO " +
                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                   "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for line 1644. The three Classes scans started since line 1611 were
            // awaited already.
            Remove_Process.WaitForExit();
            // Every key under Classes whose name contains change-pin is removed. The text is
            // shorter than Windows.change-pin at line 1489, so it reaches more key names.
            component_Removed = "change-pin";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Substring match under Classes for change-passphrase.
            component_Removed = "change-passphrase";
            // change-passphrase does not contain change-pin, so the keys found here were not
            // candidates for the change-pin search above.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Key-name match, case ignored. The file passes for the same text were at lines 1150
            // and 1322.
            component_Removed = "BdeHdCfg";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();

            // Waits for line 1678.
            Remove_Process.WaitForExit();
            // Substring match on key names under Classes.
            component_Removed = "F198A89A-5042-4294-ADF1-CB163E549798";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F"; ;
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is the last search text of the method. Its REG QUERY starts only after the
            // F198A89A-5042-4294-ADF1-CB163E549798 search has ended, because that search's Start
            // is followed directly by a WaitForExit.
            component_Removed = "0249F559-489F-4977-A0EF-21352C5AD247";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X " +
                "IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*" + "\"') " +
                "DO " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " + "& " +
                    "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " + "& " +
                    "REG DELETE " + "\"%X\"" + " /F";
            // This Start launches the last cmd.exe of the method. The WaitForExit that follows
            // keeps the method from returning while REG DELETE may still be working on the loaded
            // hive.
            Remove_Process.Start();

            // Waits for the process from line 1701. The Classes search started at line 1690
            // has already finished, so nothing is still running when the method returns.
            Remove_Process.WaitForExit();
            // Releases the component's handle to the process started at line 1701. No process
            // from earlier Start calls is still running. Start releases any previous association
            // itself, so the component can be started again later with new arguments.
            Remove_Process.Close();
        }
    }
}
