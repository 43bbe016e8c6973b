/*
 * Describes one report column: the header text to show and the name of the member whose value
 * fills that column, both held as plain settable strings.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace MileNo.ViewModels.Reports
{
    public class ColumnDescriptor
    {
        private string _headerText;
        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; }
        }

        private string _displayMember;
        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; }
        }
    }
}
