/*
 * Removes a group of components from a Windows image under WR8_MountFolder and from keys under
 * HKLM\WR8_System and HKLM\WR8_Software. It does this by building command lines and running them
 * one at a time through Remove_Process. Each step method reads the shared fields component_Removed
 * and folder_Removed, so a caller sets both before each call. Most steps list matches with DIR,
 * WHERE or REG QUERY inside FOR /F. For each match they take ownership and grant full control with
 * SetACL, then delete it. CR_Services_UPnPDeviceHost chains these steps for UPnP and closes the
 * process after the last one.
 */
namespace Win8Reducer
{
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the steps in a fixed order: winsxs folders, manifests and SideBySide keys first,
        /// then system files, then service and software keys, then class keys.
        /// </summary>
        private void CR_Services_UPnPDeviceHost()
        {
            // Each call runs three searches, each waited for in RemoveStep_Run, so the two names
            // here are processed one after the other.
            RemoveStep_WinsxsComponent("windows-upnpdevicehost");
            RemoveStep_WinsxsComponent("windows-u..evicehost.resources");

            RemoveStep_WinsxsComponent("windows-upnpcontrolpoint");
            RemoveStep_WinsxsComponent("windows-u..trolpoint.resources");

            RemoveStep_WinsxsComponent("windows-dafupnp");

            // findstr runs without /I, so this match is case-sensitive: "UPnP" matches a path
            // containing "UPnP" but not "upnp". It tests the whole path, so a parent folder whose
            // name contains it also counts.
            component_Removed = "UPnP";
            folder_Removed = "Windows\\System32";
            RemoveStep_Folders();
            folder_Removed = "Windows\\SysWOW64";
            RemoveStep_Folders();

            // A prefix match in every subfolder, since WHERE /r recurses. For example "upnp.dll"
            // also matches "upnp.dll.mui".
            RemoveStep_SystemFiles("upnphost", "Windows\\System32", "Windows\\SysWOW64");

            RemoveStep_SystemFiles("upnpcont", "Windows\\System32", "Windows\\SysWOW64");
            RemoveStep_SystemFiles("udhisapi", "Windows\\System32", "Windows\\SysWOW64");

            RemoveStep_SystemFiles("upnp.dll", "Windows\\System32", "Windows\\SysWOW64");
            RemoveStep_SystemFiles("dpnhupnp", "Windows\\System32", "Windows\\SysWOW64", "Windows\\winsxs");

            RemoveStep_SystemFiles("UPnPDeviceHost", "Windows\\System32", "Windows\\SysWOW64", "Windows\\winsxs");
            RemoveStep_SystemFiles("UPnPControlPoint", "Windows\\System32", "Windows\\SysWOW64", "Windows\\winsxs");

            RemoveStep_SystemFiles("dafupnp", "Windows\\System32", "Windows\\SysWOW64");
            // Registry paths get no mount folder prefix; they name keys under HKEY_LOCAL_MACHINE
            // directly.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\upnphost";
            RemoveStep_RegistryKey();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\upnphost";
            RemoveStep_RegistryKey();

            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\UPnP Device Host";
            RemoveStep_RegistryKey();

            // REG QUERY /F ignores case unless /C is given, so this search, unlike the folder one,
            // also catches other casings. It covers every key below Microsoft.
            component_Removed = "DAFUPnPProvider";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft";
            RemoveStep_RegistryKeysContaining();

            // Each string is matched as a substring of key names anywhere under Classes, so a
            // partial string can match several keys.
            RemoveStep_ClassesKeys("11D4-BF42-00B0D0118B56", "C67C5F62-6864-4955-B679-C0040EF9D77D", "2e5e84e9-4049-4244-b728-2d24227157c7", "0fb40f0d-1021-4022-8da0-aab0588dfc8b");
            RemoveStep_ClassesKeys("E495081B-BBA5-4b89-BA3C-3B86A686B87A", "C92EB863-0269-4AFF-9C72-75321BBA2952", "C4AB1FEA-D0DD-44FD-96CB-41B41B5F718A", "F5B63656-069D-4E80-B4FD-9E0DB16604D8");
            RemoveStep_ClassesKeys("upnpcont.exe", "4F0AC159-5804-4aa7-AE91-117D6E67BB9B", "F5B63656-069D-4E80-B4FD-9E0DB16604D8", "UPnP.");
            RemoveStep_ClassesKeys("ADDA3D55-6F72-4319-BFF9-18600A539B10", "1d8a9b47-3a28-4ce2-8a4b-bd34e45bceeb", "AD194525-6E01-4BCA-929C-23C7383336AF", "FDBC0C73-BDA3-4C66-AC4F-F2D96FDAD68C");
            RemoveStep_ClassesKeys("B9E84FFD-AD3C-40A4-B835-0882EBCBAAA8", "8DCC8327-DBE9-48E6-846C-33725865D50C", "11D1C1B2-7DAA-4C9E-9595-7F82ED206D1E", "983DFC0B-1796-44DF-8975-CA545B620EE5");
            RemoveStep_ClassesKeys("C624BA95-FBCB-4409-8C03-8CCEEC533EF1", "E7772804-3287-418E-9072-CF2B47238981", "C4BC4050-6178-4BD1-A4B8-6398321F3247", "3FFC5AE5-A66B-499C-A180-C7393DB6BA8D");
            RemoveStep_ClassesKeys("A32552C5-BA61-457A-B59A-A2561E125E33", "3F8C8E9E-9A7A-4DC8-BC41-FF31FA374956", "C0BC4B4A-A406-4EFC-932F-B8546B8100CC", "E2085F28-FEB7-404A-B8E7-E659BDEAAA02");
            RemoveStep_ClassesKeys("415A984A-88B3-49F3-92AF-0508BEDF0D6C", "24EA2515-F612-4528-BA82-7BD3DBBAD303", "DB3442A7-A2E9-4A59-9CB5-F5C1A5D901E5", "31FADCA9-AB73-464B-B67D-5C1D0F83C8B8");
            RemoveStep_ClassesKeys("A295019C-DC65-47DD-90DC-7FE918A1AB44", "098BDAF5-5EC1-49e7-A260-B3A11DD8680C", "4D65FD08-D13E-4274-9C8B-DD8D028C8644", "77394C69-5486-40D6-9BC3-4991983E02DA");
            RemoveStep_ClassesKeys("E3BF6178-694E-459F-A5A6-191EA0FFA1C7", "AA2072A2-F5A7-4DB0-9075-3AF1414F91DF", "0405AF4F-8B5C-447C-80F2-B75984A31F3C", "797A9BB1-9E49-4e63-AFE1-1B45B9DC8162");
            RemoveStep_ClassesKeys("AF2AC6EE-2B16-4756-9475-F319E543EFAA", "3D44D0D1-98C9-4889-ACD1-F9D674BF2221", "19432A8E-4A32-4860-B8FB-95B1117CD4E5", "340F4076-6856-48F9-B3C4-97B91B68D77E");
            // params takes any count; this call runs five searches. A string searched earlier in
            // this method, as its first one is, just searches again over what is left.
            RemoveStep_ClassesKeys("E7772804-3287-418E-9072-CF2B47238981", "181b54fc-380b-4a75-b3f1-4ac45e9605b0", "33fd0563-d81a-4393-83cc-0195b1da2f91", "38873B37-91BB-49f4-B249-2E8EFBB8A816", "21905529-0A5E-4589-825D-7E6D87EA6998");
            Remove_Process.Close();
        }

