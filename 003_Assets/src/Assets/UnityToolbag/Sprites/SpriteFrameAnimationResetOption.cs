namespace UnityToolbag {
	public enum SpriteFrameAnimationResetOption {
		DontReset = 0, // <-default value, always binary 0
		ResetIfNew = 1,
		/// <summary>
		/// Casting an int above 2 to this enum yields an unnamed member.
		/// </summary>
		ResetAlways = 2
	}
}
