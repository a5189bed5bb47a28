/*
 * Builds a native capture-capabilities response in memory through VideoManager.NewNativeObject. It
 * then checks that GetCaptureCapabilitiesResponse reads the status, the success flag and the data
 * pointer, and that it releases the record once.
 */
using System;
using GooglePlayGames.Native.Cwrapper;
using GooglePlayGames.Native.PInvoke;
using Xunit;

public class NativeTests
{
    [Fact]
    public void P1_CaptureCapabilitiesResponseReadsAndReleasesItsNativeObject()
    {
        // A zero pointer gives no response object.
        Assert.Null(GetCaptureCapabilitiesResponse.FromPointer(IntPtr.Zero));
        IntPtr capabilities = VideoManager.NewNativeObject(new object());
        VideoManager.CaptureCapabilitiesResponse record = new VideoManager.CaptureCapabilitiesResponse
        {
            Status = CommonErrorStatus.ResponseStatus.Valid,
            Capabilities = capabilities
        };
        GetCaptureCapabilitiesResponse response = GetCaptureCapabilitiesResponse.FromPointer(VideoManager.NewNativeObject(record));
        Assert.Equal(CommonErrorStatus.ResponseStatus.Valid, response.GetStatus());
        Assert.True(response.RequestSucceeded());
        Assert.Equal(capabilities, response.GetData().SelfPtr().Handle);
        // Disposing twice releases the native record only once.
        response.Dispose();
        response.Dispose();
        Assert.Equal(1, record.Released);

        record.Status = CommonErrorStatus.ResponseStatus.ErrorTimeout;
        // A timeout status makes RequestSucceeded false.
        Assert.False(GetCaptureCapabilitiesResponse.FromPointer(VideoManager.NewNativeObject(record)).RequestSucceeded());
    }
}
