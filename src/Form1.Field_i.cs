/*
 * Adds a private integer field, i, to the partial Form1 class.
 */
using System.Windows.Forms;

namespace Win8Reducer
{
	public partial class Form1 : Form
	{
		int i;
	}
}
