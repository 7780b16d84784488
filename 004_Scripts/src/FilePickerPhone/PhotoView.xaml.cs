/*
 * A Windows Phone page that calls ImagePlugin.ImagePlugin.HandleMinimise whenever the user leaves
 * it, either by navigating forward or by pressing the back key.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.ComponentModel;

using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;


using Microsoft.Phone.Tasks;
using Windows.Storage.Streams;
using Windows.Storage;

namespace FilePickerPhone
{
    public partial class PhotoView : PhoneApplicationPage
    {
        public PhotoView()
        {
            InitializeComponent();
        }

        public void viewfinder_Tapped(object sender, EventArgs e)
        {

		}

		protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);
		}

		protected override void OnNavigatingFrom(System.Windows.Navigation.NavigatingCancelEventArgs e)
		{
			// Only New-mode departures count here; leaving by the back key is handled in
			// OnBackKeyPress, so this check avoids repeating that call.
			if (e.NavigationMode == System.Windows.Navigation.NavigationMode.New)
			{
				ImagePlugin.ImagePlugin.HandleMinimise();
			}

			base.OnNavigatingFrom(e);
		}

		protected override void OnBackKeyPress(CancelEventArgs e)
		{
			// Runs before the base handler and without checking e.Cancel.
			ImagePlugin.ImagePlugin.HandleMinimise();

			base.OnBackKeyPress(e);
		}
    }
}
