/*
 * Declares two event values with fixed numbers: Start is 0, End is 1.
 */
namespace IntoTheHole {
	[UnityEngine.SerializeField]
	public enum GameEvent {
		Start = 0x000,
		End   = 0x001
	}
}
