/*
 * Declares three input modes with fixed values; Both is 2, not a bitwise Touch|Accelerometer
 * combination.
 */
namespace IntoTheHole {
	public enum ControlMode {
		Touch         = 0x000,
		Accelerometer = 0x001,
		Both          = 0x002
	}
}
