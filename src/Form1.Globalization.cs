using System.Drawing.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		#region Globalization



		#endregion





	}
}
