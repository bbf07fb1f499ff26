/*
 * Checks that the static tables in SettingData keep the shapes and links that other code relies
 * on. It checks list lengths per level and upgrade cost tables, and the exact boxed types stored
 * in the per-chapter Hashtables. It also checks that derived text stays in step with its source
 * values: cage descriptions quote drop counts, social titles wrap story titles, and share texts
 * quote the names they advertise.
 */
using System.Collections;
using System.Collections.Generic;
using Xunit;

public class SettingDataTests
{
	[Fact]
	public void TablesKeepTheRulesTheirCommentsState()
	{
		// Each per-level table covers levels 0 to 9, so every one must hold exactly ten entries.
		foreach (IList list in new IList[] { SettingData.dropCountMaxList, SettingData.speedMaxLevelList, SettingData.speedMinLevelList, SettingData.accelBrakeLevelList, SettingData.continuationMaxTimeLevelList, SettingData.motorLevelDescriptionList, SettingData.oilLevelDescriptionList, SettingData.cageLevelDescriptionList })
		{
			Assert.Equal(10, list.Count);
		}
		// Costs are paid per step between ten levels, so there are nine, and the last step's price
		// is pinned.
		foreach (int[] costs in new int[][] { SettingData.motorLevelNeedMoneyList, SettingData.oilLevelNeedMoneyList, SettingData.cageLevelNeedMoneyList })
		{
			Assert.Equal(9, costs.Length);
			Assert.Equal(18800000, costs[8]);
		}
		for (int level = 0; level < 9; level++)
		{
			// The description for level n must end with the counts at n and n+1, e.g. counts 5 and
			// 6 give a text ending "5 → 6個".
			Assert.EndsWith(SettingData.dropCountMaxList[level] + " → " + SettingData.dropCountMaxList[level + 1] + "個", SettingData.cageLevelDescriptionList[level]);
			// Levels rise in even 0.0005 steps, compared to five decimals, so nine steps from
			// -0.008 reach the -0.0035 checked below.
			Assert.Equal(0.0005f, SettingData.accelBrakeLevelList[level + 1] - SettingData.accelBrakeLevelList[level], 5);
		}
		// The top level has no next level, so its description ends with its own count only.
		Assert.EndsWith(SettingData.dropCountMaxList[9] + "個", SettingData.cageLevelDescriptionList[9]);
		Assert.Equal(-0.008f, SettingData.accelBrakeLevelList[0]);
		Assert.Equal(-0.0035f, SettingData.accelBrakeLevelList[9]);

		float[] feverSpeeds = { SettingData.FEVER_SPEED_LOW, SettingData.FEVER_SPEED_MIDDLE, SettingData.FEVER_SPEED_HIGH };
		for (int chapter = 0; chapter <= 4; chapter++)
		{
			int chance = 0;
			// Every fever key must be one of the three speed constants, and the weights in a
			// chapter must add up to 100.
			foreach (KeyValuePair<float, int> fever in SettingData.chapterFeverSpeedList[chapter])
			{
				Assert.Contains(fever.Key, feverSpeeds);
				chance += fever.Value;
			}
			Assert.Equal(100, chance);
			Hashtable data = SettingData.chapterDataList[chapter];
			// IsType needs the exact boxed type, so a value written as a double or an int where a
			// float is expected fails here.
			Assert.IsType<int>(data["goalMeter"]);
			foreach (string key in new string[] { "interval", "flicker", "specialPer" })
			{
				Assert.IsType<float>(data[key]);
			}
			foreach (Hashtable baggage in SettingData.chapterBaggageIdList[chapter].Values)
			{
				Assert.IsType<int>(baggage["money"]);
				// A missing key reads as null from a Hashtable, so probability may be left out,
				// but if present it must be an int.
				Assert.True(baggage["probability"] == null || baggage["probability"] is int);
			}
			foreach (Hashtable book in SettingData.collectionBooksList[chapter])
			{
				Assert.IsType<int>(book["id"]);
				Assert.IsType<int>(book["meter"]);
			}
			Assert.Equal(SettingData.storyTitle[chapter], SettingData.socialStoryTitleList[chapter].Substring(4));
		}
		foreach (Hashtable goods in SettingData.collectionGoodsList)
		{
			Assert.IsType<int>(goods["id"]);
			Assert.IsType<int>(goods["score"]);
			Assert.True(goods["probability"] == null || goods["probability"] is int);
		}
		Assert.Equal("第５章　成瀬すずの真実", SettingData.socialStoryTitleList[4]);

		// The item name must appear inside 【】 in both share texts.
		Assert.Contains("【" + SettingData.socialItemName + "】", SettingData.socialItemTwitterText);
		Assert.Contains("【" + SettingData.socialItemName + "】", SettingData.socialItemLineText);
		Assert.Contains(SettingData.socialMonsterName, SettingData.socialMonsterTwitterText);
		Assert.Contains(SettingData.socialMonsterName, SettingData.socialMonsterLineText);
		Assert.Contains(SettingData.socialStoryTitle, SettingData.socialStoryTwitterText);
		Assert.Contains(SettingData.socialStoryTitle, SettingData.socialStoryLineText);
	}
}
