/*
 * Turns a cube type's data into lists of localized StatLine rows. BuildCubeStats returns two fixed
 * rows. BuildItemStats always adds health and mass rows and an optional health-boost row. It then
 * dispatches on the item type to a weapon, module or movement helper that reads the
 * WeaponDataTables lookups, and finally appends free-form display stats. Every key and suffix
 * comes from the shared string table, and display values pass through ReplaceLocalizedTokens so
 * embedded $word tokens become localized text. Rows appear in the order of the Add calls.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Svelto.DataStructures;

internal static class CubeStatsFormatter
{
	/// <summary>
	/// The second row's suffix depends on whether cpuRating equals 1: a rating of 1 gets one
	/// string, and every other value, including 0, gets the other.
	/// </summary>
	public static FasterList<StatLine> BuildCubeStats(CubeTypeData cubeType)
	{
		return new FasterList<StatLine>(new StatLine[2]
		{
			new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9xFJo="),
				ValueString = cubeType.cubeData.cpuRating.ToString(),
				SuffixString = ((cubeType.cubeData.cpuRating != 1) ? StringTableBase<StringTable>.Instance.GetString("cpMBE/AMP8M=") : StringTableBase<StringTable>.Instance.GetString("cpMBE/cRP8M="))
			},
			new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9vDK4lojmT6A=="),
				ValueString = CollectionUtility.FormatStatValue(cubeType.cubeData.cubeRanking)
			}
		});
	}

	public static FasterList<StatLine> BuildItemStats(CubeTypeData cubeType, WeaponDataTables tables)
	{
		FasterList<StatLine> fasterList = new FasterList<StatLine>();
		PersistentCubeData cubeData = cubeType.cubeData;
		ItemDescriptor itemDescriptor = cubeData.itemDescriptor;
		string @string = StringTableBase<StringTable>.Instance.GetString("ckkdJI9wIOFocg==");
		fasterList.Add(new StatLine
		{
			KeyString = @string,
			ValueString = CollectionUtility.FormatStatValue(cubeData.health)
		});
		// A zero or negative boost adds no row; a boost of 0.25 shows as "25%" because the
		// fraction is multiplied by 100.
		if (cubeData.healthBoost > 0f)
		{
			fasterList.Add(new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9wIOFjZ1tjjejbLw==").ToUpperInvariant(),
				ValueString = $"{cubeData.healthBoost * 100f}%"
			});
		}
		// Mass is read from the CubeInstance component on the cube's prefab, not from cubeData.
		fasterList.Add(new StatLine
		{
			KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9yP6lDlg6MwQ=="),
			ValueString = CollectionUtility.FormatStatValue(cubeType.prefab.GetComponent<CubeInstance>().DisplayedMass),
			SuffixString = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115356966))
		});
		// NotAFunctionalItem and Cosmetic add nothing here, and any item type without a case also
		// adds no extra rows.
		switch (cubeData.itemType)
		{
		case ItemType.Weapon:
			AddWeaponStats(fasterList, itemDescriptor, tables);
			break;
		case ItemType.Module:
			AddModuleStats(fasterList, itemDescriptor, tables);
			break;
		case ItemType.Movement:
			AddMovementStats(fasterList, itemDescriptor, tables);
			break;
		case ItemType.NotAFunctionalItem:
		case ItemType.Cosmetic:
			break;
		}
		// Display stats always come last, after any type-specific rows.
		AddDisplayStats(fasterList, cubeData);
		return fasterList;
	}

	/// <summary>
	/// Adds rows only when the item id is found in WeaponStatsById. The upgrade entry for that id
	/// picks an index into the per-size power table, and that entry's damage multiplier scales both
	/// damage figures.
	/// </summary>
	private static void AddWeaponStats(FasterList<StatLine> stats, ItemDescriptor descriptor, WeaponDataTables tables)
	{
		int key = CubeTypeUtility.GetItemId(descriptor);
		WeaponStatsData value = default(WeaponStatsData);
		if (tables.WeaponStatsById.TryGetValue(key, out value))
		{
			int index = tables.WeaponUpgradesById[CubeTypeUtility.GetItemId(descriptor)].weaponPowerIndex;
			float damageMultiplier = tables.WeaponPowersBySize[descriptor.itemSize][index].damageMultiplier;
			// The scaled damage is truncated toward zero by the int cast: 100 damage with a 1.25
			// multiplier gives 125, and 99 with 1.01 gives 99, since 99.99 is truncated.
			int num = (int)((float)value.damageInflicted * damageMultiplier);
			string damageSuffix = StringTableBase<StringTable>.Instance.GetString("ckkdJI9qEINh");
			// Nano items use a different key for the damage row; the value and suffix are the
			// same.
			if (descriptor.itemCategory == ItemCategory.Nano)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9lQMVv+yw="),
					ValueString = CollectionUtility.FormatStatValue(num),
					SuffixString = damageSuffix
				});
			}
			else
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9uJbvnz0JGDQ=="),
					ValueString = CollectionUtility.FormatStatValue(num),
					SuffixString = damageSuffix
				});
			}
			// Stack damage uses the same multiplier and truncation; a zero stack damage or zero
			// max stacks each skip their own row.
			if (value.aeroflakBuffDamagePerStack != 0)
			{
				int num2 = (int)((float)value.aeroflakBuffDamagePerStack * damageMultiplier);
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9mC+IafbJDHw=="),
					ValueString = CollectionUtility.FormatStatValue(num2),
					SuffixString = damageSuffix
				});
			}
			if (value.aeroflakBuffMaxStacks != 0)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9hJq4HmQ=="),
					ValueString = CollectionUtility.FormatStatValue(value.aeroflakBuffMaxStacks)
				});
			}
			// Chaingun items use a different suffix on the cost row.
			string suffixString = ((descriptor.itemCategory != ItemCategory.Chaingun) ? StringTableBase<StringTable>.Instance.GetString("ckkdJI9oM6s0sQ==") : StringTableBase<StringTable>.Instance.GetString("ckkdJI9kJYV3hw=="));
			stats.Add(new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9xJpZJ0Rs="),
				ValueString = CollectionUtility.FormatStatValue(value.manaCost),
				SuffixString = suffixString
			});
			// Fire rates are shots per second from the cooldown, scaled by the first and last
			// group fire scales. For example, a cooldown of 0.5 with scales [1, 2] gives 2.0 and
			// 1.0, shown with one decimal. The scales array needs at least one entry, since both
			// ends are indexed.
			float cooldownBetweenShots = value.cooldownBetweenShots;
			float num3 = value.groupFireScales[0];
			float num4 = value.groupFireScales[value.groupFireScales.Length - 1];
			float num5 = 1f / (cooldownBetweenShots * num3);
			float num6 = 1f / (cooldownBetweenShots * num4);
			int num7 = value.groupFireScales.Length;
			stats.Add(new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9nIb4cYg=="),
				ValueString = num5.ToString("#0.0"),
				SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9kJYV3hw==")
			});
			stats.Add(new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9hIJ443qMm+g=="),
				ValueString = num6.ToString("#0.0"),
				SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9kJYV3hw==")
			});
			// The value of this row is the number of group fire scales; Tesla items get their own
			// suffix.
			string suffixString2 = ((descriptor.itemCategory != ItemCategory.Tesla) ? StringTableBase<StringTable>.Instance.GetString("ckkdJI9pKaoRpQ==") : StringTableBase<StringTable>.Instance.GetString("ckkdJI9kKqRyoA=="));
			stats.Add(new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9jL8Q7kg=="),
				ValueString = num7.ToString(),
				SuffixString = suffixString2
			});
			// Aeroflak items always get the radius row from their explosion radius. Other weapons
			// get it only for a positive damage radius. Both values are multiplied by 5 before
			// formatting.
			if (descriptor.itemCategory == ItemCategory.Aeroflak)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9sI5RDtw=="),
					ValueString = CollectionUtility.FormatStatValue(value.aeroflakExplosionRadius * 5f),
					SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9sI5QyjT0=")
				});
			}
			else if (value.damageRadius > 0f)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9sI5RDtw=="),
					ValueString = CollectionUtility.FormatStatValue(value.damageRadius * 5f),
					SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9sI5QyjT0=")
				});
			}
		}
	}

	/// <summary>
	/// Energy modules show the negated cost, ghost modules show the cost with a combined suffix,
	/// and other modules show the cost only when it is positive.
	/// </summary>
	private static void AddModuleStats(FasterList<StatLine> stats, ItemDescriptor descriptor, WeaponDataTables tables)
	{
		int key = CubeTypeUtility.GetItemId(descriptor);
		WeaponStatsData value = default(WeaponStatsData);
		if (tables.WeaponStatsById.TryGetValue(key, out value))
		{
			if (descriptor.itemCategory == ItemCategory.EnergyModule)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9iL40XqjNJ"),
					ValueString = CollectionUtility.FormatStatValue(-value.manaCost)
				});
			}
			else if (descriptor.itemCategory == ItemCategory.GhostModule)
			{
				// The suffix is the two strings joined with no separator.
				string text = $"{StringTableBase<StringTable>.Instance.GetString("ckkdJI9kJYV3hw==")}{StringTableBase<StringTable>.Instance.GetString("ckkdJI9vJJ+Bgg==")}";
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9xJpZJ0Rs="),
					ValueString = CollectionUtility.FormatStatValue(value.manaCost),
					SuffixString = text
				});
			}
			else if (value.manaCost > 0f)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9xJpZJ0Rs="),
					ValueString = CollectionUtility.FormatStatValue(value.manaCost)
				});
			}
		}
		// This row sits outside the lookup check, so it is added whether or not the id was found.
		stats.Add(new StatLine
		{
			KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9tKek59Q=="),
			ValueString = CollectionUtility.FormatStatValue(value.cooldownBetweenShots),
			SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9zJaggqCNk")
		});
	}

	/// <summary>
	/// Movement rows come from ItemsById rather than WeaponStatsById. A found item always gets the
	/// range row; the spread and reload rows need positive values and are scaled by 10 and 4.38
	/// respectively.
	/// </summary>
	private static void AddMovementStats(FasterList<StatLine> stats, ItemDescriptor descriptor, WeaponDataTables tables)
	{
		int key = CubeTypeUtility.GetItemId(descriptor);
		WeaponStats value = default(WeaponStats);
		if (tables.ItemsById.TryGetValue(key, out value))
		{
			stats.Add(new StatLine
			{
				KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9gINZr1w==").ToUpperInvariant(),
				ValueString = CollectionUtility.FormatStatValue(value.GetMinRange()),
				SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9qIaRYLhJa")
			});
			if (value.GetSpread() > 0f)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9pKK4sshY="),
					ValueString = CollectionUtility.FormatStatValue(value.GetSpread() * 10f),
					SuffixString = StringTableBase<StringTable>.Instance.GetString(StringLookup.iiz(115356966))
				});
			}
			if (value.GetReload() > 0f)
			{
				stats.Add(new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString("cdMOJofx+t+DHg=="),
					ValueString = CollectionUtility.FormatStatValue(value.GetReload() * 4.38f),
					SuffixString = StringTableBase<StringTable>.Instance.GetString("ckkdJI9sI5QyjT0=")
				});
			}
		}
	}

	/// <summary>
	/// A null displayStats adds nothing. Otherwise each entry's key is localized, and its value is
	/// converted with ToString and token-replaced, in the dictionary's enumeration order.
	/// </summary>
	private static void AddDisplayStats(FasterList<StatLine> stats, PersistentCubeData cubeData)
	{
		if (cubeData.displayStats != null)
		{
			foreach (KeyValuePair<string, object> displayStat in cubeData.displayStats)
			{
				StatLine item = new StatLine
				{
					KeyString = StringTableBase<StringTable>.Instance.GetString(displayStat.Key),
					ValueString = ReplaceLocalizedTokens(displayStat.Value.ToString())
				};
				stats.Add(item);
			}
		}
	}

	/// <summary>
	/// Each $ followed by word characters is replaced by the string table entry for the bare word,
	/// so "x $abc y" becomes "x " + lookup("abc") + " y".
	/// </summary>
	public static string ReplaceLocalizedTokens(string input)
	{
		StringBuilder stringBuilder = new StringBuilder();
		StringBuilder stringBuilder2 = new StringBuilder();
		stringBuilder.Length = 0;
		stringBuilder.Append(input);
		// Matches run over the unmodified input, so inserted text is never rescanned. A repeated
		// token is fully replaced on its first match, and later matches of it find nothing left to
		// replace.
		for (Match match = Regex.Match(input, "\\$(\\w+)"); match.Success; match = match.NextMatch())
		{
			string value = match.Groups[1].Value;
			stringBuilder2.Length = 0;
			stringBuilder2.AppendFormat("${0}", value);
			stringBuilder.Replace(stringBuilder2.ToString(), StringTableBase<StringTable>.Instance.GetString(value));
		}
		return stringBuilder.ToString();
	}
}
