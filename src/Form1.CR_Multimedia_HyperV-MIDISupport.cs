/*
 * Removes Hyper-V integration pieces and MIDI support from a Windows image mounted at
 * WR8_MountFolder. It builds "/C ..." command lines and runs each one through the shared
 * Remove_Process. Each step sets the shared fields component_Removed and folder_Removed, builds
 * Arguments from them, then calls Start and WaitForExit, so the steps run strictly one after
 * another. Every command first runs the SetACL tool from APPS\<WR8_Architecture> to set the owner
 * and grant full access, then deletes folders, files, registry keys or values. Registry steps
 * address keys under HKEY_LOCAL_MACHINE\WR8_Software and HKEY_LOCAL_MACHINE\WR8_System, so those
 * keys must be reachable when these methods run.
 */
using Microsoft.Win32;
using System.Windows.Forms;
namespace Win8Reducer {
	public partial class Form1 : Form {
			/// <summary>
			/// Deletes winsxs folders, manifests and SideBySide\Winners keys whose names contain
			/// component_Removed, then deletes six service keys outright. The command template is
			/// reused for each step with only folder_Removed changed, and Remove_Process is closed
			/// at the end.
			/// </summary>
			private void CR_Multimedia_HyperV() {
				// Set once here and read by the first three blocks; the service blocks further
				// down write their key paths out in full and never use it.
				this.component_Removed = "microsoft-hyper-v";
				//--- .Folders under \Windows\winsxs
					folder_Removed       = "Windows\\winsxs";
					// FOR /F with tokens=* and an empty delimiter passes each output line to %X
					// whole, so paths with spaces stay intact. DIR /A:D /B /S prints every folder
					// below winsxs as a full path, and findstr /C: keeps only the lines holding
					// the literal text; for example, a path ending in \x86_microsoft-hyper-v-abc
					// passes. For each match the owner is set before the access entry is added.
					// Commands joined by & run even when an earlier one fails.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					// WaitForExit follows, so the next block's StartInfo is filled in only after this
					// command has ended.
					Remove_Process.Start();
					Remove_Process.WaitForExit();

				//--- .Folders and .Manifests under \Windows\winsxs\Manifests
					folder_Removed       = "Windows\\winsxs\\Manifests";
					// WHERE /r matches "*name*" against file and folder names recursively. DEL
					// with /A picks the matched entries whatever their attributes.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

				//--- Win Components in [HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\SideBySide\Winners]
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					// REG QUERY with /S /K /F searches only key names, recursively, for the
					// wildcard pattern and prints the matching keys as full paths for FOR to pass
					// on. With -ot reg and -rec cont_obj, SetACL changes the owner and access of
					// the key and its subkeys before REG DELETE /F removes it without prompting.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- vmictimesync service 
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync";
					// From here on each service key is named directly, so no search runs: the key
					// is taken over, opened up and deleted along with its subkeys. Only
					// ControlSet001 is touched.
					Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- vmicheartbeat service 
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat";
					// Same three steps as the block above; only the service name at the end of the
					// key path differs.
					Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- vmickvpexchange service 
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange";
					Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- vmicrdv service 
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv";
					Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- vmicshutdown service 
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown";
					// Arguments is rebuilt from the new folder_Removed before Start, so assigning
					// the path first is required for each block.
					Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- vmicvss service 
					folder_Removed       = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss";
					Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
					Remove_Process.Start(); Remove_Process.WaitForExit();

				// Runs only after the ninth command has exited, so closing cannot cut any step
				// short.
				Remove_Process.Close();
			}

			/// <summary>
			/// Deletes the listed stand-alone files by searching System32, SysWOW64 and winsxs in
			/// turn for each name, then removes two values from the Drivers32 key. Unlike the
			/// Hyper-V method, component_Removed changes per file and folder_Removed changes per
			/// search root.
			/// </summary>
			private void CR_Multimedia_MIDISupport() {
				//--- Stand-alone Files
					//--- gm.dls, gmreadme.txt
						component_Removed = "gm.dls";
						// WHERE receives the name wrapped in asterisks, so "*gm.dls*" also matches
						// any longer file name that contains gm.dls. The DEL switches force the
						// deletion without prompting.
						folder_Removed    = "Windows\\System32"; 
						// The System32, SysWOW64 and winsxs searches for each file are
						// each awaited before the next one starts.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						// Second search root for the same name. folder_Removed is baked into
						// Arguments on the next line, so it has to be assigned before that line.
						folder_Removed    = "Windows\\SysWOW64";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						// This search is recursive as well, so a matching file in any subfolder of
						// winsxs is taken over and deleted.
						folder_Removed    = "Windows\\winsxs";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start(); Remove_Process.WaitForExit();

						// Second file name. Both component_Removed and folder_Removed are reset
						// here, because the next Arguments string reads both fields.
						component_Removed = "gmreadme.txt";
						folder_Removed    = "Windows\\System32"; 
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed    = "Windows\\SysWOW64";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed    = "Windows\\winsxs";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start(); Remove_Process.WaitForExit();

					//--- midimap.dll, midimapreadme.txt
						component_Removed = "midimap.dll";
						// The pattern "*midimap.dll*" also picks up longer names, for example
						// midimap.dll.mui, in each of the three roots.
						folder_Removed    = "Windows\\System32"; 
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed    = "Windows\\SysWOW64";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed    = "Windows\\winsxs";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+this.WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
						Remove_Process.Start(); Remove_Process.WaitForExit();

				//--- Win Multimedia Drivers [Midi]
					//--- Win Components in [HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Drivers32]
						component_Removed = "midi";
						// REG DELETE with /V removes only the value named by component_Removed,
						// here midi, and leaves the Drivers32 key and its other values in place.
						// SetACL is still applied to the whole key, recursively, before the value
						// is deleted.
						folder_Removed    = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
						Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F /V \""+component_Removed+"\"";
						Remove_Process.Start(); Remove_Process.WaitForExit();

						// Second value in the same key. folder_Removed is assigned again but keeps
						// the same path.
						component_Removed = "midimapper";
						folder_Removed    = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
						Remove_Process.StartInfo.Arguments = "/C APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & APPS\\"+WR8_Architecture+"\\SetACL_"+WR8_Architecture+".exe -on \""+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F /V \""+component_Removed+"\"";
						Remove_Process.Start(); Remove_Process.WaitForExit();

				// Closed after the last WaitForExit, so neither value deletion is cut short.
				Remove_Process.Close();
			}
	}
}
