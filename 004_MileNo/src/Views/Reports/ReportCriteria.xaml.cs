/*
 * Hosts report filter criteria: a ReportName dependency property, upper-cased when read through
 * its CLR wrapper, and four selection handlers, one per filter field. Each handler reads a
 * BaseReportInstructionsViewModel from DataContext and finds the sender's cell in the layout grid.
 * For each condition the matching SelectedFilterFieldN enables, it passes OptionsGrid, a cell two
 * or four columns to the sender's right and a binding path to ReportFilterHelper.GetValueControl.
 * The handlers do nothing until DataContext holds that view model type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.ViewModels.Reports;

namespace MileNo.Views.Reports
{
    public partial class ReportCriteria : UserControl
    {
        public static readonly DependencyProperty ReportNameProperty =
            DependencyProperty.Register("ReportName", typeof(string),
            typeof(ReportCriteria), new PropertyMetadata(null));

        public string ReportName
        {
            get
            {
                // A null value becomes an empty string before upper-casing, so the getter returns
                // "" rather than null; XAML bindings read the stored value through GetValue and do
                // not see this upper-casing.
                var reportName = (string)GetValue(ReportNameProperty) ?? "";
                return reportName.ToUpper();
            }
            set
            {
                SetValue(ReportNameProperty, value);
            }
        }

        public ReportCriteria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the selector for filter field 1: the value cells sit on the sender's row,
        /// starting two columns to its right, so with the sender in column 1 the first value goes
        /// in column 3 and the second in column 5.
        /// </summary>
        private void Selector_OnSelectionChanged1(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as BaseReportInstructionsViewModel;
            var row = Grid.GetRow((UIElement) sender);
            var column = (Grid.GetColumn((UIElement) sender) + 2);
            if (viewModel == null)
                return;
            var controlType = viewModel.SelectedFilterField1.ControlType;
            // A sender that is not a ComboBox falls back to a new ComboBox, whose SelectedIndex is
            // -1, so the selection flag passed on is false.
            var comboBox = sender as ComboBox ?? new ComboBox();
            // Each condition is checked separately, so zero, one or both value controls are
            // requested; the path string names the view model property for that condition's value.
            if (viewModel.SelectedFilterField1.ShowCondition1)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, column,
                    (comboBox.SelectedIndex != -1), "SelectedFilterField1.ConditionValue1", viewModel);
            }
            if (viewModel.SelectedFilterField1.ShowCondition2)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, (column + 2),
                    ((ComboBox) sender).SelectedIndex != -1, "SelectedFilterField1.ConditionValue2", viewModel);
            }
        }

        /// <summary>
        /// Same layout rule as the field 1 handler, driven by SelectedFilterField2 and its
        /// ConditionValue paths.
        /// </summary>
        private void Selector_OnSelectionChanged2(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as BaseReportInstructionsViewModel;
            var row = Grid.GetRow((UIElement) sender);
            var column = (Grid.GetColumn((UIElement) sender) + 2);
            if (viewModel == null)
                return;
            var controlType = viewModel.SelectedFilterField2.ControlType;
            var comboBox = sender as ComboBox ?? new ComboBox();
            if (viewModel.SelectedFilterField2.ShowCondition1)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, column,
                    (comboBox.SelectedIndex != -1), "SelectedFilterField2.ConditionValue1", viewModel);
            }
            if (viewModel.SelectedFilterField2.ShowCondition2)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, (column + 2),
                    (comboBox.SelectedIndex != -1), "SelectedFilterField2.ConditionValue2", viewModel);
            }
        }

        /// <summary>
        /// Same layout rule again, driven by SelectedFilterField3.
        /// </summary>
        private void Selector_OnSelectionChanged3(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as BaseReportInstructionsViewModel;
            var row = Grid.GetRow((UIElement) sender);
            var column = (Grid.GetColumn((UIElement) sender) + 2);
            if (viewModel == null)
                return;
            var controlType = viewModel.SelectedFilterField3.ControlType;
            var comboBox = sender as ComboBox ?? new ComboBox();
            if (viewModel.SelectedFilterField3.ShowCondition1)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, column,
                    (comboBox.SelectedIndex != -1), "SelectedFilterField3.ConditionValue1", viewModel);
            }
            if (viewModel.SelectedFilterField3.ShowCondition2)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, (column + 2),
                    (comboBox.SelectedIndex != -1), "SelectedFilterField3.ConditionValue2", viewModel);
            }
        }

        /// <summary>
        /// Field 4 variant; it checks the view model before reading the sender's grid position,
        /// with the same column offsets.
        /// </summary>
        private void Selector_OnSelectionChanged4(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as BaseReportInstructionsViewModel;
            if (viewModel == null)
                return;

            var comboBox = sender as ComboBox ?? new ComboBox();
            var row = Grid.GetRow((UIElement) sender);
            var column = (Grid.GetColumn((UIElement) sender) + 2);
            var controlType = viewModel.SelectedFilterField4.ControlType;
            if (viewModel.SelectedFilterField4.ShowCondition1)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, column,
                    (comboBox.SelectedIndex != -1), "SelectedFilterField4.ConditionValue1", viewModel);
            }
            if (viewModel.SelectedFilterField4.ShowCondition2)
            {
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, (column + 2),
                    (comboBox.SelectedIndex != -1), "SelectedFilterField4.ConditionValue2", viewModel);
            }
        }
    }
}
