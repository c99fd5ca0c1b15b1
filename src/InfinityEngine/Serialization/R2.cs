/*
 * Groups typed key handles by value kind: each nested static class holds a comma-separated Names
 * constant, and the ints and bools classes also hold one PrefGetSet field per key, each named
 * exactly like its key string. A PrefGetSet keeps nothing but its key and hands every read and
 * write of Value to VP.Get<T> and VP.Set<T>, so no value is cached here. The achievement keys are
 * the R4.achievements ids with a NUMBER_OF_UNLOCK_OF_ or IS_UNLOCK_ prefix. The colors, doubles,
 * floats, longs, quaternions, strings and vector classes declare no fields.
 */
using System;
using UnityEngine;

namespace InfinityEngine.Serialization
{
	/// <summary>
	/// This class contains constants for all values in your
	/// PlayerPrefs.
	/// </summary>

	public static class R2
	{
		/// <summary>
		/// A value-type handle whose only state is its key string, so any copy of it reads and
		/// writes the same stored entry. A default-constructed instance has a null key, because
		/// only the constructor below sets mKey.
		/// </summary>
		public struct PrefGetSet<T> 
		{
			/// <summary>
			/// Set once by the constructor; the struct exposes no way to change it afterwards.
			/// </summary>
			private string mKey;
			/// <summary>
			/// The key passed here becomes the lookup name for every Value access, so it must match
			/// the name used wherever the same entry is read elsewhere.
			/// </summary>
			public PrefGetSet(string key)
			{
				this.mKey = key;
			}		
			
			/// <summary>
			/// Read-only view of the key, for code that needs the raw name, for example to match it
			/// against a Names list.
			/// </summary>
			public string Key
			{
				get
				{
					return mKey;
				}
			}
			
