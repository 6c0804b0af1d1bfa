/*
 * Builds in code the cells of the rank list: each cell is a five-column grid whose labels, speed
 * bar and image bind to properties of the row item, such as Num, Name, TextColor, SpeedRateLength
 * and RankImage. The labels share one style found by key in the page's resources, or else in the
 * application's. Tapping a name hands the bound row item to OnNameTapped.
 */
using System;
using NLog;
using WristBall.Resx;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace WristBall
{
	public partial class MainPage: ContentPage, IDisposable {
        /// <summary>
        /// One shared instance is built when the type is first used and is reached through this
        /// field.
        /// </summary>
        public static MainPage Current = new MainPage();

        private void __InitComponentRuntime()
        {
            // The names only resolve after the XAML has loaded, so both lookups must come after
            // this call.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::WristBall.MainPage));
            Gauge = this.FindByName<SpeedGauge>("Gauge");
            RankListView = this.FindByName<global::Xamarin.Forms.ListView>("RankListView");
        }

        private Cell CreateRankRowCell()
        {
            var cell = new ViewCell();
            // The iOS default cell background is made transparent so that the grid's bound
            // RowColor shows through.
            cell.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Cell.DefaultBackgroundColorProperty, Color.Transparent);

            var row = new Grid { ColumnSpacing = 0 };
            row.SetBinding(VisualElement.BackgroundColorProperty, "RowColor");
            // The star widths 2:3:5:2:2 add up to 14, so on a 280-unit row the bar column gets
            // 5/14, or 100 units.
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            var numLabel = new Label { VerticalOptions = LayoutOptions.Center };
            Grid.SetColumn(numLabel, 0);
            numLabel.SetBinding(Label.TextProperty, "Num");
            numLabel.SetBinding(Label.TextColorProperty, "TextColor");
            numLabel.Style = GetRankRowLabelStyle();
            row.Children.Add(numLabel);

            var nameLabel = new Label();
            Grid.SetColumn(nameLabel, 1);
            nameLabel.SetBinding(Label.TextProperty, "Name");
            nameLabel.SetBinding(Label.TextColorProperty, "TextColor");
            nameLabel.Style = GetRankRowLabelStyle();
            var nameTap = new TapGestureRecognizer();
            nameTap.Tapped += OnNameTapped;
            // Binding "." passes the cell's whole row item as the tap parameter, so OnNameTapped
            // can read it from the event arguments.
            nameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            nameLabel.GestureRecognizers.Add(nameTap);
            row.Children.Add(nameLabel);

            var barGrid = new Grid { VerticalOptions = LayoutOptions.Fill };
            Grid.SetColumn(barGrid, 2);
            var speedColumn = new ColumnDefinition();
            // The bar's fill comes from the ratio of the two bound widths: for example, 3* and 7*
            // give the speed bar 30 percent of its column.
            speedColumn.SetBinding(ColumnDefinition.WidthProperty, "SpeedRateLength");
            barGrid.ColumnDefinitions.Add(speedColumn);
            var restColumn = new ColumnDefinition();
            restColumn.SetBinding(ColumnDefinition.WidthProperty, "RestRateLength");
            barGrid.ColumnDefinitions.Add(restColumn);

            var speedBar = new BoxView
            {
                HeightRequest = 20d,
                CornerRadius = new CornerRadius(8),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(speedBar, 0);
            speedBar.SetBinding(VisualElement.BackgroundColorProperty, "TextColor");
            barGrid.Children.Add(speedBar);

            // This empty box only takes up the remaining column, and its colour is not bound.
            var restBar = new BoxView();
            Grid.SetColumn(restBar, 1);
            barGrid.Children.Add(restBar);
            row.Children.Add(barGrid);

            var speedLabel = new Label();
            Grid.SetColumn(speedLabel, 3);
            speedLabel.SetBinding(Label.TextProperty, "Speed");
            speedLabel.SetBinding(Label.TextColorProperty, "TextColor");
            speedLabel.Style = GetRankRowLabelStyle();
            row.Children.Add(speedLabel);

            var rankImage = new Image();
            Grid.SetColumn(rankImage, 4);
            rankImage.SetBinding(Image.SourceProperty, "RankImage");
            row.Children.Add(rankImage);

            cell.View = row;
            return cell;
        }

        private Style GetRankRowLabelStyle()
        {
            object style;
            // Page resources take precedence over application resources. If the resource is found
            // but is not a Style, the "as" cast returns null, and the labels keep their default
            // look.
            if (Resources != null && Resources.TryGetValue("RankRowLabel", out style))
                return style as Style;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue("RankRowLabel", out style))
                return style as Style;
            return null;
        }
    }
}
