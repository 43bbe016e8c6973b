using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using MileNo.Enums;

namespace MileNo.Messages
{
    #region ToggleLoadingOverlay
    /// <summary>
    /// Shows or hides the main window's loading overlay, with or without its Cancel button.
    /// </summary>
    public class ToggleLoadingOverlay : NotificationMessage
    {
        /// <summary>
        /// Gets or sets whether the overlay is shown or hidden.
        /// </summary>
        public ToggleOverlay ShowHide { get; set; }

        /// <summary>
        /// Gets or sets whether the overlay shows its Cancel button.
        /// </summary>
        public bool ShowCancelBttn { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToggleLoadingOverlay"/> class.
        /// </summary>
        /// <param name="showHide">Show or hide the overlay.</param>
        /// <param name="showCancelBttn">Show the Cancel button on the overlay.</param>
        public ToggleLoadingOverlay(ToggleOverlay showHide, bool showCancelBttn = false)
            : base("ToggleLoadingOverlay")
        {
            ShowHide = showHide;
            ShowCancelBttn = showCancelBttn;
        }
    }
    #endregion

    #region ShowDialogWindowOnMainWindowMessage
    /// <summary>
    /// Asks the main window to show a dialog modally over itself; the dialog has closed when Send
    /// returns.
    /// </summary>
    public class ShowDialogWindowOnMainWindowMessage : NotificationMessage
    {
        /// <summary>
        /// Gets or sets the dialog to show.
        /// </summary>
        public Window Dialog { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowDialogWindowOnMainWindowMessage"/> class.
        /// </summary>
        /// <param name="dialog">The dialog to show.</param>
        public ShowDialogWindowOnMainWindowMessage(Window dialog)
            : base("ShowDialogWindowOnMainWindowMessage")
        {
            Dialog = dialog;
        }
    }
    #endregion
}
