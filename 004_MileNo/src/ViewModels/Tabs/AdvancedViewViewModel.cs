namespace MileNo.ViewModels.Tabs
{
    public class AdvancedViewViewModel : BaseTabViewModel
    {
        public AdvancedViewViewModel CurrentTabViewModel
        {
            get { return this; }
        }

        protected override void Deactivate()
        {

        }

        /// <summary>
        /// This method is called when this tab should refresh its values.  The IsActivated boolean will
        /// be set to true while in this method, will be set to false when it is complete.
        /// </summary>
        protected override void Activate()
        {
        }

        /// <summary>
        /// Always reports success, since this tab holds no editable values to save.
        /// </summary>
        public override bool Save()
        {
            return true;
        }

        public override void CancelSave()
        {
        }

        public AdvancedViewViewModel() : base("Advanced View", false, true)
        {
            // This tab starts hidden.
            ShowTab = false;
        }
    }
}
