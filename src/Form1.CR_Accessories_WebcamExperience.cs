/*
 * Deletes webcam-related folders, manifests, program files and registry keys from a mounted
 * offline Windows image, one command-line pass at a time through the shared Remove_Process. Each
 * pass builds its command from shared fields: component_Removed is the name or GUID to match,
 * folder_Removed is the folder or key to search, WR8_MountFolder is the image root and
 * WR8_Architecture picks the SetACL build under APPS. Every pass lists the matches, makes the
 * built-in Administrators SID owner of each with full control, and then deletes it. Passes differ
 * only in those fields and in the listing and delete commands used.
 */
using System.Windows.Forms;
using System.Xml.XPath;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Deletes the webcam app from the mounted offline image in four groups: component-store
        /// folders and manifests, then resource packages, then program files, then registry
        /// entries. Each group reuses the shared Remove_Process, so StartInfo.Arguments must be set
        /// before every Start call. Start launches a new cmd instance each time. WaitForExit follows
        /// every Start, so each run has ended before the next one starts, and no run in a group is
        /// still working when the next group begins.
        /// </summary>
        private void CR_Accessories_WebcamExperience()
        {
            // Remove windows-webcamexperience
            component_Removed = "windows-webcamexperience";
            // FOR /F runs the quoted command and hands each whole output line to %X; tokens=*
            // keeps paths that contain spaces in one piece. The caret before the pipe keeps it
            // inside the inner DIR | findstr command instead of splitting the outer line. DIR /A:D
            // /B /S prints the full path of every folder below winsxs, and findstr keeps lines
            // containing the name, case-sensitively since /I is absent. With WR8_MountFolder set
            // to D:\Mount, for example, the search root is D:\Mount\Windows\winsxs.
            folder_Removed = @"Windows\winsxs"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // For each folder, SetACL first makes S-1-5-32-544, the built-in Administrators group,
            // owner of the folder and everything below it, then grants that group full control.
            // Ownership comes first so the permissions can be rewritten. The single & runs each
            // step whatever the last one returned, so RD still runs if a SetACL call fails, and
            // the same RD runs twice on each path.
            Remove_Process.Start();
            // If no folder matches, the loop body never runs and the pass ends without changing
            // anything.
            Remove_Process.WaitForExit();
            // WHERE /r searches the whole tree for file names matching the wildcard pattern, so
            // every manifest whose name contains the component string is handled. DEL /A selects
            // matching files whatever their attributes.
            folder_Removed = @"Windows\winsxs\Manifests";
            // The name is wrapped in asterisks, so windows-webcamexperience becomes
            // *windows-webcamexperience* and matches anywhere in a file name. When nothing
            // matches, FOR /F receives no lines on standard output and DEL never runs.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // DEL /F also removes read-only files, and /Q suppresses confirmation, so the pass
            // never stops for input.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Registry paths are used as written, without WR8_MountFolder, because they name keys
            // in the live registry. REG QUERY finds nothing unless a hive is loaded at
            // HKLM\WR8_Software.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // REG QUERY with /S /K /F prints the full path of every key at any depth below Winners
            // whose name fits the pattern; matching is case-insensitive since /C is absent. Each
            // path gets the same owner and full-control change with -ot reg, and then REG DELETE
            // /F removes the key and its subkeys without prompting.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Remove windows-webcamexperience resources
            component_Removed = "windows-w..xperience.resources";
            // The folder, manifest and Winners passes repeat here with only component_Removed
            // changed, so an edit to the command text above has to be made here too to keep both
            // groups alike.
            folder_Removed = @"Windows\winsxs"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // This pass is awaited, like each one before it, before the file deletions below start.
            Remove_Process.WaitForExit();

            // Remove windows-webcamexperience files
            component_Removed = "WebcamUi";
            // Windows\System32 joined to the mount root gives, for example,
            // D:\Mount\Windows\System32. WHERE /r walks its whole subtree, so a matching file in
            // any subfolder is deleted as well.
            folder_Removed = @"Windows\System32"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // SysWOW64 gets the same pass; if the image has no such folder, WHERE lists nothing
            // and no file is deleted.
            folder_Removed = @"Windows\SysWOW64"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Both the System32 and SysWOW64 passes below read this value, so the second pass
            // depends on component_Removed not being changed between them.
            component_Removed = "CameraSettingsUIHost";
            folder_Removed = @"Windows\System32"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = @"Windows\SysWOW64"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Remove Windows-WebcamExperience servicing package entries
            component_Removed = "Windows-WebcamExperience";
            // Component Based Servicing is searched recursively, so any key below it whose name
            // contains Windows-WebcamExperience is taken over and deleted, at any depth and in any
            // letter case.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Webcam provider event channels and class registrations
            component_Removed = "Windows-WebcamProvider";
            // Only keys under the WINEVT Channels key whose names contain Windows-WebcamProvider
            // are matched; other channel keys are left alone.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This pass and the six below each search the whole Classes tree for one GUID. Because
            // the pattern is *GUID*, a key name matches whether or not it wraps the GUID in
            // braces, and every matching key anywhere under Classes is deleted.
            component_Removed = "3B0D5E34-3906-4b7d-946C-7BDE844499AE"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Only component_Removed differs from the previous pass; folder_Removed is set again
            // to the same Classes key.
            component_Removed = "77B56877-5BAB-4750-93A6-81122DFD2766"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "C0496B8F-22D5-4BED-9146-99C4AB6C3949"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Each GUID pass lists its matches afresh, so keys removed by an earlier pass are
            // simply absent from this listing.
            component_Removed = "1E9A63AE-3D91-4C08-B7B8-535E24E4B4F0"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "57804CEE-0B00-49AC-94FD-F26E474CCE16"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "44838BA6-68C6-4951-8CD5-1DD1B4787B53"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // After this last pass, component_Removed and folder_Removed keep this GUID and the
            // Classes key until other code assigns them again.
            component_Removed = "53A2A994-97C2-4545-A9CE-0FD6405EA2B2"; folder_Removed = @"HKLM\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + @"\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // The final wait covers the last registry pass; the earlier ones were waited for already.
            Remove_Process.WaitForExit();

            // Close releases the resources Remove_Process holds for its last run. Because every
            // run was awaited, no command is cut short here.
            Remove_Process.Close();
        }
    }
}
