/*
 * Deletes the mobile broadband service's files, folders and registry keys from a mounted Windows
 * image by running cmd.exe through the one Remove_Process object. Each step writes the shared
 * fields component_Removed and folder_Removed and folds them with WR8_MountFolder and
 * WR8_Architecture into a new StartInfo.Arguments string. It then starts cmd and blocks until cmd
 * exits, so only the latest values ever count. Search steps pipe a listing into FOR /F, and for
 * each listed path they set the owner, grant full control and delete; fixed-key steps run that
 * chain once on one named key. No exit code is checked, so a step that fails or finds nothing
 * hands straight over to the next.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Strips the mobile broadband service from the mounted image in four stages: side-by-side
        /// folders and manifests with their Winners keys, program data, service files, then
        /// registry keys. Preconditions: the image is mounted at WR8_MountFolder, and its software
        /// and system hives are loaded at HKEY_LOCAL_MACHINE\WR8_Software and
        /// HKEY_LOCAL_MACHINE\WR8_System. Remove_Process must already run cmd.exe, since every
        /// argument string is cmd /C syntax. SetACL must sit under APPS relative to the working
        /// directory. Taking ownership needs administrator rights in the calling process.
        /// </summary>
        private void CR_Services_WWANAutoConfig()
        {
            #region REMOVE REFERENCES TO REMOVED WWAN FOLDERS
            // DIR /A:D /B /S prints the full paths of directories only, at every depth. findstr
            // /C: keeps lines containing the literal text and is case-sensitive without /I, so
            // this value must match the case used in the folder names.
            component_Removed = "windows-wwan";
            // folder_Removed holds a path relative to the image root. Each command joins
            // WR8_MountFolder, a backslash and this value, so a mount folder of C:\Mount gives the
            // search root C:\Mount\Windows\winsxs. Both shared fields keep their values only until
            // the next assignment, and a command sees whatever they hold at the moment its
            // Arguments string is built.
            folder_Removed = "Windows\\winsxs";
            // This is the pattern every search step follows. FOR /F runs the quoted command, and
            // for each output line, which is a full path, it first makes the built-in
            // Administrators group (well-known SID S-1-5-32-544) the owner, then grants that group
            // full control, then deletes. Ownership has to come first, because an owner can always
            // rewrite the access list, while adding the entry without it fails. The & separator
            // runs each step whether or not the previous one succeeded. "tokens=* delims= " keeps
            // the whole line, so paths containing spaces stay intact. A single %X is command-line
            // syntax; inside a .bat file it would need %%X. The ^ escapes the pipe, so it belongs
            // to the inner DIR command instead of splitting the outer line. Example: with
            // WR8_Architecture set to x64, the tool path is APPS\x64\SetACL_x64.exe.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start launches a new cmd process from the current StartInfo and returns at once.
            // The WaitForExit after it keeps commands from running at the same time, and changing
            // Arguments afterwards does not affect a process already running.
            Remove_Process.Start();
            // cmd exits only once FOR /F has worked through every line of the listing. When this
            // returns, each matching folder has therefore had its owner change, access entry and
            // removal attempted. If findstr keeps no lines, no SetACL or RD command runs at all.
            Remove_Process.WaitForExit();

            // Manifests are files, not folders, so the directory-only search above never reaches
            // them. WHERE /r lists matching files recursively and ignores case, and the
            // surrounding asterisks let the text appear anywhere in the name.
            folder_Removed = "Windows\\winsxs\\Manifests";
            // DEL /A with no attribute selects the matching files whatever their
            // attributes. /F also removes read-only files, and /Q suppresses
            // prompts.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // Traced with a mount folder of C:\Mount, the inner command reads WHERE /r
            // "C:\Mount\Windows\winsxs\Manifests" "*windows-wwan*". component_Removed still holds
            // the value set for the folder search, and only folder_Removed has changed. WHERE
            // prints each match as a full path on its own line, which is the form SetACL and DEL
            // need for %X.
            Remove_Process.Start();
            // Waiting here means the manifest deletions have finished before the Winners keys are
            // searched, so the three steps of this region never overlap and always run in the
            // order written.
            Remove_Process.WaitForExit();

            // Keys under SideBySide\Winners whose names contain windows-wwan are removed, which
            // clears the references to the folders deleted above. REG QUERY /S /K /F searches key
            // names only, recursively, and prints each match as a full key path. The search finds
            // nothing unless the image's software hive is loaded at WR8_Software.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // The registry variant passes -ot reg, so SetACL treats the printed HKEY_LOCAL_MACHINE
            // path as a key. REG DELETE /F removes the key and all its subkeys without prompting.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // Traced, the inner command is REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
            // /S /K /F "*windows-wwan*". WR8_MountFolder plays no part here, because the image's
            // registry is reached only through the hive loaded under HKEY_LOCAL_MACHINE. Each
            // printed key path is passed whole to both SetACL calls and to REG DELETE.
            Remove_Process.Start();
            // WaitForExit applies to the process most recently started through
            // Remove_Process. Earlier commands in this group were each waited on already, and the
            // calling thread is blocked until this one ends.
            Remove_Process.WaitForExit();
            #endregion

            #region REMOVE WWAN PROGRAM DATA
            // findstr is case-sensitive, so only program data folders spelled with exactly this
            // case are matched.
            component_Removed = "WwanSvc";
            // With C:\Mount as the mount folder, DIR lists every folder below
            // C:\Mount\ProgramData, and findstr keeps the lines containing WwanSvc. For example,
            // C:\Mount\ProgramData\A\WwanSvc would be kept if such a folder existed, and each kept
            // line is handed to the FOR body as %X.
            folder_Removed = "ProgramData";
            // findstr matches against the whole path, so every subfolder below a matching folder
            // is listed too, after its parent. Once RD /S /Q has removed the parent, those later
            // lines point at paths that are already gone, and their commands change nothing.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // One cmd process serves the whole list. For each path, the owner step, the access
            // step and the removal run in that order before FOR reads the next line, so a later
            // path never overtakes an earlier one.
            Remove_Process.Start();
            // The ProgramData pass has ended before the All Users pass starts, so the two DIR
            // listings never run side by side.
            Remove_Process.WaitForExit();

            // The same folder search is repeated under Users\All Users, with the same
            // case-sensitive match.
            folder_Removed = "Users\\All Users";
            // Only folder_Removed changed, so this string differs from the ProgramData one in its
            // search root alone. With C:\Mount the root becomes C:\Mount\Users\All Users, and the
            // surrounding quotes keep it as one argument despite the space. The text after /C
            // begins with FOR rather than a quote, so cmd leaves every inner quote in place.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Since & ignores failures, RD is attempted even if SetACL could not change a folder's
            // owner. If the removal also fails, that folder stays and FOR moves on to the next
            // line.
            Remove_Process.Start();
            // After this wait no folder search is left; every later file step lists files with
            // WHERE and removes them one at a time with DEL.
            Remove_Process.WaitForExit();
            #endregion

            #region REMOVE COMPONENTS
            // There is no leading asterisk here, so "wwansvc*" matches only names that begin with
            // the text, such as wwansvc.dll, and not names that merely contain it. Because WHERE
            // ignores case, this lower-case spelling still matches mixed-case file names.
            component_Removed = "wwansvc";
            // The search is recursive, so matches in any subfolder of PolicyDefinitions are
            // removed as well.
            folder_Removed = "Windows\\PolicyDefinitions";
            // Traced, WHERE receives "wwansvc*" under C:\Mount\Windows\PolicyDefinitions, so a
            // name such as wwansvc.admx is listed, and so is a file with that start inside a
            // language subfolder. A single file has nothing below it for -rec cont_obj to visit,
            // so the owner and the access entry land on that file alone.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // This is waited for, as are the System32 and SysWOW64 searches for the same prefix,
            // so they run one after the other.
            Remove_Process.Start();
            // PolicyDefinitions, System32 and SysWOW64 are separate trees under Windows, so the
            // three listings for this prefix never share a path and no file reaches DEL twice.
            Remove_Process.WaitForExit();
            // component_Removed still holds wwansvc, and only the root moves, to System32. WHERE
            // /r descends into every subfolder, so files with this start anywhere under System32
            // are listed, not only those directly in it.
            folder_Removed = "Windows\\System32";
            // The tool path uses WR8_Architecture twice, once as a folder name and once as a
            // file-name suffix, so with x86 both SetACL calls here run APPS\x86\SetACL_x86.exe.
            // The value must match both names exactly. Otherwise cmd cannot find the tool, and of
            // each chain only the DEL is run.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // If the image has no SysWOW64 folder, WHERE finds nothing and the loop body never
            // runs.
            folder_Removed = "Windows\\SysWOW64";
            // The string is rebuilt after folder_Removed changes because Arguments stores finished
            // text, not a link to the fields; changing the field alone would rerun the System32
            // command. For a mount folder of C:\Mount, the traced search becomes WHERE /r
            // "C:\Mount\Windows\SysWOW64" "wwansvc*".
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // No prefix in this region is the start of another; wwanmm and wwanconn, for example,
            // share only wwan. A file name therefore matches at most one prefix, and within each
            // folder every block removes files that no other block lists.
            Remove_Process.WaitForExit();

            // The blocks from here on repeat the System32 and SysWOW64 pair for one name prefix
            // each. Every search is followed by its own WaitForExit, so each one has ended
            // before the next starts.
            component_Removed = "wwanprotdim";
            // From this prefix on, each value is searched only under System32 and SysWOW64;
            // PolicyDefinitions is visited for wwansvc alone.
            folder_Removed = "Windows\\System32";
            // Traced with C:\Mount, the inner command is WHERE /r "C:\Mount\Windows\System32"
            // "wwanprotdim*". Each printed path then goes through the owner, access and DEL steps
            // in turn.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // Waiting before folder_Removed is switched means the System32 list for this prefix
            // has been fully handled before the SysWOW64 list is produced.
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // When this returns, both folders have been searched for this prefix, and the next
            // block changes component_Removed before anything reads it again.
            Remove_Process.WaitForExit();

            // The prefix stops at "_v", so every file name that continues with any text after it
            // is matched.
            component_Removed = "WWAN_profile_v";
            // L2Schemas is searched for this prefix only, with no SysWOW64 partner. Traced, WHERE
            // receives "WWAN_profile_v*", so names such as WWAN_profile_v1.xsd and
            // wwan_profile_v2.xsd both match, the second because WHERE ignores case.
            folder_Removed = "Windows\\L2Schemas";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // This is the only step in the method rooted at L2Schemas; after it the search roots
            // return to the System32 and SysWOW64 pair.
            Remove_Process.WaitForExit();

            // Each block sets component_Removed first and folder_Removed second. The Arguments
            // string must come after both, because the concatenation copies their values at that
            // moment and ignores any later change.
            component_Removed = "wwanmm";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // This wait separates the System32 and SysWOW64 runs for wwanmm, so the two WHERE
            // searches for it never run at once.
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            // With the root at SysWOW64, the traced search is WHERE /r "C:\Mount\Windows\SysWOW64"
            // "wwanmm*", and the body of the loop is the same as for System32.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // Both wwanmm runs are complete once this returns.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // wwanconn* and wwanmm* share only their first four letters, so neither block lists a
            // file the other removes.
            component_Removed = "wwanconn";
            folder_Removed = "Windows\\System32";
            // Traced, the System32 search is WHERE /r "C:\Mount\Windows\System32" "wwanconn*".
            // Each listed file gets its owner, access and DEL steps before the next line is read.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // Both passes for wwanconn are done once this returns.
            Remove_Process.WaitForExit();

            // WHERE ignores case, so Wwanadvui* selects exactly the files wwanadvui* would; the
            // capitals in this and later prefixes change nothing about what is matched.
            component_Removed = "Wwanadvui";
            folder_Removed = "Windows\\System32";
            // With WR8_Architecture set to x64, SetACL is still run from APPS\x64\SetACL_x64.exe
            // here. The tool path does not change from block to block; only the search text does.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Traced, WHERE receives "Wwanpref*", which also lists longer names that start this
            // way, for example Wwanpref.dll and a Wwanpref.dll.mui inside a language subfolder of
            // System32.
            component_Removed = "Wwanpref";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WwanUI* matches any name that begins with these six letters, so a file named
            // WwanUI.dll and one named WwanUIHelper.exe would both be listed and deleted.
            component_Removed = "WwanUI";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Traced, WHERE receives "WwanRadioManager*" under System32, and the SysWOW64 pass
            // that follows repeats it with only the root changed.
            component_Removed = "WwanRadioManager";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // Both WwanRadioManager passes have finished when this returns.
            Remove_Process.WaitForExit();

            // Unlike the other prefixes, ApnDatabase does not begin with ww, so this is the only
            // block that can list files named this way. A name that contains the text later, after
            // other letters, is still kept.
            component_Removed = "ApnDatabase";
            folder_Removed = "Windows\\System32";
            // Traced, WHERE receives "ApnDatabase*"; since WHERE ignores case, a file spelled
            // apndatabase.xml would be listed as well.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // wwancfg* and wwanconn* diverge after wwanc, so each prefix lists only its own files.
            component_Removed = "wwancfg";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Traced, WHERE receives "wwaninst*" under each of the two roots in turn, System32
            // first.
            component_Removed = "wwaninst";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WWanAPI* matches a lower-case wwanapi.dll just as well, because WHERE ignores case.
            component_Removed = "WWanAPI";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This is a separate prefix from "WWanAPI": names that begin with wwapi do not match
            // "WWanAPI*", so they need their own search.
            component_Removed = "wwapi";
            // Traced under C:\Mount, the two runs search C:\Mount\Windows\System32 and then
            // C:\Mount\Windows\SysWOW64 for "wwapi*".
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WWanHC is the last prefix of the file stages; like the others, it runs once per
            // folder, System32 first.
            component_Removed = "WWanHC";
            folder_Removed = "Windows\\System32";
            // Traced, WHERE receives "WWanHC*", so files spelled wwanhc.dll and WWanHC.dll would
            // be the same match.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                + folder_Removed + "\" \"" + component_Removed + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // When this returns the file stages are over, and every later step works on the loaded
            // hives instead of on files under WR8_MountFolder.
            Remove_Process.WaitForExit();
            #endregion
            #region REMOVE COMPONENT REGISTRY KEYS
            // A fixed key path needs no search. -rec cont_obj applies the owner and the access
            // entry to the key and all its subkeys before REG DELETE removes the tree. If the key
            // is absent, every step fails and nothing changes.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WwanSvc";
            // Here folder_Removed holds a full registry path, not a path under the image. It is
            // inserted three times: as the SetACL object for the owner step, again for the access
            // step, and as the key for REG DELETE. Without a FOR loop, one cmd process runs
            // exactly one chain of three commands.
            Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            // Start runs that single chain, so unlike the search steps, the amount of work does
            // not depend on how many matches exist.
            Remove_Process.Start();
            // Waiting means the WwanSvc key in the software hive has been handled before the
            // system-hive keys are touched, so the fixed-key steps finish in the order written.
            Remove_Process.WaitForExit();

            // ControlSet001 is named directly because CurrentControlSet is a link that exists only
            // in a running system, not in an offline hive.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WwanSvc";
            // This key sits in the system hive, so the path goes through WR8_System instead of
            // WR8_Software. With that hive not loaded, all three commands fail and the method
            // moves on.
            Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This removes the service's event log source registration under the System log.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\WwanSvc";
            Remove_Process.StartInfo.Arguments =
                "/C APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"
                + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            // The same owner, access and delete chain runs on the event log key, with
            // folder_Removed copied three times into the command.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This resets the value because the file stages above left component_Removed holding
            // the last prefix. With /E, the key name must equal the text exactly, so keys that
            // merely contain WwanSvc in a longer name are kept. /F matches case-insensitively
            // unless /C is added.
            component_Removed = "WwanSvc";
            // The root is the whole Control branch of ControlSet001, and /S walks all of it. A key
            // named exactly WwanSvc is therefore removed wherever it sits below that branch,
            // whatever its parent.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control";
            // Traced, the inner command is REG QUERY
            // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control" /S /K /F "WwanSvc" /E. Each
            // matching line is a full key path under HKEY_LOCAL_MACHINE\WR8_System, the form that
            // SetACL -ot reg and REG DELETE take.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"" + component_Removed
                + "\" /E') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Once this search returns, the only work left is the class-key stage in the software
            // hive.
            Remove_Process.WaitForExit();

            // Each class-key search wraps the identifier in asterisks, so a key matches wherever
            // the text appears in its name, for example between braces. Every match at any depth
            // under Classes is deleted together with its subkeys.
            component_Removed = "87630419-6216-4ff8-a1f0-143562d16d5c";
            // Throughout this stage the root stays at Classes and only component_Removed changes.
            // The Arguments string is still rebuilt for every value, because it embeds that value
            // as text.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Traced with the first value, /F receives "*87630419-6216-4ff8-a1f0-143562d16d5c*",
            // so every key under Classes whose name contains the value is listed. Because /F
            // ignores case, the lower-case letters here also find a key written in capitals.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // Each search is waited for before the next value is written, so the Classes walks
            // never run two at a time.
            Remove_Process.WaitForExit();
            // Every value in this stage costs a separate recursive walk of Classes; with 28
            // values, the branch is walked 28 times, once per cmd process.
            component_Removed = "19b9dcc7-6f37-4dc7-9da6-8af601c5fce2";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "5ead82c2-28f1-4f7f-956d-d37420b5a687";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // Traced, the filter is "*5ead82c2-28f1-4f7f-956d-d37420b5a687*" over all of
            // HKEY_LOCAL_MACHINE\WR8_Software\Classes; the rest of the command is the same as in
            // the previous pass.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "2f8891f3-f692-450e-a222-ff28d9daaaf8";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // REG DELETE /F removes a matched key together with its subkeys. If a subkey's name
            // also contains the value, /S has listed it too, after its parent, so its own chain
            // finds the key already gone.
            component_Removed = "683a732e-eee1-4aec-8b45-455890e87ff1";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "8bfc4ca2-441f-4a4f-9891-4e6a6d5d2745";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "a11850eb-4501-4dea-9ef5-1d37f57d247d";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Keys are found by name only, because /K limits the search to key names; a value or
            // data entry that mentions this text elsewhere in Classes is left untouched.
            component_Removed = "99cdfdaf-3573-4d97-bc06-d7c36627edef";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "1f01f4e9-8b75-4e20-8eb0-e49f17f2be61";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            // If a matched key refuses the owner change, REG DELETE is still attempted because &
            // ignores the failure. A key it cannot remove stays, and FOR moves on to the next
            // line.
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "9ff7242c-364d-425d-95ce-c64f8ee140d1";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each REG QUERY sees the hive as the previous step left it, which is why the searches
            // run one after another rather than side by side.
            component_Removed = "22ff30d1-a59e-4580-9190-da3042ceca64";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "8c4fb173-81ae-4399-9208-591a574a893f";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This value differs from the previous identifier in a single character, so the
            // substring search above does not cover it and it needs its own.
            component_Removed = "8c4fb175-81ae-4399-9208-591a574a893f";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "b70cc730-28ae-11dd-9676-000000000000";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "7c5a40ae-c944-45d0-ae56-9168519d4048";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // b70cc729 and b70cc730 differ in their opening group, so neither text contains the
            // other and each key is found only by its own pass.
            component_Removed = "b70cc729-28ae-11dd-9676-000000000000";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This value and several after it are written in capitals; because /F ignores case,
            // each still finds a key whose name uses lower-case letters.
            component_Removed = "1910E202-236A-43E6-9469-FE0B3149F3D9";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "84a3a6bf-f1d8-496e-9f05-d3de70973152";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This text is only the tail of an identifier, so every key whose name contains it
            // matches, whatever precedes it.
            component_Removed = "4418-11DD-90ED-001C257CCFF1";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "2269DAA3-2A9F-4165-A501-CE00A6F7A75B";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This full identifier also contains the tail searched two steps later, so a key
            // bearing it is deleted by this pass before that tail search runs.
            component_Removed = "DCBBBAB6-2001-4BBB-AAEE-338E368AF6FA";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "459ECC43-BCF5-11DC-A8A8-001321F1405F";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This is only the tail of an identifier, so it also matches any full identifier
            // ending in it, including two that are searched separately in this stage. Whichever
            // command reaches such a key first deletes it, and later searches simply no longer
            // list it.
            component_Removed = "4BBB-AAEE-338E368AF6FA";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "20A26258-6811-4478-AC1D-13324E45E41C";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "FC5AC347-1592-4068-80BB-6A57580150D8";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "0A900C19-6824-4E97-B76E-CF239D0CA642";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "B3BB9A71-DC70-4BE9-A4DA-7886AE8B191B";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "DCBBBAB6-0001-4BBB-AAEE-338E368AF6FA";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                + "*\"') DO APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture +
                ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+ WR8_Architecture
                + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            // This last search sees the software hive after every earlier deletion. Once it exits,
            // no further command is built, so the shared fields keep these final values after the
            // method returns.
            Remove_Process.Start();
            // This is the last wait of the method; it holds until the final class-key search
            // has finished.
            Remove_Process.WaitForExit();

            // Close releases the handle of the last process started. Every process was waited
            // on, so none is still running when the method returns.
            Remove_Process.Close();
            #endregion
        }
    }
}
