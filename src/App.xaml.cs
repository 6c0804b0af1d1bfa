/*
 * Builds the app shell: it turns on the experimental MediaElement flag, initializes the data
 * manager, logs unhandled exceptions and shows a navigation stack rooted at the scan page.
 */
using System;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using WristBall.Model;
using Xamarin.Forms.Xaml.Internals;


[assembly: XmlnsPrefix("http://xamarin.com/schemas/2014/forms/design", "d")]
[assembly: XmlnsPrefix("http://schemas.microsoft.com/winfx/2006/xaml", "mc")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml", "WristBall")]
namespace WristBall
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            Device.SetFlags(new string[]{
                "MediaElement_Experimental"
            });


            DataManager.Current.Initialize();

            // The handler only logs the terminating flag and the message; nothing here recovers
            // from the exception.
            AppDomain.CurrentDomain.UnhandledException += (s, e) => {
                DLog.D("app error: "+e.IsTerminating+", "+ (e.ExceptionObject as Exception).Message);

            };
            NavigationPage nav;
            // The page is assigned to both MainPage and nav so that the Popped handler is attached
            // to the same instance.
            MainPage = nav = new NavigationPage(new ScanPage());
            nav.Popped += (s, e) => {
                DLog.D("model popped : " + e.Page);
            };
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }



}
