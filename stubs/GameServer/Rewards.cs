// Stands in for the game's server: paying a reward as the game's data writes it.
using System;
using com.belnera.smash.proto;

namespace SmashGameServer
{
    /// <summary>
    /// A reward string of the data (PropertyParser's form): rewards parted by '#', each a type and
    /// its values parted by ';': "SoftCurrency;N", "HardCurrency;N", "Item;tid;count", "XP;N".
    /// SoftCurrency is the game's crystals (ResourceType.SOFT_CURRENCY), HardCurrency its credits.
    /// </summary>
    public static class Rewards
    {
        /// <summary>
        /// Gives the player every reward of the string; XP goes to the character characterId.
        /// Types the player keeps nothing of (a cup, fame) are left to their own jobs. With an
        /// answer's reward, each one paid is also an entry of it, as the game's RewardMgr reads them.
        /// </summary>
        public static void Pay(PlayerState player, string rewards, int characterId, Reward paid = null)
        {
            if (string.IsNullOrEmpty(rewards))
            {
                return;
            }
            foreach (string reward in rewards.Split('#'))
            {
                string[] values = reward.Split(';');
                RewardEntry entry = null;
                switch (values[0])
                {
                    case "SoftCurrency":
                        player.AddResource(ResourceType.SOFT_CURRENCY, int.Parse(values[1]));
                        entry = Entry(RewardType.REWARD_SOFT_CURRENCY, int.Parse(values[1]));
                        break;
                    case "HardCurrency":
                        player.AddResource(ResourceType.HARD_CURRENCY, int.Parse(values[1]));
                        entry = Entry(RewardType.REWARD_HARD_CURRENCY, int.Parse(values[1]));
                        break;
                    case "Item":
                        player.AddItem(int.Parse(values[1]), int.Parse(values[2]));
                        entry = Entry(RewardType.REWARD_ITEM, int.Parse(values[1]));
                        entry.value2 = int.Parse(values[2]);
                        break;
                    case "XP":
                        player.AddExp(characterId, int.Parse(values[1]));
                        entry = Entry(RewardType.REWARD_XP, int.Parse(values[1]));
                        break;
                }
                if (paid != null && entry != null)
                {
                    paid.entries.Add(entry);
                }
            }
        }

        public static RewardEntry Entry(RewardType type, int value)
        {
            RewardEntry entry = new RewardEntry();
            entry.type = type;
            entry.value1 = value;
            return entry;
        }
    }
}
