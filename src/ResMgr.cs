/*
 * Picks the resource table once, at type initialization, from DpiHelper.Scaled.
 */
using Zenvitor.CommUtilities.Native;

namespace Zenvitor.AudioRecorder
{
    internal class ResMgr
    {
        public static IResTable Table { get; } = DpiHelper.Scaled ? (IResTable) new LorroTraLargeCustomResTable() : new LorroTraNormalCustomResTable();
    }
}
