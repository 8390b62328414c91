/*
 * Loads a preset card layout from a JSON file, maps every card id in it through the consumer's
 * ConvertCardID into a new PresetData, and hands that to the consumer. A missing file returns
 * false without notifying the consumer. Any exception from reading, converting or consuming goes
 * to OnPresetException, and Load also returns false.
 */
using System;
using PokerTypes.Common;
using System.IO;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Json;

namespace Vulture.PokerLib.Presets
{
    public sealed class PokerPreset
    {
        public static bool Load(string path, IPresetConsumer consumer)
        {
            if (File.Exists(path))
            {
                try
                {
                    //从内容读取一个指定的摆牌文件
                    PresetData data = Convert(consumer, JsonObject<PresetData>.FromFile(path));
                    // On success, Load returns whatever the consumer reports.
                    return consumer.ConsumePresetData(data); //使用指定的摆牌文件数据
                }
                catch (Exception ex)
                {
                    //发生了Exception的处理方法
                    consumer.OnPresetException(path, ex);
                }
            }
            return false;
        }

        //Convert 转换一个指定的摆牌文件的使用Id的方法，返回一个指定PresetData
        private static PresetData Convert(IPresetConsumer consumer, PresetData data)
        {
            // A null PlayerCards or ReserveCards in the file throws here or below, and Load
            // reports it through OnPresetException.
            CardIdGroup playerCards = new CardIdGroup(data.PlayerCards.Count);

            data.PlayerCards.ForEach((CardIdList cards) =>
            {
                CardIdList list = new CardIdList(cards.Count);

                cards.ForEach((byte card) =>
                {
                    list.Add(consumer.ConvertCardID(card));
                });

                playerCards.Add(list);
            });

            CardIdList reserveCards = new CardIdList();

            data.ReserveCards.ForEach((byte card) =>
            {
                reserveCards.Add(consumer.ConvertCardID(card));
            });


            // GameName, Desc and SpecialCardOwner are copied unchanged. Only card ids, SpecialCard
            // included, go through ConvertCardID, and the input data is left untouched.
            PresetData output = new PresetData()
            {
                                //新建一个PresetData对象，设置赋值
                GameName = data.GameName,
                Desc = data.Desc,
                SpecialCard = consumer.ConvertCardID(data.SpecialCard),
                SpecialCardOwner = data.SpecialCardOwner,
                PlayerCards = playerCards,
                ReserveCards = reserveCards,
            };

            return output;
        }
    }
}
