using System.Drawing.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using ZoomButtons;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		#region Globalization

		/// <summary>
		/// Picks the APPS subfolder and the SetACL executable suffix.
		/// </summary>
		string WR8_Architecture;
		string WR8_MountFolder;


		#endregion





		/// <summary>
		/// Shared by every removal step; Arguments are overwritten before each Start.
		/// </summary>
		private System.Diagnostics.Process Remove_Process;
		private string component_Removed;
		private string folder_Removed;
	}
}
