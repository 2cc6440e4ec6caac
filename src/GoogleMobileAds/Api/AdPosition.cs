namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		// Aligns the banner ad to the top of the screen.
		Top = 0,

		// Aligns the banner ad to the bottom of the screen.
		Bottom
	}
}
