namespace Win8Reducer
{
    public partial class Form1 : System.Windows.Forms.Form
    {
    }
}
