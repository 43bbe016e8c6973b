/*
 * Code-behind for the facilities tab that only loads its XAML-defined layout.
 */
using System.Diagnostics.CodeAnalysis;
using GarveVik.Helpers;
using MileNo.ViewModels.Tabs;
using Xceed.Wpf.Toolkit;

namespace MileNo.Views.Tabs
{
    /// <summary>
    /// Interaction logic for FacilitiesView.xaml
    /// </summary>
    public partial class FacilitiesView
    {
        public FacilitiesView()
        {
            InitializeComponent();
        }
    }
}
