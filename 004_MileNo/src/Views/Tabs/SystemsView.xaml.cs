/*
 * Code-behind for the systems tab that loads its XAML layout and keeps its view model once
 * initialization ends.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using GarveVik.Helpers;
using MileNo.ViewModels.Tabs;
using MileNo.Views.Controls;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for SystemsView.xaml
    /// </summary>
    public partial class SystemsView
    {
        private SystemsViewModel _model;

        public SystemsView()
        {
            InitializeComponent();
        }

        public override void EndInit()
        {
            base.EndInit();
            // Read once here, after XAML initialization. _model is null if DataContext isn't a
            // SystemsViewModel at that point, and later DataContext changes aren't picked up.
            _model = DataContext as SystemsViewModel;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RelaysControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
