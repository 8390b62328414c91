/*
 * Receives loaded preset data and any exception raised while loading a preset.
 */
namespace Vulture.MaJiangLib.Presets { using System;

public interface IPresetConsumer {
	bool ConsumePresetData(PresetData data);
	void OnPresetException(string path, Exception ex);
}
} // end namespace Vulture.MaJiangLib.Presets
