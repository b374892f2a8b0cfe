using System;

using System.Runtime.InteropServices;
using ManagedCommon.Utils.Tracing;


namespace LeftNavigationPane.Utils
{
    /// <summary>
    /// Records feature usage through a native bridge; any failure, including a missing DLL, is
    /// logged at debug level and otherwise ignored.
    /// </summary>
    public class Tracking
    {
        public static void TrackEvent(Constants.TrackingCode code)
        {
            try
            {
                // The code is widened to 64 bits to match the native signature.
                FEATURESBRIDGE.TrackFormObjEvent((UInt64)code);
            }
            catch (Exception ex)
            {
                TraceMessage.Debug(ex.ToString());
            }
        }
    }

    class FEATURESBRIDGE
    {
        [DllImport(@"FeaturesBridge.DLL")]
        public static extern void TrackFormObjEvent(UInt64 code);
    }
}
