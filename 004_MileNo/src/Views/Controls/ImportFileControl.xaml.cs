/*
 * An import panel that fills its FacilityState combo box from the States resource dictionary,
 * ordered by key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MileNo.Helpers;

namespace MileNo.Views.Controls
{
    public partial class ImportFileControl : UserControl
    {
        public ResourceDictionary StateList { get; set; }
        public Dictionary<string, string> SortedDictionary { get; set; }

        public ImportFileControl()
        {
            InitializeComponent();
            StateList = ViewModelExtensions.LoadResourceDictionary("States");
            // Cast<string> throws InvalidCastException if any key is not a string. OrderBy uses
            // the default string comparer, so the keys come out in alphabetical order.
            var keys = StateList.Keys.Cast<string>().OrderBy(s => s).ToList();
            SortedDictionary = keys.ToDictionary(
                stateKey => stateKey,
                stateKey => StateList[stateKey].ToString());
            FacilityState.ItemsSource = SortedDictionary;
            // Both the displayed text and the selected value use the key. The dictionary's value
            // strings are neither shown nor returned as SelectedValue.
            FacilityState.DisplayMemberPath = "Key";
            FacilityState.SelectedValuePath = "Key";
        }
    }
}
