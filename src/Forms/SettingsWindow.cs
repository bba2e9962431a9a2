/*
 * Shows an AppSettings instance in a categorized property grid, and the Save button returns OK.
 * The grid edits the AppSettings property in place, so the caller reads it after the dialog
 * closes.
 */
using CardPaymentServiceApp.Settings;

namespace CardPaymentServiceApp.Forms
{
    public partial class SettingsWindow : Form
    {
        public AppSettings AppSettings { get; private set; } = new AppSettings();

        public SettingsWindow()
        {
            InitializeComponent();
            Icon = Properties.Resources.velvibex_app;
            ConfigGrid.SelectedObject = AppSettings;
            ConfigGrid.PropertySort = PropertySort.Categorized;

            SelectFirstItem();
        }


        private void BtnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Climbs from the current grid item to the root and selects the root's first child, if it
        /// has one.
        /// </summary>
        private void SelectFirstItem()
        {
            var item = ConfigGrid.SelectedGridItem;
            while (item.Parent != null)
            {
                item = item.Parent;
            }
            if (item.GridItems.Count > 0)
                ConfigGrid.SelectedGridItem = item.GridItems[0];
        }

    }
}
