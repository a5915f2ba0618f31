/*
 * An on/off config choice; On is 1 and Off is 0.
 */
namespace CookingAdditions.Functions;

public enum Toggle {
	On = 1,
	Off = 0
}