        /// <summary>
        /// Handles one name in winsxs: folders whose path contains it, manifest files whose name
        /// contains it, then Winners keys containing it.
        /// </summary>
        private void RemoveStep_WinsxsComponent(string component)
        {
            component_Removed = component;
            folder_Removed = "Windows\\winsxs";
            RemoveStep_Folders();
            folder_Removed = "Windows\\winsxs\\Manifests";
            RemoveStep_FilesContaining();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            RemoveStep_RegistryKeysContaining();
        }

        /// <summary>
        /// Sets the name once and runs a prefix file search in each folder in order; with no
        /// folders, nothing runs.
        /// </summary>
        private void RemoveStep_SystemFiles(string component, params string[] folders)
        {
            component_Removed = component;
            foreach (string folder in folders)
            {
                folder_Removed = folder;
                RemoveStep_FilesStartingWith();
            }
        }

        private void RemoveStep_ClassesKeys(params string[] components)
        {
            foreach (string component in components)
            {
                component_Removed = component;
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                RemoveStep_RegistryKeysContaining();
            }
        }

        /// <summary>
        /// Returns a command fragment rather than running it: two SetACL calls joined by &amp;. The
        /// first sets the owner to the given SID; the second adds a full-control entry for it. Both
        /// recurse into containers and objects. With WR8_Architecture "x64" the tool is
        /// APPS\x64\SetACL_x64.exe, a path relative to the working directory. Passing "%X" lets the
        /// FOR loop put in each match.
        /// </summary>
        private string RemoveStep_TakeOwnership(string target, string objectType)
        {
            string setAcl = "APPS\\" + WR8_Architecture + "\\SetACL_" + WR8_Architecture + ".exe -on \"" + target + "\" -ot " + objectType;
            return setAcl + " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                + setAcl + " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent";
        }

