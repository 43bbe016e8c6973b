/*
 * Fills the facility state combo box from the "States" resource dictionary, sorted by key. Its
 * handlers keep edits moving to the bound source: the text, list and combo handlers each make
 * their binding update the source at once. Two handlers move keyboard focus back to
 * FacilityNameTB. The constructor must call InitializeComponent before it touches FacilityState.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using MileNo.Helpers;

#endregion

namespace MileNo.Views.Controls
{
    public partial class ManageFacilityControl : UserControl
    {
        #region Properties

        /// <summary>
        /// Raw dictionary loaded in the constructor; every key must be a string, or the Cast there
        /// throws.
        /// </summary>
        public ResourceDictionary StateList { get; set; }
        public Dictionary<string, string> SortedDictionary { get; set; }

        #endregion

        #region Constructors

        public ManageFacilityControl()
        {
            InitializeComponent();
            
            StateList = ViewModelExtensions.LoadResourceDictionary("States");
            List<string> sorted = StateList.Keys.Cast<string>().OrderBy(s => s).ToList();
            // Keys of one dictionary are unique, so ToDictionary meets no duplicates here.
            SortedDictionary = sorted.ToDictionary(stateKey => stateKey, stateKey => StateList[stateKey].ToString());
            FacilityState.ItemsSource = SortedDictionary;
            // Both paths use Key, so the resource values are never shown.
            FacilityState.DisplayMemberPath = "Key";
            FacilityState.SelectedValuePath = "Key";
        }
        
        #endregion

        private void NewButtone_OnClick(object sender, RoutedEventArgs e)
        {
            FacilityNameTB.Focus();
        }

        private void UIElement_OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every IsEnabled change, whether the control is being enabled or disabled.
            FacilityNameTB.Focus();
        }

        private void OnTextChanged(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox)sender;
            // Text must be bound, since GetBindingExpression returns null without a binding.
            textBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
        }

        private void ListBoxOnSelectionChanged(object sender, RoutedEventArgs e)
        {
            var textBox = (ListBox)sender;
            textBox.GetBindingExpression(ListBox.SelectedValueProperty).UpdateSource();
        }

        private void OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            var textBox = (ComboBox)sender;
            textBox.GetBindingExpression(Selector.SelectedValueProperty).UpdateSource();
        }
    }
}
