/*
 * A named on/off switch, set only at initialization, that defaults to an empty name and off.
 */
namespace CalriTra.Models
{
	public class FeatureFlag
	{
		public string FeatureName { get; init; } = string.Empty;
        public bool TurnOnFeature { get; init; } = false;
    }
}
