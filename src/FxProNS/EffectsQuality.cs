namespace FxProNS
{
	public enum EffectsQuality
	{
		Low,
		Medium,
		High
	}
}
