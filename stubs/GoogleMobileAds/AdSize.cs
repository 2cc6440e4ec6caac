// Stand-in for the ad plugin's AdSize, which src/GoogleMobileAds/Common/IAdListener.cs names. No
// script calls a member of it, and there is no ad service here.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
