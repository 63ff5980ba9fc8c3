/*
 * Strips one Windows feature from an image by running a fixed sequence of command-interpreter jobs
 * through the shared Remove_Process object. Each job is built from the shared members
 * component_Removed, folder_Removed, WR8_MountFolder and WR8_Architecture, then started and waited
 * on before those members are overwritten, so they only ever describe the job being built. Most
 * jobs list matching winsxs folders, manifest files, binaries or SideBySide Winners keys and, for
 * every match, make the Administrators group owner, grant it full control and delete the match.
 * The closing jobs act on fixed keys, named values and scenario GUIDs in the loaded System and
 * Software hives.
 */
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region CR Services Compatibility Assistant

        /// <summary>
        /// Removes the feature's files, side-by-side manifests, SideBySide Winners keys, service
        /// key, firewall values and WDI scenario keys from the mounted image. Preconditions:
        /// WR8_MountFolder names the mounted image root, and the hives it edits are already loaded
        /// as HKLM\WR8_Software and HKLM\WR8_System. The working directory Remove_Process runs in
        /// must contain APPS\&lt;architecture&gt;\SetACL_&lt;architecture&gt;.exe. This method
        /// neither loads nor unloads hives and never reads an exit code. A step that matches
        /// nothing or fails leaves that part of the image unchanged, and the following steps still
        /// run.
        /// </summary>
        private void CR_Services_ProgramCompatibilityAssistant()
        {
            #region Program Compatibility Assistant
            // Program Compatibility Assistant
            #region Program Compatibility Assistant | windows-a..-experience-apphelp
            component_Removed = "windows-a..-experience-apphelp";
            // Paths are joined as WR8_MountFolder + "\" + folder_Removed. For example, "C:\Mount"
            // and "Windows\winsxs" give "C:\Mount\Windows\winsxs". Both values are placed inside
            // double quotes, so spaces in them are fine, but a double quote in either would end
            // the quoted argument early.
            folder_Removed = "Windows\\winsxs";
            // FOR /F runs the quoted DIR command to completion and reads all of its output before
            // the loop body runs even once, so deleting folders cannot disturb the list being
            // walked. DIR /A:D /B /S prints the full path of every directory under winsxs, one per
            // line. The ^ keeps the pipe inside the quoted command, so findstr filters that
            // listing instead of the FOR's own output. /C: keeps the whole name, dots included, as
            // one search string, and "tokens=* delims= " passes each whole line, spaces included,
            // to %X.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('DIR /A:D /B /S "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" ^| "
                                                  + "findstr /C:\"" + component_Removed + "\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Remove_Process is started here and waited for at once. StartInfo is then changed
            // for the next Start(), so only the process started last is tracked by
            // Remove_Process. This one has already ended by then, so no process is left running.
            Remove_Process.Start();
            // Every program in the loop runs inside this one cmd instance, one after another, so
            // this wait returns only after the last RD for the last matched folder has finished.
            // Nothing is checked afterwards, so a folder that could not be removed stays in the
            // image.
            Remove_Process.WaitForExit();
            // Manifests are plain files in winsxs\Manifests, so they are searched for as files
            // rather than directories. The name is wrapped in wildcards, so every manifest whose
            // file name contains it is deleted, whatever comes before or after it.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches the folder recursively and prints the full path of every file
            // whose name fits "*name*". When nothing matches, WHERE writes only to the error
            // stream, so FOR /F gets no lines and the DO body never runs. A missing component
            // therefore deletes nothing and raises no error. DEL /A selects matching files
            // whatever their attributes, so a file without the archive attribute is deleted
            // too. /F also removes read-only files, and /Q suppresses the prompt.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            // Process.Start throws if the configured program cannot be launched at all, and
            // nothing in this method catches it. Such a failure at any Start ends the method and
            // skips every later job, while a command that merely fails inside cmd does not.
            Remove_Process.Start();
            // After this wait the manifest pass is over, but folder_Removed still holds the
            // Manifests path until the assignment below replaces it with the Winners key.
            Remove_Process.WaitForExit();

            // The key path begins with HKLM\WR8_Software, which exists only while the image's hive
            // is loaded under that name. If it is not loaded, REG QUERY finds nothing and no key
            // is touched. /K limits the search to key names, /S makes it recursive, and /F without
            // /C matches case-insensitively. REG QUERY prints each match as a full
            // HKEY_LOCAL_MACHINE\... path, which SetACL and REG DELETE accept as they are.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            // -ot reg switches SetACL to registry objects. Ownership is again taken before the ACE
            // is added, for the same reason as with files. REG DELETE /F removes each matched key
            // with all of its subkeys and suppresses the confirmation prompt, which would
            // otherwise wait for input. When a matched key lies under another match, the parent's
            // deletion removes it first, and its own REG DELETE then finds nothing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            // FOR /F skips blank lines of the REG QUERY listing, but every other line becomes %X.
            // For any line that is not a key path, such as a summary line REG prints, SetACL and
            // REG DELETE fail, and no key changes because of that line.
            Remove_Process.Start();
            // WaitForExit blocks the calling thread until the Winners pass exits. Only then does
            // the next component's command get built and started.
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..e-apphelp.resources
            // Same three passes as the component above: winsxs directories, manifest files and
            // then Winners keys. Only the matched name differs.
            component_Removed = "windows-a..e-apphelp.resources";
            // folder_Removed has to be set back to winsxs here. After the Winners pass it still
            // holds a registry path, and the DIR command below would otherwise join that onto
            // WR8_MountFolder and search a folder path that does not exist.
            folder_Removed = "Windows\\winsxs";
            // Each DO body here and in every later pass keeps one order. SetACL first makes the
            // Administrators group, SID S-1-5-32-544, owner of the match and, through -rec
            // cont_obj, of everything beneath it. Only then does it add a full-control ACE for
            // that group, because the owner of an object may change its DACL even when the current
            // ACL grants it nothing. The steps are joined with a single &, not &&, so each runs
            // whether or not the one before it succeeded, and the delete is always tried.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('DIR /A:D /B /S "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" ^| "
                                                  + "findstr /C:\"" + component_Removed + "\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Because each Start is followed at once by its wait, only one cmd instance started by
            // this method exists at any moment, and two passes never work on the same tree
            // together.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The star pattern requires the complete text windows-a..e-apphelp.resources in a file
            // name, so a manifest that contains only the previous component name is not listed by
            // this search.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // With WR8_MountFolder set to C:\Mount, this builds WHERE /r
            // "C:\Mount\Windows\winsxs\Manifests" "*windows-a..e-apphelp.resources*" inside the
            // FOR. A file such as x_windows-a..e-apphelp.resources_y.manifest would then be listed
            // by its full path and handled on its own loop turn.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            // A DEL that fails prints its message to the error stream, and the loop still goes on
            // with the next listed path.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Rebuilding the Winners path before every registry pass keeps it correct. Without
            // this assignment, folder_Removed would still name the Manifests folder and REG QUERY
            // would be asked to search a file path.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /F compares key names without regard to case, while the DIR pass above
            // uses findstr without /I and so matches case-sensitively. A winsxs folder whose name
            // differs from component_Removed only in letter case is therefore kept, while a
            // Winners key with that same spelling is removed.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            // The loop body refers to %X with a single percent sign, which is the form cmd expects
            // for a FOR variable on a command line rather than in a batch file.
            Remove_Process.Start();
            // When this wait returns, all three passes for this resources name are done, and the
            // shared members are free to be reassigned for the next component.
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..atibility-assistant
            // All three passes match by containment, so any folder, manifest or Winners key whose
            // name holds this exact text is removed, even when the text is only part of a longer
            // name.
            component_Removed = "windows-a..atibility-assistant";
            // folder_Removed goes back to winsxs for the directory pass, replacing the Winners key
            // path left by the block above.
            folder_Removed = "Windows\\winsxs";
            // DIR /S walks the complete winsxs tree again for this name, so the listing reflects
            // what earlier passes already removed and never includes those folders.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('DIR /A:D /B /S "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" ^| "
                                                  + "findstr /C:\"" + component_Removed + "\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // For a matched folder A with a subfolder A\B, DIR /S lists A before A\B, and findstr
            // keeps both because the name occurs in both paths. The first loop turn removes A
            // together with B. The turns for A\B then find no folder, print an error and change
            // nothing.
            Remove_Process.Start();
            // Once this wait returns, those error-only turns have also finished, so the manifest
            // search below starts from a settled tree.
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE prints one full path per line, and FOR /F with tokens=* keeps each line whole.
            // A mount folder such as C:\My Mount therefore still yields exactly one %X per file.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // WHERE lists matches in the order it meets them while walking the folder. The order
            // does not matter here, because each DEL acts on one file only.
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            // Every matched Winners key gets its own SetACL owner change, ACE and REG DELETE
            // inside the same cmd instance, so the time this pass takes grows with the number of
            // keys REG QUERY lists.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..assistant.resources
            // As with the other resources names, the .resources ending is part of the text that
            // has to appear in a folder path, manifest name or key name for it to match.
            component_Removed = "windows-a..assistant.resources";
            folder_Removed = "Windows\\winsxs";
            // With C:\Mount as WR8_MountFolder, the listing command becomes DIR /A:D /B /S
            // "C:\Mount\Windows\winsxs" | findstr /C:"windows-a..assistant.resources". findstr
            // then keeps any line, that is any full path, in which that text occurs, not only
            // lines where it is part of the last folder name.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('DIR /A:D /B /S "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" ^| "
                                                  + "findstr /C:\"" + component_Removed + "\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // This wait keeps the directory pass from overlapping the manifest pass, which reuses
            // component_Removed next.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // The Winners pass below searches key names only and reads nothing from the manifest
            // files, so deleting the manifests first does not change what REG QUERY lists.
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            // %X is quoted in each command of the DO body, so key names containing spaces reach
            // SetACL and REG DELETE as one argument.
            Remove_Process.Start();
            // This wait ends the last component that has a winsxs directory pass. Every later
            // block runs fewer passes and so starts fewer processes.
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..bility-assistant-ui
            // From this component on, the winsxs directory pass is not run. Only the manifest
            // files and the SideBySide Winners keys are searched for these names.
            component_Removed = "windows-a..bility-assistant-ui";
            folder_Removed = "Windows\\winsxs\\Manifests";
            // The star pattern built here is *windows-a..bility-assistant-ui*. A manifest whose
            // name has further text directly after -ui would also fit it and be removed in this
            // block.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // Each of these two-pass blocks starts two cmd instances in turn, one for manifest
            // files and one for Winners keys, and waits for each.
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY searches the Winners tree recursively for the ui name, so a matching key
            // nested one or more levels down is listed with its full path and deleted on its own
            // loop turn.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..istant-ui.resources
            // This is the resources variant of the ui name. Its text differs from the block above,
            // so each of the two blocks matches its own manifests and keys.
            component_Removed = "windows-a..istant-ui.resources";
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // A manifest already deleted by an earlier block is absent from this listing, so
            // running a pattern again over a cleaned folder deletes nothing more.
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            // Here the FOR list comes from REG QUERY rather than WHERE, so the match is on key
            // names under Winners, and no file on disk is touched by this pass.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..bility-assistant-db
            // The db name is handled like the ui names: manifest files first, then Winners keys,
            // each in a separate process that is waited on.
            component_Removed = "windows-a..bility-assistant-db";
            folder_Removed = "Windows\\winsxs\\Manifests";
            // Every block builds its own copy of the command string, so a change to the command
            // text in one block has to be made in each of the others to keep the passes alike.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..ility-assistant-adm
            // The same two passes run for the adm name. Only the searched text changes.
            component_Removed = "windows-a..ility-assistant-adm";
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | windows-a..stant-adm.resources
            // This is the last winsxs-style name. After its Winners pass, the method turns to
            // loose binaries, policy files and fixed registry entries.
            component_Removed = "windows-a..stant-adm.resources";
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\" +
                                                                "Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY /S descends through every subkey of Winners for this name, so the listing
            // may contain keys at several depths. Each is handled on its own loop turn, in the
            // order REG QUERY prints them.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // From here on no pass reads the Winners tree again, so folder_Removed names a folder
            // under the mount root until the registry section begins.
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | Apphlpdm
            // Binaries are searched for by name fragment across the whole System32 tree and then
            // the whole SysWOW64 tree. Any file in either tree whose name contains the fragment is
            // deleted, including files in subfolders. On an image without SysWOW64, WHERE finds
            // nothing and the second pass deletes nothing.
            component_Removed = "Apphlpdm";
            // System32 is searched before SysWOW64. Each tree gets its own process and its own
            // listing, so a failed command in one pass does not stop the other.
            folder_Removed = "Windows\\System32";
            // With C:\Mount as WR8_MountFolder, the FOR list comes from WHERE /r
            // "C:\Mount\Windows\System32" "*Apphlpdm*". Because /r descends into subfolders and
            // the pattern allows text after the name, a file such as System32\Apphlpdm.dll and a
            // language resource such as Apphlpdm.dll.mui in a subfolder would both be listed.
            // WHERE compares file names without regard to case, so apphlpdm.dll would match too.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            // For each listed binary the owner and ACE are changed before DEL runs, so a file
            // whose ACL gave Administrators no delete right can still be removed.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This SysWOW64 pass starts after the System32 pass above has been waited on. The two
            // passes work on separate trees.
            folder_Removed = "Windows\\SysWOW64";
            // Apart from folder_Removed, this string is identical to the System32 one above, so
            // the same pattern and the same three commands are applied to the second tree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // Both Apphlpdm passes are complete here. component_Removed is replaced next, so no
            // later pass searches for Apphlpdm again.
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcaui
            // The pattern *pcaui* looks only at file names, not file contents, and covers names
            // such as pcaui.exe and a pcaui.exe.mui in any subfolder of the searched tree.
            component_Removed = "pcaui";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The SysWOW64 pass for pcaui applies the same pattern to the 32-bit system folder
            // tree.
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcasvc
            // A name such as pcasvc.dll fits *pcasvc*. A file named pcasvcx.dll would fit too,
            // because the pattern allows any text after the name.
            component_Removed = "pcasvc";
            folder_Removed = "Windows\\System32";
            // This pass removes files only. The PcaSvc service key in the System hive is deleted
            // separately, later in this method.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcadm
            // The pattern *pcadm* does not match pca.adm, because the dot breaks the run of
            // letters. That policy file is handled in its own block further down.
            component_Removed = "pcadm";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcalua
            // pcalua follows the same two-tree scheme as the other pca binaries.
            component_Removed = "pcalua";
            folder_Removed = "Windows\\System32";
            // As in every WHERE pass, the search root and the pattern are separate quoted
            // arguments. With C:\Mount as mount folder, this pass lists matches under
            // C:\Mount\Windows\System32 and all of its subfolders.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcaevts
            // Names such as pcaevts.dll, and any resource file whose name begins with that text,
            // match *pcaevts*.
            component_Removed = "pcaevts";
            folder_Removed = "Windows\\System32";
            // The same command shape serves every binary. Only component_Removed and
            // folder_Removed vary, and they enter the string only as the WHERE root and the
            // pattern.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcacli
            // *pcacli* matches on names only, so a file in any subfolder of System32 whose name
            // contains pcacli is deleted as well.
            component_Removed = "pcacli";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcaui
            // This pcaui search runs again with the same name and the same two trees. Files
            // removed by the earlier pcaui block are no longer listed, so it acts only on matches
            // that are still present.
            component_Removed = "pcaui";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pcamain
            // Any file name containing pcamain matches, for example pcamain.dll or a language
            // resource named after it.
            component_Removed = "pcamain";
            // Only the apppatch tree is searched for this name, with no SysWOW64 pass.
            folder_Removed = "Windows\\apppatch";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion
            #region Program Compatibility Assistant | pca.adm
            component_Removed = "pca.adm";
            // WHERE treats the dot in "*pca.adm*" literally and the stars as wildcards. A name
            // such as pca.admx would match, and so would a pca.adml in a language subfolder,
            // because the search is recursive.
            folder_Removed = "Windows\\PolicyDefinitions";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" "
                                                  + "%X IN ('WHERE /r "
                                                  + "\"" + WR8_MountFolder + "\\"
                                                  + folder_Removed + "\" \"*"
                                                  + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "DEL /F /Q /A \"%X\"";
            // This is the last file pass. Everything after it edits registry keys and values in
            // the loaded hives.
            Remove_Process.Start();
            // With this wait every file pass has ended. The registry section that follows reads
            // nothing the file passes produced and needs only the hives to be loaded.
            Remove_Process.WaitForExit();
            #endregion

            #region Registry Key Removal

            // The whole AppCompatFlags key is removed with all of its subkeys. If it is absent,
            // SetACL and REG DELETE fail without output, and nothing changes.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT" +
                                                                "\\CurrentVersion\\AppCompatFlags";
            // This block uses a fixed key path with no FOR loop, so exactly one key is processed.
            // SetACL is found through a path relative to the working directory. WR8_Architecture
            // names both the folder and the file suffix, so a value of x64 would give
            // APPS\x64\SetACL_x64.exe. REG accepts both the HKEY_LOCAL_MACHINE and HKLM spellings
            // of the root used in this method.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn setowner "
                                                  + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn ace " +
                                                  "-ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"" + folder_Removed + "\" /F";
            // This job has no FOR loop, so %X does not occur. The key path is written straight
            // into each of the three commands joined by &.
            Remove_Process.Start();
            // After this wait the AppCompatFlags tree is gone, or was already absent. No check
            // tells the two cases apart.
            Remove_Process.WaitForExit();
            // ControlSet001 is named directly because a hive loaded offline has no
            // CurrentControlSet link. That link exists only on a running system. REG DELETE on the
            // key with /F removes PcaSvc together with all its subkeys.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Services\\PcaSvc";
            // As with AppCompatFlags, ownership and full control are set on PcaSvc and all its
            // subkeys first, so that REG DELETE /F can remove the whole tree in one call.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn setowner "
                                                  + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn ace " +
                                                  "-ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"" + folder_Removed + "\" /F";
            // If the hive is not loaded as WR8_System, this path does not exist, and all three
            // commands of the job fail without changing anything.
            Remove_Process.Start();
            // The service key is deleted before the firewall values below, and each of those steps
            // starts only after this wait.
            Remove_Process.WaitForExit();
            // REG DELETE /V removes only the named value and keeps the key. SetACL still runs on
            // the whole System key with -rec cont_obj, so the new owner and the Administrators ACE
            // apply to the key and all its values. They stay in place after the value is gone. The
            // two value deletions run one after the other, and each one is waited for.
            component_Removed = "PcaSvc-1";
            // folder_Removed is set to the same firewall key for both value deletions. Only
            // component_Removed, used as the /V value name, changes between them.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn setowner "
                                                  + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn ace " +
                                                  "-ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"" +
                                                  folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            // Waited for at once. The next value deletion reuses the same key and starts once this
            // one has ended.
            Remove_Process.Start();
            // Only ControlSet001 of the loaded System hive is edited. Entries under any other
            // control set in that hive are not touched.
            Remove_Process.WaitForExit();
            // This is the second value in the same key. SetACL runs on the key again, repeating
            // the owner and ACE change made by the job above, and then only this value is deleted
            // with /V.
            component_Removed = "PcaSvc-2";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
            // With the members above, the last command reads REG DELETE
            // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System"
            // /F /V "PcaSvc-2". If that value is absent, REG reports an error, and the key and its
            // other values stay as they are.
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn setowner "
                                                  + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"" + folder_Removed + "\" -ot reg -actn ace " +
                                                  "-ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"" +
                                                  folder_Removed + "\" /F /V \"" + component_Removed + "\"";
            Remove_Process.Start();
            // Both firewall values are handled by now. From here on, the method searches the WDI
            // Scenarios tree once per GUID.
            Remove_Process.WaitForExit();
            // Each WDI scenario is matched by its GUID as a key name anywhere under Scenarios. /F
            // without /C ignores case, so the mixed-case GUIDs in this list match however the keys
            // are cased. Each GUID runs in its own process and is waited on before the next one
            // starts.
            component_Removed = "5EC13D8E-4B3F-422E-A7E7-3121A1D90C7A";
            // Scenarios is reached through ControlSet001 of the System hive, for the same offline
            // reason given for the service key.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            // The GUID, wrapped in stars, goes into REG QUERY /F with /K, so any key under
            // Scenarios whose name contains it is listed, and each listed key is deleted with its
            // subkeys. Braces around a GUID in a key name would not stop a match, because the
            // stars allow text on either side.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            // Every matched scenario key is removed inside this single cmd instance before the
            // next GUID is searched for.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // folder_Removed is reassigned to the same Scenarios path for every GUID. Each block
            // therefore stands on its own and can be removed or moved without affecting the
            // others.
            component_Removed = "63e0d0f7-ac2f-493b-a7f2-2f3ccdb66fca";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // When no key matches, REG QUERY lists no key path. The loop body then sees only
            // non-key text, if any, and changes nothing.
            Remove_Process.WaitForExit();
            component_Removed = "4CB314DF-C11F-47d7-9C04-65FB0051561B";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            // With this GUID the listing command reads REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios" /S /K /F
            // "*4CB314DF-C11F-47d7-9C04-65FB0051561B*". Each key path it prints becomes one turn
            // of the loop.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // A GUID that also appears as part of a longer key name would match that key as well,
            // because the search is by containment and not by exact name.
            component_Removed = "EEF54E71-0661-422d-9A98-82FD4940B820";
            // If the Scenarios key itself is absent, REG QUERY writes its error to the error
            // stream, the loop gets no key path, and nothing is deleted for this GUID.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each GUID block costs one REG QUERY walk of the whole Scenarios tree, plus one
            // SetACL pair and one REG DELETE per match.
            component_Removed = "E7558269-3FA5-46ed-9F4D-3C6E282DDE55";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // /K limits the search to key names, so a value under Scenarios whose name or data
            // holds this GUID is neither listed nor deleted.
            component_Removed = "b059b83f-d946-4b13-87ca-4292839dc2f2";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "d4263c98-310c-4d97-ba39-b55354f08584";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Removing a scenario key also removes every subkey beneath it. A later GUID whose key
            // lay inside an already removed key is then simply not found.
            component_Removed = "30336ed4-e327-447c-9de0-51b652c86108";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "d39b6336-cfcb-483b-8c76-7c3e7d02bcb8";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            // The loop needs the whole key path from each line, which tokens=* provides. With the
            // default of the first token only, a key path containing a space would be cut at that
            // space.
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The GUID text sits inside double quotes with stars around it. These GUIDs hold only
            // hex digits and hyphens, so the command line needs no extra escaping for them.
            component_Removed = "16A1ADC1-9B7F-4CD9-94B3-D8296AB1B130";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each REG DELETE comes after SetACL on the same key, so a scenario key that
            // Administrators could not write before is writable when the deletion is tried.
            component_Removed = "c02afc2b-e24e-4449-ad76-bcc2c2575ead";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Like the others, this block reassigns both members before building its command and
            // does not depend on anything left by the previous GUID block.
            component_Removed = "712ABB2D-D806-4B42-9682-26DA01D8B307";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The final GUID block follows the same pattern: one REG QUERY walk of Scenarios, then
            // an owner change, an ACE and a delete for each key whose name contains the GUID.
            component_Removed = "AD8AA069-A01B-40A0-BA40-948D1D8DEDC5";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" +
                                                                "\\Control\\WDI\\Scenarios";
            Remove_Process.StartInfo.Arguments = "/C FOR /F "
                                                  + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" "
                                                  + "/S /K /F \"*" + component_Removed + "*\"') "
                                                  + "DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe "
                                                  + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                  + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn " +
                                                  "ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                                                  + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This is the last job. After this wait returns only Close remains, and no process
            // started by this method is still running.
            Remove_Process.WaitForExit();
            #endregion
            // Close frees the resources Remove_Process holds. It does not end any process started
            // earlier.
            Remove_Process.Close();
            #endregion
        }

        #endregion

    }
}
