namespace Vulture.MaJiangLib.Presets { using System;
using System.IO;
using Mirage.Common.Json;

public static class MajiangPreset {
	public static bool Load(string path, IPresetConsumer consumer) {
		// A missing file returns false without calling the consumer; any exception from loading or
		// consuming goes to OnPresetException and also returns false.
		if (File.Exists(path)) {
			try { return (consumer.ConsumePresetData(_load_preset_file(consumer, path))); }
			catch (Exception e) { consumer.OnPresetException(path, e); }
			}

		return (false);
		}

	private static PresetData _load_preset_file(IPresetConsumer consumer, string path) {
		return (PresetData.FromFile(path));
		}
	}
} // end namespace Vulture.MaJiangLib.Presets
