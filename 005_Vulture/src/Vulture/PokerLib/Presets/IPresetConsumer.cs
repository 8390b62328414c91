using System;

namespace Vulture.PokerLib.Presets
{
    /// <summary>
    /// Supplies the ID mapping and receives the loaded preset, or any error raised while loading
    /// it.
    /// </summary>
    public interface IPresetConsumer
    {
        /// <summary>
        /// 转换Preset卡牌ID到Server卡牌ID
        /// </summary>
        /// <param name="id">Preset卡牌ID</param>
        /// <returns>Server卡牌ID</returns>
        byte ConvertCardID(byte id);

        /// <summary>
        /// 使用指定的摆牌文件数据
        /// </summary>
        /// <param name="data">摆牌文件数据</param>
        /// <returns>是否使用成功</returns>
        bool ConsumePresetData(PresetData data);

        /// <summary>
        /// 使用过程中发生异常
        /// </summary>
        /// <param name="ex">发生的异常</param>
        void OnPresetException(string path, Exception ex);
    }
}
