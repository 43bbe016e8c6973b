// Stand-in for Xceed.Wpf.Toolkit.Primitives.InputBase (Extended WPF Toolkit), which is not served.
// Only what the program uses: the Text dependency property (inherited from TextBox).
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit.Primitives
{
    public class InputBase : TextBox
    {
    }
}
