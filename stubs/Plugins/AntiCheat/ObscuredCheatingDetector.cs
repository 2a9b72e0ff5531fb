// Stand-in for the Anti-Cheat Toolkit plug-in's ObscuredCheatingDetector, which watches for memory
// edits to obscured values. Nothing here can change the game's memory behind its back, so the
// detector keeps the callback it is given (the latest one, as a single detector does) and never
// calls it.
namespace CodeStage.AntiCheat.Detectors
{
	public static class ObscuredCheatingDetector
	{
		internal static System.Action detectionCallback;

		public static void StartDetection(System.Action callback)
		{
			detectionCallback = callback;
		}
	}
}
