/*
 * Chooses where data is read from: ReadCacheOrNetwork is 0 and ReadNetworkOnly is 1.
 */
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork,
		ReadNetworkOnly
	}
}
