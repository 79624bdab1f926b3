namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Gender value for ad targeting. Unknown is the default value 0.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Gender classification is unknown.
		/// </summary>
		Unknown,

		/// <summary>
		/// Male gender.
		/// </summary>
		Male,

		/// <summary>
		/// Female gender.
		/// </summary>
		Female
	}
}
