using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		string WR8_Architecture;
		string WR8_MountFolder;
		int i;
		/// <summary>
		/// Reused for every command; only each group's last start is awaited.
		/// </summary>
		System.Diagnostics.Process Remove_Process;
		string component_Removed;
		string folder_Removed;
	}
}
