// Stand-in for the Acr.UserDialogs package, which NuGet does not serve here. There is no screen:
// each alert, toast and loading text is written to standard output and kept in Shown for whoever
// looks. Nothing blocks.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public enum MaskType { None, Clear, Black, Gradient }

    public enum ToastPosition { Top, Bottom }

    public class ToastConfig
    {
        public ToastConfig(string message) { Message = message; }
        public string Message { get; set; }
        public ToastPosition Position { get; set; }
        public Color BackgroundColor { get; set; }
        public string Icon { get; set; }
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Toast(ToastConfig config);
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogs();

        /// <summary>Every alert and toast shown so far, as "Kind: text".</summary>
        public static List<string> Shown { get; } = new List<string>();

        static void Write(string kind, string text)
        {
            lock (Shown) Shown.Add(kind + ": " + text);
            Console.WriteLine($"[{kind}] {text}");
        }

        public void ShowLoading(string title = null, MaskType? maskType = null) { }

        public void HideLoading() { }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            Write("Alert", string.IsNullOrEmpty(title) ? message : title + " - " + message);
            return new Closer();
        }

        public IDisposable Toast(ToastConfig config)
        {
            Write("Toast", config.Message);
            return new Closer();
        }

        class Closer : IDisposable { public void Dispose() { } }
    }
}
