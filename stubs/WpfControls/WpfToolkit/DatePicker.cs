// Stand-in for Microsoft.Windows.Controls.DatePicker (the old WPF Toolkit), which is not served.
// The WPF DatePicker gives every member the program uses (SelectedDateProperty).
namespace Microsoft.Windows.Controls
{
    public class DatePicker : System.Windows.Controls.DatePicker
    {
    }
}
