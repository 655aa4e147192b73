/*
 * Lists quality levels: Unknown is -1, then SD is 0, HD is 1, XHD is 2 and FullHD is 3.
 */
namespace GooglePlayGames.BasicApi
{
	public enum VideoQualityLevel
	{
		Unknown = -1,
		SD,
		HD,
		XHD,
		FullHD
	}
}
