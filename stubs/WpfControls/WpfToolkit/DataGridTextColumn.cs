// Stand-in for Microsoft.Windows.Controls.DataGridTextColumn (the old WPF Toolkit), which is not
// served. The WPF DataGridTextColumn gives every member the program uses (Header, Binding).
namespace Microsoft.Windows.Controls
{
    public class DataGridTextColumn : System.Windows.Controls.DataGridTextColumn
    {
    }
}
