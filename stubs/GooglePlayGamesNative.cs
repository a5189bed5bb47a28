// Stand-in for the native Play Games library under the plugin's PInvoke layer, which can't be
// had here: a native object is a GCHandle to a small managed record, and disposing it frees the
// handle.
using System;
using System.Runtime.InteropServices;

namespace GooglePlayGames.Native.Cwrapper
{
    public static class CommonErrorStatus
    {
        /// <summary>
        /// Success values are above zero, errors below.
        /// </summary>
        public enum ResponseStatus { Valid = 1, ErrorTimeout = -2 }
    }

    public static class VideoManager
    {
        /// <summary>
        /// The record behind a capture-capabilities response; Released counts its disposals.
        /// </summary>
        public class CaptureCapabilitiesResponse
        {
            public CommonErrorStatus.ResponseStatus Status;
            public IntPtr Capabilities;
            public int Released;
        }

        /// <summary>
        /// Makes a native object of a record, as the native side hands one to a callback.
        /// </summary>
        public static IntPtr NewNativeObject(object record)
        {
            return GCHandle.ToIntPtr(GCHandle.Alloc(record));
        }

        private static CaptureCapabilitiesResponse Response(HandleRef self)
        {
            return (CaptureCapabilitiesResponse)GCHandle.FromIntPtr(self.Handle).Target;
        }

        public static void VideoManager_GetCaptureCapabilitiesResponse_Dispose(HandleRef self)
        {
            Response(self).Released++;
            GCHandle.FromIntPtr(self.Handle).Free();
        }

        public static CommonErrorStatus.ResponseStatus VideoManager_GetCaptureCapabilitiesResponse_GetStatus(HandleRef self)
        {
            return Response(self).Status;
        }

        public static IntPtr VideoManager_GetCaptureCapabilitiesResponse_GetVideocapabilities(HandleRef self)
        {
            return Response(self).Capabilities;
        }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    /// <summary>
    /// Holds a native object's pointer; Dispose hands it to CallDispose once.
    /// </summary>
    public abstract class BaseReferenceHolder : IDisposable
    {
        private readonly HandleRef selfPointer;
        private bool disposed;

        protected BaseReferenceHolder(IntPtr pointer)
        {
            selfPointer = new HandleRef(this, pointer);
        }

        public HandleRef SelfPtr()
        {
            return selfPointer;
        }

        protected abstract void CallDispose(HandleRef selfPointer);

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                CallDispose(selfPointer);
            }
        }
    }

    public class NativeVideoCapabilities : BaseReferenceHolder
    {
        private NativeVideoCapabilities(IntPtr pointer)
            : base(pointer)
        {
        }

        protected override void CallDispose(HandleRef selfPointer)
        {
            GCHandle.FromIntPtr(selfPointer.Handle).Free();
        }

        public static NativeVideoCapabilities FromPointer(IntPtr pointer)
        {
            return pointer == IntPtr.Zero ? null : new NativeVideoCapabilities(pointer);
        }
    }
}
