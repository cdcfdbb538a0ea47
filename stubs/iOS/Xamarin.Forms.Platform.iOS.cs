// Stands in for Xamarin.Forms.Platform.iOS (Forms.Init, FormsApplicationDelegate with LoadApplication) and the iOS
// part of Xamarin.Forms.Maps (FormsMaps.Init). There are no renderers: the application handed to LoadApplication
// is started on the headless platform of stubs/Forms, which shows its pages on the screen stand-in.
using System;
using Foundation;
using Stubs.Forms;
using UIKit;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init() => HeadlessForms.Init(Device.iOS);
    }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        /// <summary>Maps are plain views here: there is no map renderer to register.</summary>
        public static void Init()
        {
        }
    }
}

namespace Xamarin.Forms.Platform.iOS
{
    public class FormsApplicationDelegate : UIApplicationDelegate
    {
        Application _application;
        bool _isSuspended;

        protected void LoadApplication(Application application)
        {
            Application.SetCurrentApplication(application ?? throw new ArgumentNullException(nameof(application)));
            _application = application;
        }

        public override bool FinishedLaunching(UIApplication uiApplication, NSDictionary launchOptions)
        {
            if (_application == null)
                throw new InvalidOperationException("You MUST invoke LoadApplication () before calling base.FinishedLaunching ()");
            HeadlessForms.Start(_application);
            return true;
        }

        public override void OnActivated(UIApplication uiApplication)
        {
            if (_application != null && _isSuspended)
            {
                _isSuspended = false;
                _application.SendResume();
            }
        }

        public override void OnResignActivation(UIApplication uiApplication)
        {
            _isSuspended = true;
            _application?.SendSleep();
        }

        public override void DidEnterBackground(UIApplication uiApplication)
        {
        }
    }
}
