/*
 * Builds a state picker. The combo box gets a "Select State" placeholder keyed "st", followed by
 * each state from the "States" resource dictionary in sorted key order. DisplayFullName switches
 * the shown text between each key and its resource value.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using MileNo.Helpers;

#endregion

namespace MileNo.Views.Controls
{
    public partial class StateDropDown : UserControl
    {
        /// <summary>
        /// A string dependency property that starts as an empty string, so it can be bound.
        /// </summary>
        public static readonly DependencyProperty SelectedStateProperty =
            DependencyProperty.Register("SelectedState", typeof(string), typeof(StateDropDown), new UIPropertyMetadata(""));

        public string SelectedState
        {
            get { return (string)GetValue(SelectedStateProperty); }
            set { SetValue(SelectedStateProperty, value); }
        }
        public ResourceDictionary StateList { get; set; }
        private bool _displayFullName;
        public bool DisplayFullName
        {
            get { return _displayFullName; }
            set
            {
                _displayFullName = value;
                // Changes the combo box at once, so setting this after construction still switches
                // the shown text.
                StateComboBox.DisplayMemberPath = value ? "Value" : "Key";
            }
        }

        #region Constructors

        public StateDropDown()
        {
            InitializeComponent();
            
            StateList = ViewModelExtensions.LoadResourceDictionary("States");
            List<string> sorted = StateList.Keys.Cast<string>().OrderBy(s => s).ToList();

            var dictionary = new Dictionary<string, string>();
            // The placeholder goes in first. A "st" key in the resource dictionary would make the
            // later Add throw as a duplicate.
            dictionary.Add("st", "Select State");
            foreach (var stateKey in sorted)
            {
                dictionary.Add(stateKey, StateList[stateKey].ToString());
            }

            StateComboBox.ItemsSource = dictionary;
            // DisplayFullName is still false here, so keys show until the property is set.
            StateComboBox.DisplayMemberPath = DisplayFullName ? "Value" : "Key";
            StateComboBox.SelectedValuePath = "Key";
        }

        #endregion
    }
}
