/// <summary>
/// Sound category passed to AudioManager.PlaySFX; SFX is its only member.
/// </summary>
public enum SoundType {
	SFX
}
