/*
 * Error codes for impressions; the numbering skips 7, so ImpressionAlreadyVisible is 8.
 */
namespace ChartboostSDK
{
	public enum CBImpressionError {
		Internal,
		InternetUnavailable,
		TooManyConnections,
		WrongOrientation,
		FirstSessionInterstitialsDisabled,
		NetworkFailure,
		NoAdFound,
		ImpressionAlreadyVisible = 8,		
		NoHostActivity,
		UserCancellation
	}
}