        private void RemoveStep_Folders()
        {
            // ^| escapes the pipe so it stays inside FOR's quoted command. tokens=* keeps each
            // output line whole, so paths with spaces stay one item. & runs the next command
            // whatever the last result, so RD is tried even if SetACL fails.
            RemoveStep_Run("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed
                + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + RemoveStep_TakeOwnership("%X", "file") + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
        }

        private void RemoveStep_FilesContaining()
        {
            // WHERE /r with *name* lists every file below the folder whose name contains the text.
            // DEL /F /A deletes read-only and other attributed files too.
            RemoveStep_Run("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed
                + "\" \"*" + component_Removed + "*\"') DO "
                + RemoveStep_TakeOwnership("%X", "file") + " & DEL /F /Q /A \"%X\"");
        }

        private void RemoveStep_FilesStartingWith()
        {
            // Same as the contains search except for the pattern: name* needs the text at the
            // start of the file name.
            RemoveStep_Run("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed
                + "\" \"" + component_Removed + "*\"') DO "
                + RemoveStep_TakeOwnership("%X", "file") + " & DEL /F /Q /A \"%X\"");
        }

        private void RemoveStep_RegistryKeysContaining()
        {
            // /K limits the search to key names and /S makes it recursive; each printed key path
            // becomes %X.
            RemoveStep_Run("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
                + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + RemoveStep_TakeOwnership("%X", "reg") + " & REG DELETE \"%X\" /F");
        }

        private void RemoveStep_RegistryKey()
        {
            // No search here: only the exact key in folder_Removed is taken over and deleted. /F
            // skips the confirmation prompt.
            RemoveStep_Run("/C " + RemoveStep_TakeOwnership(folder_Removed, "reg") + " & REG DELETE \"" + folder_Removed + "\" /F");
        }

        /// <summary>
        /// Start on an object that already ran a process starts a new one and rebinds the object to
        /// it. WaitForExit follows at once, so each step ends before the next one starts.
        /// </summary>
        private void RemoveStep_Run(string arguments)
        {
            // Only the arguments change between steps; every other StartInfo setting carries over
            // from the run before.
            Remove_Process.StartInfo.Arguments = arguments;
            Remove_Process.Start();
            Remove_Process.WaitForExit();
        }
    }
}
