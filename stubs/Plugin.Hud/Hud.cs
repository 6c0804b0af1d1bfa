// Stand-in for the Plugin.Hud package (not served here): it keeps what a phone would show, the
// progress HUD's text and each toast; like a phone's views, the HUD is shown from the main thread only.
using System;
using System.Collections.Generic;
using Plugin.Hud.Abstractions;
using Xamarin.Forms;

namespace Plugin.Hud.Abstractions
{
    public enum MaskType
    {
        None,
        Clear,
    }

    public enum ToastPosition
    {
        Bottom,
    }
}

namespace Plugin.Hud
{
    public static class CrossHud
    {
        public static Hud Current { get; } = new Hud();
    }

    public class Hud
    {
        /// <summary>The text of the HUD on screen, null when none shows.</summary>
        public string Shown { get; private set; }

        public List<string> Toasts { get; } = new List<string>();

        public void Show(string status, float progress, MaskType maskType)
        {
            if (Device.IsInvokeRequired) throw new InvalidOperationException("the HUD is shown from the main thread only");
            Shown = status;
        }

        public void Dismiss()
        {
            Shown = null;
        }

        public void ShowToast(string message, MaskType maskType, ToastPosition position, TimeSpan timeout)
        {
            lock (Toasts) Toasts.Add(message);
        }
    }
}
