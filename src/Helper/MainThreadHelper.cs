/*
 * Runs an async delegate on the UI thread, awaiting it directly when the caller is already on that
 * thread.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace DALDELIO.Helper
{
    public static class MainThreadHelper
    {
        public static async Task ExecuteOnMainThread(Func<Task> func)
        {
                       
            if (MainThread.IsMainThread )
            {
                await func();
            }
            else
            {

                // Off the main thread the work is only queued, so the returned task completes
                // before func runs and does not surface func's exceptions.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await func();
                });
            }
        }
    }
}
