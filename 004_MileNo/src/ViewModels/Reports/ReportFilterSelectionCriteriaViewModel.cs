using RalviTo.Utilities;
using MileNoCom.Models;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using MileNo.ViewModels;

namespace MileNo.ViewModels.Reports
{
    /// <summary>
    /// One option for a report filter. The text in the drop-down is kept separate from the value
    /// used as the filter criterion.
    /// </summary>
    public class ReportFilterSelectionCriteriaViewModel
    {
        /// <summary>
        /// Value that appears in a drop down
        /// </summary>
        public string FieldValue { get; set; }

        /// <summary>
        /// Value that appears as the criteria for the filter
        /// </summary>
        public string DisplayValue { get; set; }
    }
}
