/*
 * Lists overlay states: Unknown is -1, then Shown is 1, Started is 2, Stopped is 3 and Dismissed
 * is 4.
 */
namespace GooglePlayGames.BasicApi
{
	public enum VideoCaptureOverlayState
	{
		Unknown = -1,
		Shown = 1,
		Started,
		Stopped,
		Dismissed
	}
}
