/*
 * Removes Spanish-language folders, files and registry entries from a Windows image by running one
 * cmd.exe command line at a time through the shared Remove_Process object. The fields
 * component_Removed and folder_Removed hold the current search tag and target path. Each pass sets
 * them, builds StartInfo.Arguments from them, then starts the process and waits for it, so a later
 * assignment never affects a pass that has already run. The first block runs unconditionally
 * against the install image, and boot-image passes run only when boot_Wim is "1". The 040a_
 * entries, keyboard layouts and locale values are removed only when the chosen primary language is
 * not "Spanish (Spain)", and the process is closed once at the end.
 */
#region Imports.
using System.IO;
using System.Windows.Forms;
#endregion

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        #region Other languages (spanish).
        /// <summary>
        /// Removes Spanish-language resources from the mounted image at WR8_MountFolder, through
        /// cmd.exe commands run by Remove_Process. Every path is relative to the mount folder and
        /// every match is deleted without a prompt. Remove_Process must already be set up to run
        /// cmd.exe, and the APPS\&lt;architecture&gt;\SetACL_&lt;architecture&gt;.exe tool must be
        /// reachable relative to the working directory.
        /// </summary>
        private void CR_Languages_Spanish() {
            {
                // CAMBIO DE PROPIETARIO
                // FILE  SYSTEM
                    component_Removed = "es-ES";
                    // Each directory pass does three things in one command. DIR /A:D /B /S lists
                    // every directory under the target as a full path, findstr keeps the paths
                    // that contain component_Removed, and FOR /F runs the DO body once per kept
                    // path with %X set to it. FOR /F reads the whole listing before the first
                    // deletion, so removals made in the loop do not change which paths it visits.
                    folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";
                    // This command is built for cmd.exe /C, so the loop variable is written %X;
                    // inside a batch file it would need %%X. The "tokens=* delims= " options keep
                    // each whole path, spaces included, as one token.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Each Start() launches a new cmd.exe with the arguments set at that moment.
                    // Each call is followed by WaitForExit, so the calls run one after another.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // findstr matches anywhere in the full path, so a directory also matches when
                    // only an ancestor carries the tag. Folders nested under a matched folder
                    // therefore appear in the listing too. RD /S on the parent, which comes
                    // earlier in the listing, removes them, and the later RD for each of them
                    // finds nothing left to remove.
                    folder_Removed = "Windows\\Boot";
                    // The pipe is written ^| so that cmd passes it into the quoted inner command
                    // of FOR /F instead of treating it as a pipe on the outer command line.
                    // Without the caret, the outer line would be split at the pipe and the loop
                    // would not get the filtered listing.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // System32 is searched recursively, so a language folder nested at any depth
                    // below it is removed, not only one placed directly inside it. For example, a
                    // folder System32\X\es-ES would be listed and removed just like
                    // System32\es-ES.
                    folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // If Windows\SysWOW64 is absent from the image, DIR writes only an error to
                    // stderr. The pipe carries only stdout, so findstr sees no lines, the loop
                    // body never runs, and the pass ends without deleting anything.
                    folder_Removed = "Windows\\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // WaitForExit waits for the most recently started process. Earlier passes
                    // in this group were awaited too, so none is still running when the next group
                    // begins.
                    this.Remove_Process.Start(); Remove_Process.WaitForExit();

                    // Switching to lower case is needed because the findstr passes in this group
                    // match case-sensitively. The WHERE passes match names case-insensitively.
                    component_Removed = "es-es";
                    // Each file pass chains three commands with &, which runs the next command
                    // whether or not the previous one succeeded. DEL is therefore tried even when
                    // a SetACL call fails on a file, and the /A switch lets it select files with
                    // any attributes, hidden and system files included.
                    folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                    // WHERE /r searches the folder recursively for file names matching *es-es* and
                    // prints full paths. The file branch sets the owner and the ACE in two
                    // separate SetACL calls, then DEL /F /A deletes the file. The /F switch also
                    // forces deletion of read-only files.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    // When WHERE finds no match, it prints an error to stderr and exits with a
                    // nonzero code. FOR /F then receives no lines, so this pass changes nothing in
                    // the image.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The Backup folder gets a file pass only, with no directory pass. A folder
                    // under it whose name carries the tag is left in place, and only the matching
                    // files inside the tree are deleted.
                    folder_Removed = "Windows\\WinSxS\\Backup";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\winsxs";
                    // Under winsxs, directories whose path contains the tag are removed whole. The
                    // next two passes then remove the matching loose files in FileMaps and
                    // Manifests.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // This pass uses the same file-removal command as the passes above, with only
                    // folder_Removed changed. component_Removed still holds es-es from the start
                    // of this group.
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Manifests is searched here with es-es. It is searched again later with
                    // "spanish" and, when the primary language is not Spanish (Spain), with
                    // "040a_".
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    this.Remove_Process.Start(); Remove_Process.WaitForExit();

                    // REGISTRY
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                        // REG QUERY /S /K /F searches key names only, recursively, for the
                        // wildcard pattern. Each key it prints is re-owned, granted full control,
                        // and removed with REG DELETE /F, which also removes its subkeys.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        // REG QUERY prints each matching key as a full path beginning with
                        // HKEY_LOCAL_MACHINE, and that line is passed unchanged to both SetACL and
                        // REG DELETE through %X. The path runs through
                        // HKEY_LOCAL_MACHINE\WR8_Software, so keys are found only while a hive is
                        // present under that name; otherwise REG QUERY fails and the loop body
                        // never runs.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // Winners is searched with the same es-es pattern. It is searched again
                        // below with "spanish", and again under the boot hive when boot_Wim is
                        // "1".
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // "spanish" catches winsxs entries and Winners keys named with the
                        // language word rather than the culture tag. The findstr pass is
                        // case-sensitive, so only that lower-case spelling matches directory
                        // paths.
                        component_Removed = "spanish";
                        // This repeats the winsxs directory pass with the new word. A folder
                        // already removed by the es-es pass is no longer in the listing, so it is
                        // not visited twice.
                        folder_Removed = "Windows\\winsxs";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // Only Manifests gets a file pass for "spanish". FileMaps and Backup are
                        // not searched with this word.
                        folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                        // The "spanish" key search runs under Winners in WR8_Software only.
                        // PackageDetect is not searched with this word.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // Only files whose names contain "7es." under Globalization\ELS are
                        // matched, so the trailing dot narrows the match.
                        component_Removed = "7es.";
                        // WHERE matches *7es.* regardless of letter case, so a name with 7ES. in
                        // upper case matches the same way as 7es. in lower case.
                        folder_Removed = "Windows\\Globalization\\ELS";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // In this block component_Removed is a value name, not a search pattern.
                        // REG DELETE /V removes just that one value and leaves the Rfc1766 key in
                        // place.
                        component_Removed = "040A";
                        // No FOR loop is used here. The key path is fixed, so SetACL and REG
                        // DELETE are called directly on it, and a missing key only makes each of
                        // the three commands fail. The command after /C begins with APPS rather
                        // than a quote, so cmd keeps the quotes around the key path exactly as
                        // written.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                        // Ownership and full control are applied recursively to the whole Rfc1766
                        // key, even though only one value is deleted. Every other value and subkey
                        // keeps the new owner and ACE.
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        // ExitCode is never read. If the 040A value is absent, REG DELETE only
                        // reports an error, and the passes that follow still run.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // folder_Removed is still the Rfc1766 key, so this second pass removes the
                        // "0C0A" value from the same key.
                        component_Removed = "0C0A";
                        // SetACL runs over the whole Rfc1766 key a second time here, with the same
                        // owner and ACE as in the previous pass. Only the /V value name differs
                        // between the two commands.
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // The whole Spanish_Modern key is deleted under ControlSet001 only.
                        // ControlSet002 is not touched here.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Spanish_Modern";
                        // This path is under WR8_System rather than WR8_Software, so it depends on
                        // a second hive name. If no hive is present under that name, every command
                        // in this pass fails and nothing changes.
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                        // Every key anywhere under Classes whose name contains this identifier is
                        // deleted. A recursive search over all of Classes can take a long time.
                        component_Removed = "87824713-C8B0-4379-8556-1689764E4237";
                        // REG QUERY /F ignores letter case unless /C is also given, so the
                        // upper-case identifier matches lower-case key names too. The surrounding
                        // wildcards let it match keys that hold it inside a longer name, for
                        // example one wrapped in braces.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                        // This pass starts only after the previous Classes search has ended, and
                        // it is awaited as well.
                        component_Removed = "68DC71DC-2327-4040-8F03-50D6A9805049";
                        // folder_Removed is set again to the Classes path it already holds. Only
                        // component_Removed changes between these two passes.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();
            }
            // WINDOWS SÓLO
            {
                // CAMBIO DE PROPIETARIO
                // FILE SYSTEM
                    if (boot_Wim == "1")
                    {
                        // This block is reached only when boot_Wim is exactly the string "1". A
                        // null or any other value skips every boot-image pass. The tag is reset to
                        // es-ES here, so the boot folder gets the same upper-case directory pass
                        // as the install image.
                        component_Removed = "es-ES";
                        // Boot-image files are searched under TEMP_Boot in the current working
                        // directory rather than under WR8_MountFolder. A change of working
                        // directory moves the target.
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        // findstr has no /I switch here, so this pass removes only paths that
                        // contain es-ES with that exact casing.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The lower-case tag is run as a second directory pass under TEMP_Boot, so
                        // directories carrying either casing are removed before the file pass
                        // runs.
                        component_Removed = "es-es";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // component_Removed is still "es-es" here. The directory pass above ran
                        // with the same tag, and this WHERE pass removes the loose files it leaves
                        // behind.
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        // TEMP_Boot is resolved again from the current directory each time an
                        // argument string is built. All three boot passes target the same folder
                        // only while the working directory stays unchanged between them.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                    // REGISTRY 
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        // component_Removed still holds "es-es", so this pattern matches that tag
                        // in key names under the boot image's WR8_Boot_Software hive.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        // Only Winners is searched in the boot hive. PackageDetect, Classes and
                        // the ControlSet keys are searched only in the install-image hives.
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();
                    }
            }
            // PRIMARY LANGUAGE IS NOT SPANISH (SPAIN)
            if (Unattended_Boot_ComboBox_Language_2.Text != "Spanish (Spain)")
            {
                // CAMBIO DE PROPIETARIO
                // FILE SYSTEM
                    {
                        // The trailing underscore limits matches to names where "040a" is followed
                        // by "_", which narrows the set of winsxs entries that match.
                        component_Removed = "040a_";
                        // This block runs only when the Text of
                        // Unattended_Boot_ComboBox_Language_2 differs from "Spanish (Spain)". The
                        // C# != comparison is ordinal and case-sensitive, so "spanish (spain)" or
                        // an empty selection also counts as different, and these passes run.
                        folder_Removed = "Windows\\winsxs";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                        // The file pass reuses the "040a_" tag, and WHERE ignores case, so
                        // Manifests files containing 040A_ in upper case are removed too. The
                        // directory pass above matched only the lower-case form.
                        folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                    // REGISTRY
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                        // PackageDetect keys containing 040a_ are removed here. The earlier es-es
                        // pass over the same key does not reach them, because the two patterns
                        // match different names.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // Each of these REG passes runs its own recursive REG QUERY over the key,
                        // so the Winners search is repeated in full for this tag.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // Here WHERE gets the exact file name with no wildcards, so only files
                        // named exactly KBDSP.DLL match, in any letter case.
                        component_Removed = "KBDSP.DLL";
                        // A match anywhere below System32 is deleted, so copies of the file in
                        // nested folders are removed along with the one directly in System32.
                        folder_Removed = "Windows\\System32";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The same exact name is searched in SysWOW64. If that folder is missing,
                        // WHERE finds nothing and no file is touched.
                        folder_Removed = "Windows\\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // KBDES.DLL gets the same two passes as KBDSP.DLL, System32 first and
                        // SysWOW64 second, each with the name used exactly as written.
                        component_Removed = "KBDES.DLL";
                        folder_Removed = "Windows\\System32";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        folder_Removed = "Windows\\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();
                        // The same layout key is removed from both ControlSet001 and ControlSet002
                        // so that neither control set keeps the entry.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000040a";
                        // This fixed key is deleted without /V, so the layout key and everything
                        // under it are removed. A control set that lacks the key only makes these
                        // three commands fail.
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000040a";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // This value name is reused for DosKeybCodes and then for Nls\Locale
                        // below, and is deleted from each key in both control sets.
                        component_Removed = "0000040a";
                        // With /V, only the named value is deleted. The DosKeybCodes key and its
                        // other values stay in place, though SetACL still changes the owner and
                        // ACE of the whole key.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // component_Removed still holds "0000040a" from the DosKeybCodes block, so
                        // the same value name is deleted from Locale.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        // SetACL is applied recursively to the whole Locale key before the single
                        // value is removed from it.
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The ControlSet002 Locale key gets an identical command, with only the
                        // path changed.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // The 0001040a layout key is removed whole from both control sets, in the
                        // same way as the 0000040a key. These two passes do not read
                        // component_Removed, since their path is fixed in the string.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0001040a";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0001040a";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        // component_Removed is reset to "0001040a", and the DosKeybCodes and
                        // Locale passes below then delete that value.
                        component_Removed = "0001040a";
                        // DosKeybCodes and Locale are each changed once per control set, so this
                        // value takes four passes in all, the same pattern as 0000040a.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start(); Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                        this.Remove_Process.StartInfo.Arguments = "/C " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        // This is the last pass that deletes the install-image keyboard and locale
                        // entries. When boot_Wim is not "1", the method goes straight to Close
                        // after it.
                        Remove_Process.Start(); Remove_Process.WaitForExit();

                    // WINDOWS SÓLO
                        if (boot_Wim == "1")
                        {
                            // FILE SYSTEM
                                component_Removed = "040a_";
                                // The boot-image pass reuses the "040a_" tag from the
                                // install-image block above. The directory pass runs first, then
                                // the file pass.
                                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                                // TEMP_Boot gets both passes with the 040a_ tag. The directory
                                // pass matches the lower-case form only, while the WHERE pass that
                                // follows ignores letter case.
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();
                                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();

                            // REGISTRY
                                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                                // component_Removed is still "040a_" here, so only Winners keys
                                // with that tag are removed from the boot hive.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                                // For 040a_, the boot hive is searched only under Winners, as it
                                // was for the es-es tag earlier.
                                this.Remove_Process.Start(); Remove_Process.WaitForExit();

                            // FILE SYSTEM
                                component_Removed = "KBDSP.DLL";
                                // Unlike the install-image passes, the name is wrapped in
                                // wildcards here. Any file whose name contains KBDSP.DLL anywhere
                                // under TEMP_Boot matches.
                                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                // With wildcards on both sides, a file named, for example,
                                // KBDSP.DLL.mui would also match and be deleted, as would any name
                                // that merely contains KBDSP.DLL.
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                // KBDES.DLL is removed from TEMP_Boot the same way. No System32
                                // and SysWOW64 split is made here, because the search covers the
                                // whole TEMP_Boot tree in one pass.
                                component_Removed = "KBDES.DLL";
                                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + Directory.GetCurrentDirectory() + "\\TEMP_Boot\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                                this.Remove_Process.Start(); Remove_Process.WaitForExit();
                        }
                    }
            }
            // Close releases the resources of the last process started, and every branch ends
            // here. Any later use of Remove_Process has to start it again.
            Remove_Process.Close();
        }
        #endregion
    }
}
