/*
 * Removes the Remote Desktop Connection client and its remote page from a Windows image mounted at
 * WR8_MountFolder, and from keys under HKEY_LOCAL_MACHINE\WR8_Software, through a fixed sequence
 * of cmd command lines run by the shared Remove_Process. Each step writes a search text into
 * component_Removed and a root into folder_Removed, builds a FOR /F loop from them, starts it and
 * waits. The loop lists matching folders, files or keys, makes the Administrators group their
 * owner, grants it full control with SetACL, then deletes each one. WR8_MountFolder,
 * WR8_Architecture and Remove_Process must be set up before this runs.
 */
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Windows.Forms;
using Win8Reducer;
using System.Drawing.Drawing2D;
using System.Security.Principal;
using System.Net.Sockets;

namespace Win8Reducer
{
    public partial class Form1 : Form
    {
        //Fonction permettant de supprimer les composants restant apres la suppression du RDC(Remote Desktop Connection)

        private void CR_Network_RemoteDesktopConnection()
        {
            //Suppression du dossier du composant pour les systemes utilisant le winsxs
            this.component_Removed = "windows-t..minalservicesclient";
            // The root is joined to WR8_MountFolder below, so a mount folder C:\Mount gives
            // C:\Mount\Windows\winsxs. DIR /S also lists the subfolders of a matched folder,
            // because their paths hold the same text. By the time the loop reaches them, RD on the
            // parent has already removed them, so those iterations only fail and the loop carries
            // on.
            this.folder_Removed = "Windows\\winsxs";
            // FOR /F runs the quoted inner command to its end, then takes each output line as %X.
            // With tokens=* and a space delimiter, leading spaces are dropped but spaces inside a
            // path are kept. The pipe is escaped with ^ so it belongs to the inner command and not
            // to the FOR line. findstr has no /I, so its match is case-sensitive. The commands are
            // joined with &, so each runs whether or not the one before it succeeded.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start() launches a new cmd process each time and does not wait, so WaitForExit
            // follows each one. The folder, manifest and registry steps of one component therefore
            // run one after another, never at the same time.
            this.Remove_Process.Start();
            // Ownership by S-1-5-32-544, the well-known Administrators SID, is set before the ACE
            // step. That owner can then rewrite the access list and grant full control
            // recursively, and after that RD /S /Q removes the folder and its contents without a
            // prompt. With WR8_Architecture x86 the tool is APPS\x86\SetACL_x86.exe, resolved
            // against the process's working directory.
            this.Remove_Process.WaitForExit();

            // Manifests are files, not folders, so the DIR /A:D pass above never lists them, and
            // they need this separate pass over the Manifests folder.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r searches the Manifests tree recursively for names containing the component
            // text. Each hit goes through the same owner and ACE steps before DEL. DEL /A with no
            // attribute removes files whatever their attributes, so matching manifests without the
            // archive attribute go too.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            // When WHERE finds no match, no path reaches standard output, which is all FOR /F
            // reads, so the loop body never runs and nothing is touched.
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // This is a registry path, so unlike the two file steps it is not prefixed with
            // WR8_MountFolder. The key HKEY_LOCAL_MACHINE\WR8_Software must already exist at this
            // point; otherwise REG QUERY lists no key and the loop does nothing.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // REG QUERY with /S /K /F searches key names only, at every depth below Winners. The *
            // on both sides makes it a substring match, and it ignores case because /C is absent.
            // Each listed key gets the same owner and ACE steps with -ot reg, then REG DELETE /F
            // drops it with its subkeys and does not ask.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            //Suppression du dossier du composant pour les systemes utilisant le winsxs
            this.component_Removed = "windows-t..cesclient.resources";
            // The text for this resources component does not occur inside the first component's
            // text. The passes above therefore left its folders, manifests and keys in place, and
            // the same three passes run again with the new text.
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The three passes share folder_Removed. Each Arguments string is built from the
            // values the fields hold at the moment of assignment, so the field must be set before
            // its Arguments line, never after.
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            // Waits for the last registry step of this component. Earlier processes from this
            // batch were already waited for, so none is still running when the next batch starts.
            this.Remove_Process.WaitForExit();
            //Suppression du dossier du composant pour les systemes utilisant le winsxs
            this.component_Removed = "windows-t..services-remotepage";
            // Third component: the same folder, manifest and Winners passes as above, with only
            // component_Removed changed.
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            //Suppression du dossier du composant pour les systemes utilisant le winsxs
            this.component_Removed = "windows-t..emotepage.resources";
            // The remote page's resource folders need their own pass. Their names hold a different
            // text, so the filter with the previous component text would not list them.
            this.folder_Removed = "Windows\\winsxs";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\winsxs\\Manifests";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            //Suppression dans System32 et SysWOW64
            this.component_Removed = "mstsc.";
            // WHERE takes the text as a file-name pattern, so *mstsc.* needs a dot right after
            // mstsc. A file named mstsc.exe or mstsc.exe.mui matches, while a name such as
            // mstscax.dll does not.
            this.folder_Removed = "Windows\\System32"; //System32
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // SysWOW64 gets the same search. On an image with no such folder, WHERE prints no path
            // and the loop does not run.
            this.folder_Removed = "Windows\\SysWOW64"; //SysWOW64
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // The shortcut name is wrapped in * on both sides, so any file whose name contains it
            // matches, including names with text before or after it.
            this.component_Removed = "Remote Desktop Connection.lnk";
            this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories"; //ProgramData
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The same shortcut is searched under Users\All Users as well. If both roots lead to
            // the same file, the first pass has already deleted it and this one finds nothing.
            this.folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories"; //Users
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();

            // *remotepg* has no trailing dot, so it matches remotepg followed by any extension or
            // further text, in both System32 and SysWOW64.
            this.component_Removed = "remotepg";
            this.folder_Removed = "Windows\\System32"; //System32
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.folder_Removed = "Windows\\SysWOW64"; //SysWOW64
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            //Suppression dans System32 et SysWOW64 : FIN

            //Suppression des associations de dossiers
            this.component_Removed = "56232F17EB1E3FC2_Remote_Desktop_Connection_lnk_amd64.lnk";
            // This step removes a single value, not a key, so no FOR loop is needed because the
            // value name is known exactly.
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            // The owner and full-control ACE are applied to the whole InboxApp key recursively,
            // and then REG DELETE /V removes only the value named by component_Removed. If that
            // value is absent, REG DELETE fails and the method goes on, since nothing here reads
            // an exit code.
            this.Remove_Process.StartInfo.Arguments = "/C APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Keys under Classes whose name contains .RDP are removed. REG QUERY /F ignores case
            // without /C, so a key named .rdp matches too.
            this.component_Removed = ".RDP";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // RDP. matches key names with a dot right after RDP, anywhere in the name. Each REG
            // QUERY runs only after the previous deletion finished, so keys already gone with a
            // parent removed earlier are simply not listed again.
            this.component_Removed = "RDP.";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            // This wait, like the others, lets this Classes deletion finish before the next
            // one starts.
            this.Remove_Process.WaitForExit();
            // remotedesktop matches any Classes key whose name holds that text in any case and at
            // any depth, so the deletion can reach keys far below Classes.
            this.component_Removed = "remotedesktop";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Each of these steps searches Classes for key names containing one GUID text. Because
            // of the * on both sides, a key whose name wraps that text in braces still matches.
            this.component_Removed = "6B1DE8B3-DFB1-4C0E-9D9A-89CA730DE93F";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // MSTSC.EXE is matched without regard to case, so any Classes key whose name contains
            // mstsc.exe is removed with its subkeys.
            this.component_Removed = "MSTSC.EXE";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "1B462D7B-72D8-4544-ACC1-D84E5B9A8A14";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "6B7F33AC-D91D-4563-BF36-0ACCB24E66FB";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.component_Removed = "A0B2DD9A-7F53-4E65-8547-851952EC8C96";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The last Classes search runs like the others. Its WaitForExit follows the closing
            // marker below and must stay before Close.
            this.component_Removed = "9C757116-4367-4DA9-AC0E-6C6577AD5560";
            this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            this.Remove_Process.Start();
            //Suppression des associations de dossiers : FIN

            this.Remove_Process.WaitForExit();
            // Close runs only after the final wait, so no cmd process started here is still
            // running when the Process object's resources are released. component_Removed and
            // folder_Removed keep the last values set in this method.
            this.Remove_Process.Close();
        }
    }
}
