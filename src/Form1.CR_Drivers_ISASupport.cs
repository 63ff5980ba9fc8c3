/*
 * Removes every file and registry key whose name contains one substring from a mounted Windows
 * image by running one reused Process six times in strict sequence. The first three passes search
 * the driver folder, the driver store and winsxs under WR8_MountFolder, and the last three search
 * registry keys. In each pass, every match first has its owner set to the SID S-1-5-32-544
 * (built-in Administrators) with SetACL, then gets a full-control entry for that SID, and is then
 * deleted. The shared fields component_Removed, folder_Removed, WR8_MountFolder and
 * WR8_Architecture are combined into each "/C" command line.
 */
using System.Windows.Forms;
namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        private void CR_Drivers_ISASupport()
        { //Drivers - ISA Support
            
            // The value is wrapped as "*isapnp*" in every search, so any name containing it
            // matches, not only an exact name.
            component_Removed = "isapnp";
            folder_Removed = "Windows\\System32\\Drivers";
            // "tokens=* delims= " keeps each whole output line, spaces included, as %X. The single
            // % works in a command line but not in a batch file. SetACL is found relative to the
            // working directory, e.g. "x64" gives APPS\x64\SetACL_x64.exe. The "&" separators run
            // ownership, ACL and DEL one after another without checking the previous result.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // The same Process object is reused. Changing StartInfo.Arguments afterwards only
            // affects the next Start, not this command.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Arguments is rewritten only after WaitForExit, so two passes never run at the same
            // time.
            folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            Remove_Process.Start();
            // WaitForExit waits for the most recently started command, here the winsxs scan.
            Remove_Process.WaitForExit(); //Wait for process to complete
            // These keys resolve only if the image's hives are loaded under HKLM as WR8_Software
            // and WR8_System. The /K switch limits matching to key names, and /S searches subkeys.
            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKLM\\WR8_System\\DriverDatabase\\DriverPackages";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"" + "') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit(); //Wait for process to complete
            // After the method returns, folder_Removed still holds the last registry path.
            Remove_Process.Close(); //Close process
        }
    }
}
