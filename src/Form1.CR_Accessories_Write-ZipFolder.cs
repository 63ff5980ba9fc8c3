/*
 * Removes two accessory components from a Windows image mounted at WR8_MountFolder and from
 * registry keys under HKLM\WR8_Software, by running a sequence of shell command lines through the
 * shared Remove_Process. Each step writes component_Removed and folder_Removed, builds a "/C"
 * argument string from them, starts the process and waits for it. The steps therefore run strictly
 * one after another, and after a method returns the two fields hold the values from its last step.
 * Every command makes the Administrators group (S-1-5-32-544) owner of each target first, grants
 * that group full control second, and deletes the target last, using the SetACL tool chosen by
 * WR8_Architecture. Targets are either found by a search (DIR piped to findstr, WHERE, or REG
 * QUERY) whose output a FOR /F loop walks, or named directly by path.
 */
using System;
using System.Windows.Forms;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Deletes the Write accessory in seven commands: its component store folders, its manifest
        /// files, its SideBySide winner keys, the three write.exe copies and its App Paths key. All
        /// seven share one Process object and the two fields, so each command must finish before
        /// the next Arguments assignment.
        /// </summary>
        private void CR_Accessories_Write()
        {
            // component_Removed is read only at the moment an argument string is concatenated, so
            // it must be set before the first Arguments line. The first three commands use it as
            // their match text.
            component_Removed = "windows-write";

            folder_Removed = @"Windows\winsxs";
            // DIR /A:D /B /S prints the full path of every directory under winsxs. The escaped ^|
            // keeps the pipe inside the FOR's inner command instead of splitting the outer one.
            // findstr /C: keeps only lines that contain the text literally, and it is
            // case-sensitive because /I is absent. FOR /F with tokens=* hands each whole line to
            // the loop as %X. Ownership is set before the full-control ACE so that the ACE change
            // and the RD that follows have rights on the folder tree.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start does not wait, so WaitForExit follows it. This command has ended before the
            // next step builds its arguments and starts.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Uses the same match text as the folder step, but now tests it against file names
            // under Manifests rather than against folder names.
            folder_Removed = @"Windows\winsxs\Manifests";
            // WHERE /r matches file names by wildcard under the manifests folder. The asterisks on
            // both sides turn the component text into a contains-match. DEL /A with no attribute
            // picks files whatever their attributes.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Registry paths get no WR8_MountFolder prefix; they name keys under HKLM\WR8_Software
            // directly. If that key is absent, REG QUERY lists nothing and the loop body never
            // runs.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY /S /K /F "*text*" lists every subkey, at any depth, whose name contains
            // the text. -ot reg switches SetACL to registry objects. REG DELETE /F then removes
            // each listed key and its subkeys without prompting.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This wait blocks until the registry step ends. The earlier Start calls were each
            // waited on already, right after they started.
            Remove_Process.WaitForExit();

            // From here on the targets are fixed paths, so no FOR loop is used. The & operator
            // runs the next command whatever the previous one's exit code was, so a missing file
            // only makes SetACL and DEL fail, and the method continues. For example, a mount
            // folder of C:\Mount yields the quoted path "C:\Mount\Windows\write.exe"; the quotes
            // keep any spaces in the mount path intact.
            folder_Removed = @"Windows\write.exe";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + @"\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + @"\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"" + WR8_MountFolder + @"\" + folder_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same three commands as for the Windows folder copy, aimed at the System32 copy.
            folder_Removed = @"Windows\System32\write.exe";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + @"\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + @"\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"" + WR8_MountFolder + @"\" + folder_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same commands again for the SysWOW64 copy. On an image without that folder, this
            // step only produces failing commands.
            folder_Removed = @"Windows\SysWOW64\write.exe";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + @"\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + WR8_MountFolder + @"\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"" + WR8_MountFolder + @"\" + folder_Removed + "\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The App Paths key is used by name as it stands. The two SetACL calls must come
            // before REG DELETE, otherwise the delete can be refused on a key the current account
            // does not own.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths\WRITE.EXE";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Close comes only after the last WaitForExit, so the final command has ended before
            // the process resources are released.
            Remove_Process.Close();
        }

        /// <summary>
        /// Deletes the compressed-folder component in stages. It first removes component store
        /// folders, manifests and SideBySide entries by component text. It then removes zipfldr.dll
        /// files, SendTo entries in three profiles, several Classes keys, CommandStore verb keys,
        /// and keys matching five identifiers. component_Removed is reassigned between stages, and
        /// each reassignment has to come before the argument strings that read it.
        /// </summary>
        private void CR_Accessories_ZipFolder()
        {
            // Read by the first three commands only; it is replaced before the DLL search.
            component_Removed = "windows-zipfldr";

            folder_Removed = @"Windows\winsxs";
            // The same folder search and delete as in CR_Accessories_Write; only the match text
            // differs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // WHERE gets this text wrapped in asterisks, so it matches any file under System32, in
            // any subfolder, whose name contains zipfldr.dll. A name with an extra suffix after
            // .dll is one example that also matches.
            component_Removed = "zipfldr.dll";

            folder_Removed = @"Windows\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Repeats the DLL search under SysWOW64. The match text is still the value set for the
            // previous step.
            folder_Removed = @"Windows\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This text contains spaces and parentheses. It sits inside the quoted "*...*"
            // pattern, so WHERE receives it as one argument.
            component_Removed = "Compressed (zipped) Folder.ZFSendToTarget";

            // The SendTo folder of the default user profile inside the mounted image. The next two
            // steps repeat the same search for the LocalService and NetworkService profiles.
            folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\SendTo";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\ServiceProfiles\LocalService\AppData\Roaming\Microsoft\Windows\SendTo";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\ServiceProfiles\NetworkService\AppData\Roaming\Microsoft\Windows\SendTo";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each key from here to the MIME entry is deleted by name together with its subkeys.
            // These steps differ only in the path. A key missing from the image makes only that
            // step's commands fail.
            folder_Removed = @"HKLM\WR8_Software\Classes\.arc";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Classes\.arj";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Classes\.lzh";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Classes\.z";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Classes\.zip";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Classes\.zoo";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Classes\Applications\zipfldr.dll";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The forward slash is part of the key name, not a path separator. Inside the quotes
            // it passes unchanged to both SetACL and REG.
            folder_Removed = @"HKLM\WR8_Software\Classes\MIME\Database\Content Type\application/x-zip-compressed";
            Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Matched against key names under CommandStore\shell, first in the native view and
            // then in the Wow6432Node view.
            component_Removed = "Windows.zip";

            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Wow6432Node holds the 32-bit registry view, so the same verb keys have to be
            // searched and deleted there separately.
            folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each identifier is searched with /S across the whole Classes tree, so every key
            // whose name contains it, at any depth, is deleted. This full walk runs five times,
            // once for each identifier assigned below.
            component_Removed = "E88DCCE0-B7B3-11d1-A9F0-00AA0060FA31";

            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "BD472F60-27FA-11cf-B8B4-444553540000";

            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "888DCA60-FC0A-11CF-8F0F-00C04FD7D062";

            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Lowercase hex here still matches keys written in uppercase, because REG QUERY /F
            // ignores case unless /C is given.
            component_Removed = "b8cdcb65-b1bf-4b42-9428-1dfdb7ee92af";

            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "ed9d80b9-d157-457b-9192-0e7280313bf0";

            folder_Removed = @"HKLM\WR8_Software\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Runs after the last identifier step has been waited on, so no command is still
            // running when the process resources are released.
            Remove_Process.Close();
        }
    }
}
