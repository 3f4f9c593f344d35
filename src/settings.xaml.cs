/*
 * Shows and stores the "ZipCodeLocationEnabled" flag that the main page reads to decide whether to
 * use location. The checkbox is loaded from isolated storage on construction and written back when
 * checked and when the page unloads.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace PhoneApp2
{
    public partial class settings : PhoneApplicationPage
    {
        private IsolatedStorageSettings settingsHelper = IsolatedStorageSettings.ApplicationSettings;

        public settings()
        {
            InitializeComponent();
            checkSettings();
        }

        /// <summary>
        /// Sets the checkbox from the stored value, or seeds the string "false" and leaves the
        /// checkbox unchanged.
        /// </summary>
        private void checkSettings()
        {

            if (settingsHelper.Contains("ZipCodeLocationEnabled"))
            {
                checkBox1.IsChecked = bool.Parse(settingsHelper["ZipCodeLocationEnabled"].ToString());

            }
            else
            {
                settingsHelper.Add("ZipCodeLocationEnabled", "false");
            }
        }

        /// <summary>
        /// Runs only when the box becomes checked, so unchecking is saved by the unload handler
        /// instead.
        /// </summary>
        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {

            settingsHelper["ZipCodeLocationEnabled"] = checkBox1.IsChecked;

        }

        private void hyperlinkButton1_Click(object sender, RoutedEventArgs e)
        {

            MessageBox.Show("Each time Zip Code Locator requests your location, Microsoft will collect information about your location to provide and improve the location services. This information is not used to identify or contact you. You can disable the use of location services on this page", "Privacy Policy", MessageBoxButton.OK);

        }

        /// <summary>
        /// Writes the final checkbox state, the only place an uncheck is stored.
        /// </summary>
        private void unloaded(object sender, RoutedEventArgs e)
        {

            // A bool stored here still parses through ToString elsewhere.
            settingsHelper["ZipCodeLocationEnabled"] = checkBox1.IsChecked;
        }
    }
}
