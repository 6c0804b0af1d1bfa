using System;
using Xamarin.Forms;

namespace WristBall
{
    public partial class MainPage : ContentPage, IDisposable
    {
    }
}
