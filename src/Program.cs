/*
 * Lets C# code await a WinRT IAsyncOperation by polling its status every 5 ms on a thread-pool
 * task, then returning its result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Globalization;
using Windows.Graphics.Imaging;
using Windows.Media.Ocr;
using Windows.Storage;
using Windows.Storage.Streams;

public static class WinRTExtensions
{
    public static TaskAwaiter<T> GetAwaiter<T>(this Windows.Foundation.IAsyncOperation<T> asyncOp)
    {
        return Task.Run(async () =>
        {
            // Completed, cancelled and errored all end the loop, so GetResults reports whichever
            // outcome the operation reached.
            while (asyncOp.Status == Windows.Foundation.AsyncStatus.Started)
                await Task.Delay(5);

            return asyncOp.GetResults();
        }).GetAwaiter();
    }
}
