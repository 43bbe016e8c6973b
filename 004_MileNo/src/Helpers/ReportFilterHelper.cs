/*
 * Keeps one value-input control in a report filter grid cell in step with the chosen operator
 * type. Each cell's control is found by the name "value_" followed by column and row. When addnew
 * is set, an input of the requested type that is already there is left untouched. Any other
 * existing control is replaced by a new DatePicker, TextBox or TimePicker bound two-way to the
 * named view-model property. When addnew is false, the existing control is removed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using AC.AvalonControlsLibrary.Controls;
using Microsoft.Windows.Controls;
using MileNo.Enums;
using MileNo.ViewModels.Reports;
using DatePicker = Microsoft.Windows.Controls.DatePicker;

namespace MileNo.Helpers
{
    class ReportFilterHelper
    {
        public static void GetValueControl(Grid parent, OperatorControlType type, int row, int column, bool addnew, string binding, BaseReportInstructionsViewModel vm)
        {
            // For example, column 2 and row 0 give "value_20".
            var name = "value_" + column.ToString() + row.ToString();

            var child = parent.Children.OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);

            if (addnew)
            {
                Control control = null;

                switch (type)
                {
                    case OperatorControlType.DatePicker:
                        {
                            // If the cell already holds a DatePicker, control stays null and the
                            // method returns, keeping the old control and its binding.
                            if (child is DatePicker == false)
                            {
                                parent.Children.Remove(child);

                                control = new DatePicker();

                                // PropertyChanged pushes each edit to the view model immediately
                                // instead of waiting for focus loss.
                                var binder = new Binding
                                                 {
                                                     Source = vm,
                                                     Path = new PropertyPath(binding),
                                                     Mode = BindingMode.TwoWay,
                                                     UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                                                 };
                                System.Windows.Data.BindingOperations.SetBinding(control, DatePicker.SelectedDateProperty, binder);
                            }
                            break;
                        }
                    case OperatorControlType.TextBox:
                        {
                            if (child is TextBox == false)
                            {
                                parent.Children.Remove(child);

                                control = new TextBox();

                                var binder = new Binding
                                                 {
                                                     Source = vm,
                                                     Path = new PropertyPath(binding),
                                                     Mode = BindingMode.TwoWay,
                                                     UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                                                 };
                                System.Windows.Data.BindingOperations.SetBinding(control, TextBox.TextProperty, binder);
                            }
                            break;
                        }
                    case OperatorControlType.TimePicker:
                        {
                            if (child is TimePicker == false)
                            {
                                parent.Children.Remove(child);

                                control = new TimePicker();

                                var binder = new Binding
                                                 {
                                                     Source = vm,
                                                     Path = new PropertyPath(binding),
                                                     Mode = BindingMode.TwoWay,
                                                     UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                                                 };
                                System.Windows.Data.BindingOperations.SetBinding(control, TimePicker.SelectedTimeProperty, binder);
                            }
                            break;
                        }
                    // Unhandled operator types leave control null, so the method returns without
                    // touching the cell.
                    default:
                        break;
                }
                
                // The cell already holds an input of the requested type.
                if (control == null)
                    return;

                // The control is added before its grid position is set; attached properties still
                // take effect once set.
                parent.Children.Add(control);

                control.SetValue(Grid.RowProperty, row);
                control.SetValue(Grid.ColumnProperty, column);
                control.Background = Brushes.White;
                control.MaxHeight = 30;
                // Naming the control lets later calls find and replace it.
                control.Name = name;
            }
            else
                parent.Children.Remove(child);
        }
    }
}
