/*
 * Strips application-compatibility and telemetry pieces out of a Windows image mounted offline,
 * working only through cmd command lines that the shared Remove_Process runs one after another.
 * The form-level fields WR8_MountFolder and WR8_Architecture supply the image root and the SetACL
 * build to use. component_Removed and folder_Removed are overwritten before each step and read
 * only while that step's command line is built. Each command finds its targets with DIR and
 * findstr, with WHERE or with REG QUERY, or names a fixed key. It then passes every target to
 * SetACL for ownership, to SetACL again for full control, and finally to a delete command. No
 * result of any step is read, so every step runs whatever the earlier ones did, and a step that
 * fails says nothing.
 */
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region Customize_Windows_8
        #region Remove_Components_and_Services

        #region Remove_Services

        #region Remove_ApplicationExperience_and_AITAgent

        /// <summary>
        /// Strips the application-compatibility and telemetry pieces from the offline image in this
        /// order: component store folders and manifests, side-by-side registry entries, system
        /// files, shim databases and libraries, then fixed registry keys. Every step is one cmd
        /// line run through Remove_Process, and no exit code is read anywhere. A step that finds
        /// nothing, or fails to delete, therefore lets the method carry on unchanged. Before this
        /// runs, the image must be mounted at WR8_MountFolder and its software and system hives
        /// loaded as HKLM\WR8_Software and HKLM\WR8_System. SetACL must exist as
        /// APPS\&lt;WR8_Architecture&gt;\SetACL_&lt;WR8_Architecture&gt;.exe, relative to the
        /// working directory of the cmd process. With WR8_Architecture set to x64, for instance,
        /// the tool path is APPS\x64\SetACL_x64.exe.
        /// </summary>
        private void CR_Services_ApplicationExperience()
        {
            // The component name is matched literally, dots included, because findstr /C: takes
            // the string as plain text. The component store shortens long folder names with two
            // dots in the middle, so the string must match that shortened form character for
            // character. findstr without /I compares case-sensitively, so changing one letter or
            // its case makes this whole group match nothing, and nothing reports that.
            component_Removed = "windows-a..ence-infrastructure";
            // These two fields are read only while the Arguments string below is being
            // concatenated, so every step sets them first. Assigning them afterwards does not
            // change an Arguments value that has already been built.
            folder_Removed = "Windows\\winsxs";
            // The whole string is cmd syntax, so Remove_Process has to start cmd.exe, and /C makes
            // cmd exit when the line is done, which is what lets WaitForExit return. FOR /F runs
            // the quoted command to its end first and then feeds each output line to the body as
            // %X. The options "tokens=* delims= " keep the whole line as one token, so paths with
            // spaces stay intact. The caret before the pipe stops the outer cmd from splitting the
            // line there, so the pipe belongs to the command inside the FOR. A single percent sign
            // is used because this runs as a command line, not from a batch file. For example,
            // with a mount folder of D:\Mount, DIR /A:D /B /S prints every directory below
            // D:\Mount\Windows\winsxs as a full path, and findstr keeps only the lines that
            // contain the component name somewhere in that path.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // The body first makes the Administrators group, given by its SID S-1-5-32-544, owner
            // of the folder and everything below it (-rec cont_obj). It then grants that group
            // full control, and only then removes the tree. Ownership comes first because an owner
            // can always rewrite the access list, which the second SetACL call relies on. The SID
            // is used instead of a group name because group names differ between languages and the
            // SID does not. The & separators run each command whether or not the previous one
            // succeeded, so a failed ownership change still leads on to the delete attempt.
            Remove_Process.Start();
            // WaitForExit has no timeout, so it returns only after cmd has finished every pass of
            // the FOR loop. If DIR and findstr yield three matching folders, for example, cmd runs
            // two SetACL calls and two RD calls for each, twelve child commands in all, before
            // this call comes back. A SetACL or RD that never ends keeps this method waiting with
            // it. The exit code is not read afterwards, so a run that removed nothing looks the
            // same as one that removed every folder.
            Remove_Process.WaitForExit();
            // The DIR search above lists directories only, so files under Manifests need this
            // separate file-name search.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches the folder and all its subfolders for file names that match the
            // pattern, and prints each match as a full path. The asterisks on both sides let the
            // component name sit anywhere in the file name. DEL /F also removes read-only files
            // and /Q skips the prompt. /A with no attribute lets DEL take a matching file
            // whatever its attributes, archive set or not. When nothing
            // matches, WHERE writes only to the error stream, which FOR /F does not read, so the
            // body never runs.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            // Starting the same Process object again launches a new cmd with the Arguments just
            // assigned. The earlier cmd has already exited, so the two never overlap. With a mount
            // folder of D:\Mount, the inner command reads WHERE /r
            // "D:\Mount\Windows\winsxs\Manifests" "*windows-a..ence-infrastructure*". Each full
            // path it prints goes through the loop body once.
            Remove_Process.Start();
            // Because the asterisks allow any text on both sides, one component name can match
            // several manifests whose names share the string with different text around it. All of
            // them are handled in this single cmd run, and this wait covers every one of them.
            Remove_Process.WaitForExit();
            // The key belongs to the software hive of the image loaded under HKLM\WR8_Software,
            // not to the running system. If that hive is not loaded, REG QUERY writes only an
            // error and the loop body never runs.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S /K /F searches only key names, through all subkeys. The asterisks let
            // the name appear anywhere in a key name, and the comparison ignores case. Every
            // output line becomes %X, including the closing summary line, so the body also runs
            // once on that line even when no key matched; SetACL and REG DELETE then fail on it
            // and change nothing. The -ot reg switch makes SetACL treat %X as a registry path
            // rather than a file path. REG DELETE /F removes the key together with its subkeys and
            // asks no question.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            // REG QUERY prints each matching key with its root spelled out as HKEY_LOCAL_MACHINE,
            // and that full form is what SetACL and REG DELETE receive as %X. The offline software
            // hive must stay loaded until this cmd has exited. Nothing in this method unloads it,
            // so it also stays loaded for every later step.
            Remove_Process.Start();
            // After this wait the first component has gone through all three searches: folders,
            // manifest files and Winners keys. None of the three reads what another changed, so a
            // failure in one, such as a folder that could not be removed, does not stop the other
            // two from running.
            Remove_Process.WaitForExit();
            // The .resources form is a different component store name, so it is searched on its
            // own, again in the exact shortened spelling.
            component_Removed = "windows-a..structure.resources";
            // folder_Removed still holds the Winners registry path from the previous step, so it
            // has to be set back to the winsxs folder here. Left unchanged, the next DIR would be
            // given D:\Mount\HKLM\WR8_Software\... as a folder. It would find nothing and quietly
            // remove none of the .resources folders.
            folder_Removed = "Windows\\winsxs";
            // Same command shape as the first folder pass, now built with the .resources name. The
            // concatenation is evaluated right here, so the findstr part reads findstr
            // /C:"windows-a..structure.resources". The earlier name does not occur inside this
            // spelling, which is why the first pass could not have caught these folders.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // When a matching folder and one of its subfolders both appear in the DIR output, DIR
            // lists the parent before the subfolder. FOR /F has already collected the whole list
            // before the body runs. By the time the subfolder's turn comes, the parent's RD has
            // already removed it, so SetACL and RD fail on a path that is gone and change nothing.
            Remove_Process.Start();
            // The second RD in the body runs whether or not the first one succeeded. When the
            // first has already removed the tree, the second only reports that the path cannot be
            // found. That message goes to cmd's output, which this method never reads.
            Remove_Process.WaitForExit();
            // Switching to Manifests is what turns the next command from a folder removal into a
            // file deletion: the template below uses WHERE and DEL instead of DIR and RD.
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            // A manifest that is read-only, hidden or system still qualifies for deletion, because
            // DEL gets /F and /A. Once SetACL has granted Administrators full control, a file that
            // cannot be opened for deletion is the only case left, and it stays in place without
            // any report.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // component_Removed is left untouched across the three searches of one component, so
            // this Winners pass uses the same .resources spelling as the folder and manifest
            // passes above.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // Of the three searches, only the findstr folder search compares case. The manifest
            // search and this Winners search ignore it. A spelling that is wrong only in the case
            // of its letters would therefore still find keys and manifests while finding no
            // folders, and nothing would report the difference.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            // Start does not block, but each Start here is followed by a WaitForExit, so no
            // command runs alongside another. After each Start this object refers only to the
            // newest command, so this WaitForExit waits for the Winners deletion started last.
            // Every command has ended before the next component name is used.
            Remove_Process.WaitForExit();
            // This name is longer than the others but is still searched as a substring, so it also
            // matches a folder whose path contains it inside a longer name.
            component_Removed = "microsoft-windows-a..erience-mitigations";
            // Every component group makes the same three assignments of folder_Removed: winsxs,
            // then winsxs\Manifests, then the Winners key. A new group changes component_Removed,
            // but it still has to reset the folder, because the Winners path is what the previous
            // group left in this field.
            folder_Removed = "Windows\\winsxs";
            // The mount folder appears once in this line, and each expanded body contains the
            // matched path four times. With component store paths of a few hundred characters,
            // both the line and each expanded body stay far below cmd's 8191-character limit for a
            // command line.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // For this name, findstr keeps a line only if it contains
            // microsoft-windows-a..erience-mitigations exactly. A folder that has different text
            // directly before windows-a.. is not matched by this pass.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            // The manifest pattern here is "*microsoft-windows-a..erience-mitigations*". Any text
            // before or after the name in a manifest file name still lets the file match.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            // REG QUERY /S descends through every level below Winners, so a matching key found
            // deep in the tree is printed and deleted as well. If a matching key lies below
            // another matching key, REG DELETE /F on the parent removes both. The later pass for
            // the child then fails on a missing key and changes nothing.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This spelling and the mitigations spelling set above do not contain each other, so
            // each one finds only the folders, manifests and keys that carry its own text.
            component_Removed = "windows-a..tigations.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            // No step records whether it removed anything. This manifest pass therefore runs even
            // when the folder pass above found no match, and the Winners pass runs whatever either
            // of them did.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // windows-a..ence-mitigations looks close to the
            // microsoft-windows-a..erience-mitigations set earlier. After the two dots the texts
            // differ, though: ence against erience. Neither string finds what the other finds, so
            // both passes are needed.
            component_Removed = "windows-a..ence-mitigations";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // If the mount folder or its winsxs folder is missing, DIR writes nothing to its
            // standard output, so findstr receives empty input and the loop body never runs. The
            // method then carries on to the manifest step just as if no folder had matched.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-a..rience-program-data";
            folder_Removed = "Windows\\winsxs";
            // tokens=* keeps a path with spaces whole inside %X, and the quotes around %X in every
            // command of the body keep it as one argument when SetACL and RD read it. Without
            // those quotes, a path such as D:\My Mount\Windows\winsxs\... would reach RD as two
            // separate arguments.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // Between Start and WaitForExit this thread does nothing else and pumps no window
            // messages. If this method runs on the form's own thread, the window stays
            // unresponsive until every step of the method has finished.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // FOR /F skips empty lines. The blank lines that REG QUERY prints around its results
            // therefore never reach the body; only key paths and the closing summary line do.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-a..gram-data.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-a..ience-common-logger";
            folder_Removed = "Windows\\winsxs";
            // DIR /S walks the entire winsxs tree on every folder pass. Each of the thirteen
            // component groups lists every directory there again before findstr filters the list,
            // so the time taken grows with the size of winsxs, not with the number of matches.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // In the REG QUERY pattern, the asterisks around the name are the wildcards and the
            // dots are compared as written. This is the same as in the WHERE pattern used for the
            // manifests.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-a..on-logger.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-a..ion-telemetry-agent";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // With this name the search part reads REG QUERY
            // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" /S /K /F
            // "*windows-a..ion-telemetry-agent*". Every key it lists has ownership and full
            // control set before REG DELETE removes it.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-a..try-agent.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            // If SetACL is not found under APPS\<WR8_Architecture>, cmd reports an unknown command
            // for both SetACL calls, but the & separators still let RD run. The removal then
            // succeeds only where the account running cmd already has rights under the image's
            // existing permissions.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This spelling contains ait in lower case. The folder search matches it exactly as
            // written, while the AIT search further down asks for upper case and would not match
            // this text.
            component_Removed = "windows-a..perience-ait-static";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is the last component store spelling. After its three searches, the method
            // switches to plain folder and file names.
            component_Removed = "windows-a..ture-apphelp-events";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
            Remove_Process.Start();
            // Once this wait returns, every component store search is finished. The remaining DIR
            // steps use the short AIT string under ordinary folders, and the WHERE steps use plain
            // file names.
            Remove_Process.WaitForExit();
            // "AIT" is compared case-sensitively against the full path that DIR prints, mount
            // folder included. If the mount folder path itself contains upper-case AIT, every
            // directory below LogFiles matches. Any directory whose own name contains AIT is
            // removed together with its whole tree.
            component_Removed = "AIT";
            // LogFiles is searched for directories here, not component store entries, so the short
            // name does the matching.
            folder_Removed = "Windows\\System32\\LogFiles";
            // As a worked case, with D:\Mount the path D:\Mount\Windows\System32\LogFiles\AIT
            // contains the upper-case string and is removed, and so is every directory below it.
            // D:\Mount\Windows\System32\LogFiles\ait does not match, because findstr compares case
            // here.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same name, different root. The LogFiles command has already ended, because it was
            // waited for before this command is set up.
            folder_Removed = "ProgramData\\Microsoft\\Windows";
            // DIR /S lists every directory under ProgramData\Microsoft\Windows, and any path with
            // upper-case AIT anywhere in it is removed with its whole tree. A directory named,
            // say, WAITLIST would match, because the string is searched as a substring of the full
            // path.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                   "\" ^| findstr /C:\"" + component_Removed +
                                                   "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here on the targets are single files, searched once under System32 and once
            // under SysWOW64. The asterisks mean "*sdbinst.exe*" also matches longer names that
            // contain it; a file named sdbinst.exe.mui in a language subfolder would be deleted
            // too. WHERE compares file names without regard to case.
            component_Removed = "sdbinst.exe";
            // WHERE /r walks all of System32, including every nested folder, and compares each
            // file name against the pattern. One file name therefore costs a full scan of the
            // folder tree.
            folder_Removed = "Windows\\System32";
            // With D:\Mount, the search reads WHERE /r "D:\Mount\Windows\System32"
            // "*sdbinst.exe*". A hit is printed as a full path such as
            // D:\Mount\Windows\System32\sdbinst.exe, which then becomes %X for SetACL and DEL.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // On an image that has no SysWOW64 folder, WHERE prints only an error and the body
            // never runs, so this step changes nothing there.
            folder_Removed = "Windows\\SysWOW64";
            // The same search over the second system folder, WHERE /r "D:\Mount\Windows\SysWOW64"
            // "*sdbinst.exe*" for a mount folder of D:\Mount. A copy found there is removed
            // independently of the System32 pass above.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Same System32-then-SysWOW64 pair as above, for the next file name.
            component_Removed = "shimeng.dll";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each file name goes through both system folders. On an image without SysWOW64, the
            // second search finds nothing.
            component_Removed = "aelupsvc.dll";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Because the pattern is wrapped in asterisks, a file whose name only contains
            // aeinv.dll, such as oldaeinv.dll, would also match and be deleted. The same holds for
            // every file name searched in this way.
            component_Removed = "aeinv.dll";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The System32 and SysWOW64 passes for a name do not depend on each other. A file
            // present in only one of the two folders is still removed there, and a missing copy in
            // the other produces only an error that nothing reads.
            component_Removed = "devinv.dll";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "aepdu.dll";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "aeevts.dll";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // aitagent.exe is matched by the same wildcard pattern, so names that only contain it
            // are deleted too.
            component_Removed = "aitagent.exe";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // WHERE /r also descends into the subfolders of apppatch, so any copy of the database
            // below it is deleted as well.
            component_Removed = "sysmain.sdb";
            folder_Removed = "Windows\\apppatch";
            // With D:\Mount the search reads WHERE /r "D:\Mount\Windows\apppatch" "*sysmain.sdb*".
            // Unlike the library names above, the apppatch files get no second search under
            // SysWOW64.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // folder_Removed is assigned the same apppatch path again for each name. The value
            // does not change, so if a step above is moved or removed, this step still searches
            // apppatch.
            component_Removed = "msimain.sdb";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "pcamain.sdb";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Matching of file names ignores case, so the mixed case in these library names has no
            // effect on which files are found.
            component_Removed = "AcGenral.dll";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "AcWinRT.dll";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The wildcard pattern "*acspecfc.dll*" also catches a related file such as
            // acspecfc.dll.mui in a language subfolder below apppatch, because WHERE /r descends
            // into subfolders.
            component_Removed = "acspecfc.dll";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "AcXtrnal.dll";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "AcLayers.dll";
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "FOR /F \"tokens=* delims= \" %X IN ('" +
                                                   "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                   component_Removed +
                                                   "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"");
            Remove_Process.Start();
            // This is the last file step. From here on every target is a registry key at a fixed
            // path in one of the loaded hives.
            Remove_Process.WaitForExit();
            // This key's path is fixed, so no search is needed: SetACL acts on it directly.
            // Ownership and full control are applied to the whole tree (-rec cont_obj) so that REG
            // DELETE can then remove every subkey. If the key is absent, all three commands fail
            // with an error and nothing changes.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags";
            // No FOR loop is used here, so cmd runs exactly three commands: SetACL for ownership,
            // SetACL for full control, then REG DELETE. The quotes around folder_Removed are
            // needed because this path contains a space in Windows NT; unquoted, each command
            // would see a path cut off at Windows.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                   folder_Removed + "\" /F");
            // REG accepts HKEY_LOCAL_MACHINE and HKLM as the same root, so this spelling reaches
            // the same loaded software hive that the Winners searches used under
            // HKLM\WR8_Software.
            Remove_Process.Start();
            // Waits for the AppCompatFlags deletion before the service keys are started.
            Remove_Process.WaitForExit();
            // ControlSet001 is named directly because an offline system hive has no
            // CurrentControlSet; that name is a link the running system creates at boot. Deleting
            // this key removes the AeLookupSvc service registration from the image.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\AeLookupSvc";
            // Only ControlSet001 is changed. If the image's system hive held other numbered
            // control sets, their copies of this key would remain.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                   folder_Removed + "\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The event log source for the same service sits under the EventLog key rather than
            // under the service key, so it is removed separately.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\AeLookupSvc";
            // This deletion runs even if the service key deletion above failed. The two keys are
            // removed or left in place independently of each other.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                   folder_Removed + "\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Deleting this key removes the AITEventLog logger session definition from the system
            // hive of the image.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WMI\\Autologger\\AITEventLog";
            // Only the AITEventLog subkey is deleted. The Autologger key itself, and any other
            // subkeys it holds, stay as they are.
            Remove_Process.StartInfo.Arguments = ("/C " +
                                                   "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" +
                                                   WR8_Architecture + "\\SetACL_" + WR8_Architecture +
                                                   ".exe -on \"" + folder_Removed +
                                                   "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                   folder_Removed + "\" /F");
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close releases this object's handle on the command started last, after it has been
            // waited for. The three registry deletions started above have therefore all ended when
            // the method returns.
            Remove_Process.Close();
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
