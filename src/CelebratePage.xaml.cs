namespace WristBall
{
    using System;
    using Rg.Plugins.Popup.Pages;
    using Rg.Plugins.Popup.Services;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using WristBall.Resx;

    /// <summary>
    /// 축하팝업 페이지입니다.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CelebratePage : PopupPage
    {
        /// <summary>
        /// 초기화합니다.
        /// </summary>
        /// <param name="rank"></param>
        public CelebratePage(int rank)
        {
            // InitializeComponent must run before BindingContext is set, so the XAML label bound
            // to Rank exists when the context arrives.
            InitializeComponent();
            // Rank holds the already formatted text, so the label shows it as is; the number fills
            // the RankResult resource's first placeholder.
            var info = new Info()
            {
                Rank = string.Format(AppResource.RankResult, rank)
            };
            this.BindingContext = info;
        }

        /// <summary>
        /// 체크버튼 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTapped(object sender, EventArgs e)
        {
            // Closes the top page on the popup stack, which is this page while it is shown; the
            // returned task is not awaited.
            PopupNavigation.Instance.PopAsync();
        }
    }

    /// <summary>
    /// UI 표시에 필요한, 정보 저장용 클래스.
    /// </summary>
    class Info
    {
        public string Rank { get; internal set; }
    }
}
