/*
 * Serializable preset layout: player hands, reserve cards, and an optional special card with its
 * owner's index. The spec constructor sizes the hands from PresetSpec.PlayerCount and marks the
 * special card and its owner as unset. The parameterless constructor leaves every member at its
 * default.
 */
using System;
using System.Runtime.Serialization;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using PokerTypes.Common;
using Mirage.Common.Json;

namespace Vulture.PokerLib.Presets
{
    [DataContract]
    public class PresetData : JsonObject<PresetData>
    {
        /// <summary>
        /// Owner index meaning that no player holds the special card.
        /// </summary>
        public const int InvalidPlayerIndex = -1;

        [DataMember]
        public string GameName { get; set; }
        [DataMember]
        public string Desc { get; set; }
        [DataMember]
        public Byte SpecialCard { get; set; }
        [DataMember]
        public int SpecialCardOwner { get; set; }
        [DataMember]
        public CardIdGroup PlayerCards { get; set; }
        [DataMember]
        public CardIdList ReserveCards { get; set; }

        public PresetData()
        {
        }

        public PresetData(PresetSpec spec)
        {
            this.GameName = spec.GameName;
            this.PlayerCards = new CardIdGroup();
            for (int i = 0; i < spec.PlayerCount; ++i)
            {
                this.PlayerCards.Add(new CardIdList());
            }
            this.ReserveCards = new CardIdList();
            this.SpecialCard = PokerCard.InvalidID;
            this.SpecialCardOwner = InvalidPlayerIndex;
        }

        public void SetPlayerCards(int index, CardIdList cards)
        {
            // Replaces the contents of the existing list at index and keeps the same instance.
            // PlayerCards must be set and index must be below its count, or the indexing throws.
            this.PlayerCards[index].Clear();
            this.PlayerCards[index].AddRange(cards);
        }

        public void SetReserveCards(CardIdList cards)
        {
            this.ReserveCards.Clear();
            this.ReserveCards.AddRange(cards);
        }

    }
}
