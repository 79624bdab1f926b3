/*
 * Lists the screen spots where an ad can be placed: the edges, the corners and the centre.
 */
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		Center
	}
}
