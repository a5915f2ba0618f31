/*
 * Static wrappers forwarding each message at debug, info, warning or error level to
 * Plugin.CALogger.
 */
namespace CookingAdditions.Functions;

public static class Logging {
	public static void LogDebug(string debug) {
		Plugin.CALogger.LogDebug(debug);
	}

	public static void LogInfo(string info) {
		Plugin.CALogger.LogInfo(info);
	}

	public static void LogWarning(string warning) {
		Plugin.CALogger.LogWarning(warning);
	}

	public static void LogError(string error) {
		Plugin.CALogger.LogError(error);
	}
}
