/*
 * Holds string constants for achievement and leaderboard ids, each constant's value equal to its
 * name, plus a comma-separated Names list per group. The 15 achievement ids are the same set the
 * R2 keys build on with their NUMBER_OF_UNLOCK_OF_ and IS_UNLOCK_ prefixes, though listed in a
 * different order.
 */
namespace InfinityEngine.Social {
	public class R4 {
		public static class achievements {
			/// <summary>
			/// The order here differs from R2, so code pairing lists by index instead of by id
			/// would mismatch; for example, index 1 is achievement_1000 here.
			/// </summary>
			public const string Names = "achievement_become_a_legend,achievement_1000,achievement_2500,achievement_10000,achievement_2000,achievement_3500,achievement_3000,achievement_5000_x2,achievement_4000,achievement_legend,achievement_5000,achievement_5000_x3,achievement_7500,achievement_1500,achievement_500";
			public const string achievement_become_a_legend = "achievement_become_a_legend";
			public const string achievement_1000 = "achievement_1000";
			public const string achievement_2500 = "achievement_2500";
			public const string achievement_10000 = "achievement_10000";
			public const string achievement_2000 = "achievement_2000";
			public const string achievement_3500 = "achievement_3500";
			public const string achievement_3000 = "achievement_3000";
			public const string achievement_5000_x2 = "achievement_5000_x2";
			public const string achievement_4000 = "achievement_4000";
			public const string achievement_legend = "achievement_legend";
			public const string achievement_5000 = "achievement_5000";
			public const string achievement_5000_x3 = "achievement_5000_x3";
			public const string achievement_7500 = "achievement_7500";
			public const string achievement_1500 = "achievement_1500";
			public const string achievement_500 = "achievement_500";
		}
		public static class leaderboards {
			/// <summary>
			/// A single leaderboard id, so Names holds just that one entry with no comma.
			/// </summary>
			public const string Names = "leaderboard_top_players";
			public const string leaderboard_top_players = "leaderboard_top_players";
		}
	}
}
