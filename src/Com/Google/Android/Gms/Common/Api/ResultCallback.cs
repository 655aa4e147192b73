/*
 * Declares a generic callback whose onResult receives a result that must implement Result.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R result);
	}
}
