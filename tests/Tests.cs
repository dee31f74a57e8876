/*
 * Checks that awaiting an operation from AsyncInfo.Run yields the delegate's result or rethrows
 * its exception.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Xunit;

public class Tests
{
    [Fact]
    public async Task AwaitGivesResultOnceStartedOperationCompletes()
    {
        var op = AsyncInfo.Run(async _ => { await Task.Delay(50); return 42; });
        Assert.Equal(42, await op);
    }

    [Fact]
    public async Task AwaitRaisesErrorOfFailedOperation()
    {
        // The explicit int type argument is needed because this lambda only throws, so no result
        // type can be inferred from it.
        var op = AsyncInfo.Run<int>(async _ => { await Task.Delay(10); throw new InvalidOperationException(); });
        await Assert.ThrowsAsync<InvalidOperationException>(async () => await op);
    }
}
