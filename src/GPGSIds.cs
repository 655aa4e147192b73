/// <summary>
/// Holds achievement identifier constants as compile-time strings, so callers refer to each
/// achievement by a named field rather than by a literal.
/// </summary>
public static class GPGSIds
{
	public const string achievement_to_infinity_and_beyond = "ACHIEVEMENT_ID_PLACEHOLDER_1";

	public const string achievement_check_out_my_new_ride = "ACHIEVEMENT_ID_PLACEHOLDER_2";

	public const string achievement_up_your_game = "ACHIEVEMENT_ID_PLACEHOLDER_3";

	public const string achievement_that_was_easy = "ACHIEVEMENT_ID_PLACEHOLDER_4";

	public const string achievement_gamemaster = "ACHIEVEMENT_ID_PLACEHOLDER_5";
}