			/// <summary>
			/// Each get and set goes straight to VP using the same T, so an entry written as Int32
			/// should be read back as Int32 through a handle of that type.
			/// </summary>
			public T Value
			{
				get
				{
					// Called on every read with no local copy kept, so two reads can differ if the
					// entry is written elsewhere in between.
					return VP.Get<T>(mKey);
				}
				set
				{
					// The setter leaves the struct unchanged and only forwards the value, so
					// assigning through a copy of a static field reaches the same entry.
					VP.Set<T>(mKey, value);
				}
			}
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your ints.
		/// </summary>
		public static class integers
		{
			/// <summary>
			/// Lists all 18 integer keys in the order of the fields below; splitting on commas
			/// gives index 0 as Score and index 3 as
			/// NUMBER_OF_UNLOCK_OF_achievement_become_a_legend, matching the fourth field.
			/// </summary>
			public const string Names = 
			"Score,TotalScore,BestScore,NUMBER_OF_UNLOCK_OF_achievement_become_a_legend,NUMBER_OF_UNLOCK_OF_achievement_500,NUMBER_OF_UNLOCK_OF_achievement_1000,NUMBER_OF_UNLOCK_OF_achievement_1500,NUMBER_OF_UNLOCK_OF_achievement_2000,NUMBER_OF_UNLOCK_OF_achievement_2500,NUMBER_OF_UNLOCK_OF_achievement_3000,NUMBER_OF_UNLOCK_OF_achievement_3500,NUMBER_OF_UNLOCK_OF_achievement_4000,NUMBER_OF_UNLOCK_OF_achievement_5000,NUMBER_OF_UNLOCK_OF_achievement_5000_x2,NUMBER_OF_UNLOCK_OF_achievement_5000_x3,NUMBER_OF_UNLOCK_OF_achievement_7500,NUMBER_OF_UNLOCK_OF_achievement_10000,NUMBER_OF_UNLOCK_OF_achievement_legend";
			/// <summary>
			/// Field name and key string are identical, and every field in this class follows the
			/// same pattern.
			/// </summary>
			public static R2.PrefGetSet<System.Int32> Score = new R2.PrefGetSet<System.Int32>("Score");
			public static R2.PrefGetSet<System.Int32> TotalScore = new R2.PrefGetSet<System.Int32>("TotalScore");
			public static R2.PrefGetSet<System.Int32> BestScore = new R2.PrefGetSet<System.Int32>("BestScore");
			/// <summary>
			/// These 15 keys pair one to one with the ids in R4.achievements: each key is an id
			/// with NUMBER_OF_UNLOCK_OF_ in front, for example achievement_500 becomes
			/// NUMBER_OF_UNLOCK_OF_achievement_500.
			/// </summary>
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_become_a_legend = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_become_a_legend");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_500 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_500");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_1000 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_1000");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_1500 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_1500");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_2000 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_2000");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_2500 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_2500");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_3000 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_3000");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_3500 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_3500");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_4000 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_4000");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_5000 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_5000");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_5000_x2 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_5000_x2");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_5000_x3 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_5000_x3");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_7500 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_7500");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_10000 = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_10000");
			public static R2.PrefGetSet<System.Int32> NUMBER_OF_UNLOCK_OF_achievement_legend = new R2.PrefGetSet<System.Int32>("NUMBER_OF_UNLOCK_OF_achievement_legend");
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your bools.
		/// </summary>
		public static class bools
		{
			/// <summary>
			/// Lists all 19 bool keys in the order of the fields below: four settings keys first,
			/// then the 15 achievement keys.
			/// </summary>
			public const string Names = 
			"PELTEVIA_ENABLE_LOG,EnableAccelerometer,EnableTouchMode,IsShowTutorial,IS_UNLOCK_achievement_become_a_legend,IS_UNLOCK_achievement_500,IS_UNLOCK_achievement_1000,IS_UNLOCK_achievement_1500,IS_UNLOCK_achievement_2000,IS_UNLOCK_achievement_2500,IS_UNLOCK_achievement_3000,IS_UNLOCK_achievement_3500,IS_UNLOCK_achievement_4000,IS_UNLOCK_achievement_5000,IS_UNLOCK_achievement_5000_x2,IS_UNLOCK_achievement_5000_x3,IS_UNLOCK_achievement_7500,IS_UNLOCK_achievement_10000,IS_UNLOCK_achievement_legend";
			public static R2.PrefGetSet<System.Boolean> PELTEVIA_ENABLE_LOG = new R2.PrefGetSet<System.Boolean>("PELTEVIA_ENABLE_LOG");
			public static R2.PrefGetSet<System.Boolean> EnableAccelerometer = new R2.PrefGetSet<System.Boolean>("EnableAccelerometer");
			public static R2.PrefGetSet<System.Boolean> EnableTouchMode = new R2.PrefGetSet<System.Boolean>("EnableTouchMode");
			public static R2.PrefGetSet<System.Boolean> IsShowTutorial = new R2.PrefGetSet<System.Boolean>("IsShowTutorial");
			/// <summary>
			/// From here on, each key is an R4.achievements id with IS_UNLOCK_ in front, in the
			/// same order used for the integer achievement keys.
			/// </summary>
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_become_a_legend = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_become_a_legend");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_500 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_500");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_1000 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_1000");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_1500 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_1500");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_2000 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_2000");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_2500 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_2500");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_3000 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_3000");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_3500 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_3500");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_4000 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_4000");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_5000 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_5000");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_5000_x2 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_5000_x2");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_5000_x3 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_5000_x3");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_7500 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_7500");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_10000 = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_10000");
			public static R2.PrefGetSet<System.Boolean> IS_UNLOCK_achievement_legend = new R2.PrefGetSet<System.Boolean>("IS_UNLOCK_achievement_legend");
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your Colors.
		/// </summary>
		public static class colors
		{
			/// <summary>
			/// Names lists no keys and the class declares no PrefGetSet fields, so it offers
			/// nothing to read or write.
			/// </summary>
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your doubles.
		/// </summary>
		public static class doubles
		{
			/// <summary>
			/// Same shape as colors, with an empty Names and no fields.
			/// </summary>
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your floats.
		/// </summary>
		public static class floats
		{
			/// <summary>
			/// Same shape as colors, with an empty Names and no fields.
			/// </summary>
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your longs.
		/// </summary>
		public static class longs
		{
			/// <summary>
			/// Same shape as colors, with an empty Names and no fields.
			/// </summary>
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your Quaternions.
		/// </summary>
		public static class quaternions
		{
			/// <summary>
			/// Same shape as colors, with an empty Names and no fields.
			/// </summary>
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your strings.
		/// </summary>
		public static class strings
		{
			/// <summary>
			/// Same shape as colors, with an empty Names and no fields.
			/// </summary>
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your vector2s.
		/// </summary>
		public static class vector2s
		{
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your vector3s.
		/// </summary>
		public static class vector3s
		{
			public const string Names = 
			"";
		}
		
		/// <summary>
		/// Constants and PrefGetSets for all your vector4s.
		/// </summary>
		public static class vector4s
		{
			/// <summary>
			/// Like vector2s and vector3s, this last class holds only an empty Names constant.
			/// </summary>
			public const string Names = 
			"";
		}
		
	}
}
