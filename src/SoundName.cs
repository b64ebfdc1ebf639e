/*
 * Paths of the XACT project files under Sound/XACT, and the cue names used for sound bank lookups.
 */
namespace SampleGame
{
		public static class SoundName
		{
				//サウンドフォルダ
				public static string Path = "Sound/XACT/";

				//サウンドファイル
				public static string AudioEngine = Path+"SampleGame.xgs";
				public static string WaveBank = Path+"Wave Bank.xwb";
				public static string SoundBank = Path+"Sound Bank.xsb";
				
				//サウンド名前
				public static string BGM1 = "BGM1";
     
				public static string ShipMissile = "ShipMissile";

		}
}
