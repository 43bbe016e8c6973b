// Stand-in for Microsoft.Windows.Controls.DataGrid (the old WPF Toolkit), which is not served.
// The WPF DataGrid gives every member the program uses (Columns, ItemsSource).
namespace Microsoft.Windows.Controls
{
    public class DataGrid : System.Windows.Controls.DataGrid
    {
    }
}
