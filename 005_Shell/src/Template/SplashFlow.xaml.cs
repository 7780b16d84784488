using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using Microsoft.Phone.Controls;

namespace Template
{
    public partial class SplashFlow : PhoneApplicationPage
    {
        // Event that signals when user-interface is ready
        public event Action OnFirstRender;

		int renderCount;

        const int TICKS_PER_SECOND = 10000000;

        public bool completed = false;

        public SplashFlow()
        {
            InitializeComponent();

            Loaded += OnSplashFlowLoaded;

			System.Windows.Media.CompositionTarget.Rendering += CompositionTarget_Rendering;
        }

        bool firstRender = true;
        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
			if (firstRender)
			{
				renderCount++;
				// wait X render loops before making it live, this allows the rendering
				// and JIT to do their work without affecting the start time (loading is hidden behind splash)
				if (renderCount >= 5)
				{
					firstRender = false;

					// Notify that the UI is rendered
					if (OnFirstRender != null)
					{
						OnFirstRender();
						OnFirstRender = null;
					}
					System.Windows.Media.CompositionTarget.Rendering -= CompositionTarget_Rendering;
				}
			}
		}

        async private void OnSplashFlowLoaded(object sender, RoutedEventArgs e)
        {
			FrameworkElement[] imagesSpins = new FrameworkElement[]
			{
				// use top layer when making splashes so you can switch layers easily
                splash1,
                splash0               
            };

            DateTime loadedAt = DateTime.Now;
            TimeSpan loadingTimePassed = TimeSpan.FromSeconds(0);

			TimeSpan showTime = TimeSpan.FromSeconds(3.5);
			TimeSpan spinStart = TimeSpan.FromSeconds(2.5);
			TimeSpan forceShutdown = TimeSpan.FromSeconds(6.0);
			
			// wait until the ui renders first frame or X seconds have passed
			while (firstRender  && (loadingTimePassed < TimeSpan.FromSeconds(2.5)))
			{
				// yield back to dispatcher to allow more rendering / ui updating
				await System.Threading.Tasks.Task.Yield();
				// determine how long the main thread is blocking
				loadingTimePassed = (DateTime.Now - loadedAt);
				// if the default timeout occurs, it's a problem with the framework render event never firing
				if (loadingTimePassed > forceShutdown)
					break;
			}


			for (int i = 0; i < imagesSpins.Length; i++)
            {

                DateTime start = imagesSpins[i].getStartTime();
                TimeSpan timePassed;
                if (i == 0)
                {
                    timePassed = (start - loadedAt);
                    timePassed += loadingTimePassed;

                }
                else if (i < (imagesSpins.Length-1))
                {
                    timePassed = (start - imagesSpins[i - 1].getStartTime());
                }
				else
				{
					timePassed = showTime;
				}
				// break out once too long has occured
                if (timePassed > forceShutdown)
                    break;

                // wait until it's time to stop
                while (timePassed < showTime)
                {
					// allow dispatcher to happen
					await System.Threading.Tasks.Task.Yield();
					timePassed = (DateTime.Now - loadedAt);

                    {
                        if (timePassed >= spinStart)
                        {
                            if (!loadingSpin.GetCurrentState().Equals(ClockState.Active))
                            {
                                loadingSpin.Begin();
                            }
                        }
                    }

                }
				// stop if too long
                if (timePassed > forceShutdown)
                    break;

                if (i < (imagesSpins.Length-1)){
                    fadeInSplash.BeginTime = TimeSpan.FromSeconds(0);
                    fadeInSplashBoard.Begin();

                    // serial call's for fade to occur
                    fadeOutSplash.BeginTime = TimeSpan.FromSeconds(0);
                    fadeOutSplashBoard.Begin();
                }
            } // end splash loop

            completed = true;
        }
    }
}
