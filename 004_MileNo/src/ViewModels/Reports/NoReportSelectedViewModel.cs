
/*
 * Report view model that adds nothing beyond BaseReportViewModel.
 */
namespace MileNo.ViewModels.Reports
{
    public class NoReportSelectedViewModel : BaseReportViewModel
    {
        #region Constructor
        /// <summary>
        /// Empty body, so only the base parameterless constructor runs.
        /// </summary>
        public NoReportSelectedViewModel()
        {
        } 
        #endregion
    }
}
