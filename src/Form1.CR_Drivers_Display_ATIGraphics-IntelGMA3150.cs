/*
 * Removes display driver packages from the mounted image, one method per driver, and runs each
 * step as a cmd command through the shared Remove_Process. A method sets component_Removed once,
 * then for each step sets folder_Removed and rebuilds StartInfo.Arguments from both fields plus
 * WR8_MountFolder and WR8_Architecture. Every step therefore reads whatever the latest assignments
 * left. The order is fixed: whole directories under FileRepository and winsxs first, then single
 * files under Inf, DriverStore and winsxs\Manifests, then matching SideBySide\Winners keys. The
 * methods differ only in the component name, except that the ATI method adds one step for a second
 * file name in System32\Drivers.
 */
#region // Use

using System.Windows.Forms;

#endregion

namespace Win8Reducer
{
    /////////////////////////////////////////////////////
    public partial class Form1 : Form
    /////////////////////////////////////////////////////
    {
        #region Drivers Methods: Display - Remove Calls

        #region Display - Remove Calls from ATI - Events

        /// /// /// /// /// /// /// /// /// /// /// /// /// /// ///
        private void CR_Drivers_Display_ATIGraphics()
        /// /// /// /// /// /// /// /// /// /// /// /// /// /// ///
        {
            ///////////////////////////////////////////
            // ATI Display Driver
            ///////////////////////////////////////////
            component_Removed = "atiilhag";
            // The FileRepository and winsxs steps match directories by name and remove each one
            // whole. The later file steps match single files with WHERE wildcards.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // The arguments are cmd syntax. The single-percent %X works only because this runs
            // through /C and not from a batch file, where it would need %%X. "tokens=* delims= "
            // keeps each whole output line, so paths with spaces reach the loop body intact.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start launches a new process each time with the current StartInfo. WaitForExit right
            // after it waits, so the searches below start only once this one has ended.
            this.Remove_Process.Start();
            // WaitForExit has no timeout, so a step that never ends holds this method, and
            // whatever thread called it, indefinitely.
            this.Remove_Process.WaitForExit();

            // winsxs directories are matched the same way as FileRepository: DIR lists full paths,
            // and findstr keeps those that contain atiilhag as a case-sensitive literal. Folders
            // below a matched folder are listed as well, and their RD calls find the path already
            // gone.
            folder_Removed = "Windows\\winsxs";
            // Within the loop body, & runs each command whether or not the one before it
            // succeeded. Ownership is set first because an owner may always rewrite an object's
            // access list. The second SetACL call can then grant full access, which lets RD remove
            // the tree. RD runs twice on each path. When the first call has already removed it,
            // the second only prints an error and the loop moves on.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Inf files are matched by name anywhere below Windows\Inf. When nothing matches,
            // WHERE writes nothing to standard output and the loop body runs zero times.
            folder_Removed = "Windows\\Inf";
            // /A with no attribute lets DEL take matches whatever their attributes.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            // The SetACL path is relative, so the APPS folder must sit under the directory that
            // cmd starts in. Otherwise every SetACL call fails while DEL still runs.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This recurses through all of DriverStore, FileRepository included. It catches files
            // left behind by the directory step that ran before it.
            folder_Removed = "Windows\\System32\\DriverStore";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Manifests are single files named after the component, so they are found with WHERE
            // rather than the directory search used for winsxs above.
            folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This key is not prefixed with WR8_MountFolder. REG QUERY reads the live registry, so
            // the image's hive has to be loaded as HKLM\WR8_Software before this runs.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // /K /F limits the search to key names containing the component. -ot reg points SetACL
            // at registry keys instead of files.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
            this.Remove_Process.Start();

            // WaitForExit follows the most recently started process, the registry step. The
            // earlier file searches were each waited for already.
            this.Remove_Process.WaitForExit();

            // The kernel-mode part uses a different name from the package name above, so it gets
            // its own search in System32\Drivers.
            component_Removed = "atikmdag";
            // WHERE /r also descends into subfolders of Drivers, so a file with atikmdag in its
            // name is deleted wherever it sits below it.
            folder_Removed = "Windows\\System32\\Drivers";
            // atikmdag is searched only here. A file elsewhere whose name holds atikmdag but not
            // atiilhag is left in place by this method.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();

            // Close is called only after the final wait, so the Process object is not released
            // while the last step is still running. It releases only the handle to that last
            // process.
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// // HD2000 to 3000 to 4000
        private void CR_Drivers_Display_IntelHDGraphicsAfterHD2000()
        /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// //
        {
            ///////////////////////////////////////////
            // Intel Display Driver After HD2000
            ///////////////////////////////////////////
            component_Removed = "igdlh12";
            // igdlh12 covers the HD2000, HD3000 and HD4000 generations. The steps match the ATI
            // method except that no System32\Drivers step follows.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // Matching is by substring, so igdlh12 also catches any longer name that begins with
            // or contains it. Check for overlaps before the name or its search roots change.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";
            // component_Removed was set once above and is read by every step in this method down
            // to the registry search.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf";
            // The Inf and DriverStore trees do not overlap, so these two steps delete the same
            // files in either order. Only the DriverStore pass depends on running after the
            // FileRepository step.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The registry step comes last in every display method. It reads only the loaded hive,
            // so its matches do not depend on what the file steps removed.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
            this.Remove_Process.Start();

            // As in the ATI method, this waits on the registry step started just before it.
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// ///
        private void CR_Drivers_Display_IntelHDGraphicsBeforeHD2000()
        /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// ///
        {
            ///////////////////////////////////////////
            // Intel Display Driver
            ///////////////////////////////////////////
            component_Removed = "igdlh11";
            // igdlh11 is the older Intel package. The same six searches run over the same
            // locations and registry key.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            // igdlh11 differs from the newer Intel name by one digit, so neither substring matches
            // the other's files. A name such as igdlh110 would still fall under this search.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Winners keys whose names contain igdlh11 are removed with all their subkeys. If the
            // hive is not loaded, REG QUERY prints only an error and no key is touched.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
            this.Remove_Process.Start();

            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// GMA3150
        private void CR_Drivers_Display_IntelGMA3150()
        /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// /// 
        {
            ///////////////////////////////////////////
            // Intel Display Driver
            ///////////////////////////////////////////
            component_Removed = "igdlh10";
            // igdlh10 is the package removed for GMA3150. Because findstr and WHERE match
            // substrings, the component name must stay distinct from igdlh11 and igdlh12, or
            // another method's files would match too.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This method covers the same four file locations as the other Intel methods and has
            // no System32\Drivers pass.
            folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\Inf";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\System32\\DriverStore";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // Nothing after this step reads component_Removed or folder_Removed in this method.
            // Both fields keep the igdlh10 values until another method overwrites them.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
            this.Remove_Process.Start();

            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }
        #endregion

        #endregion
    }
}
