/*
 * Provides four selection handlers for the filter fields, mirroring ReportCriteria but requiring a
 * TransactionReportInstructionsViewModel as DataContext; any other DataContext makes each handler
 * return without work. A handler finds the sender's row and column in the layout grid. Then, for
 * each condition its SelectedFilterFieldN enables, it passes OptionsGrid, the field's control
 * type, a target cell, whether an item is selected, and the condition's binding path to
 * ReportFilterHelper.GetValueControl. The first condition uses the cell two columns right of the
 * sender, the second the cell four columns right.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MileNo.Enums;
using MileNo.Helpers;
using MileNo.ViewModels.Reports;

namespace MileNo.Views.Reports
{
    public partial class TransactionReportInstructions : UserControl
    {
        private List<Control> controls;

        public TransactionReportInstructions()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the list exists, empty, from construction on.
            controls = new List<Control>();
        }

        /// <summary>
        /// Field 1 handler: a selector at row 2, column 0 leads to value cells at row 2, columns 2
        /// and 4.
        /// </summary>
        private void Selector_OnSelectionChanged1(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as TransactionReportInstructionsViewModel;
            var row = Grid.GetRow((UIElement) sender);
            var column = (Grid.GetColumn((UIElement) sender) + 2);
            if (viewModel == null)
                return;
            var controlType = viewModel.SelectedFilterField1.ControlType;
            // Falling back to a new ComboBox leaves SelectedIndex at -1, so a sender that is not a
            // ComboBox reports no selection.
            var comboBox = sender as ComboBox ?? new ComboBox();
            // ShowCondition1 and ShowCondition2 are independent checks, so both value controls can
            // be requested in one change.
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
        /// Field 2 handler, identical apart from reading SelectedFilterField2 and its condition
        /// paths.
        /// </summary>
        private void Selector_OnSelectionChanged2(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as TransactionReportInstructionsViewModel;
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
        /// Field 3 handler with the same offsets, tied to SelectedFilterField3.
        /// </summary>
        private void Selector_OnSelectionChanged3(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as TransactionReportInstructionsViewModel;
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
        /// Field 4 handler; it checks the view model first, so a wrong DataContext returns before
        /// the sender's grid position is read.
        /// </summary>
        private void Selector_OnSelectionChanged4(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as TransactionReportInstructionsViewModel;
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
                ReportFilterHelper.GetValueControl(OptionsGrid, controlType, row, column + 2,
                    (comboBox.SelectedIndex != -1), "SelectedFilterField4.ConditionValue2", viewModel);
            }
        }
    }
}
